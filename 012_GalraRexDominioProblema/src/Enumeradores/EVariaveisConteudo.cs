

namespace GalraRex.DominioProblema.Enumeradores
{
    /// <summary>
    /// No explicit values, so order sets the numbers; inserting in the middle renumbers later
    /// entries.
    /// </summary>
    public enum EVariaveisConteudo
    {
        EmpresaRazaoSocial,
        EmpresaNomeFantasia,
        EmpresaTelefone,
        EmpresaEmail,
        ClienteRazaoSocial,
        ClienteNomeFantasia,
        TituloNumero,
        TituloValor,
        TituloDataEmissao,
        TituloDataVencimento,
        TituloDataPagamento,
        NumeroDocumentoFiscal,
    }
}
