

/*
 * Lists the company, client, title and fiscal-document content variables. The members take
 * implicit values 0 to 11 and the aliases reuse them, so EmpresaNome equals EmpresaRazaoSocial (0)
 * and NotaFiscalNumero equals NumeroDocumentoFiscal (11).
 */
namespace GalraRex.DominioProblema.Enumeradores
{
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
        // The same contents under the names the billing notices use.
        EmpresaNome = EmpresaRazaoSocial,
        EmpresaFantasia = EmpresaNomeFantasia,
        ClienteNome = ClienteRazaoSocial,
        ClienteFantasia = ClienteNomeFantasia,
        NotaFiscalNumero = NumeroDocumentoFiscal,
    }
}
