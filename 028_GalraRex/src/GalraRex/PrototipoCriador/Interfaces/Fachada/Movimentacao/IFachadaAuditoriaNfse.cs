using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces;

namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao
{
    /// <summary>
    /// Remote service storing audits of service-invoice submissions.
    /// </summary>
    [ObjetoRemoto]
    public interface IFachadaAuditoriaNfse : IObjetoRemoto
    {
        
        /// <summary>
        /// Persiste a informação de uma auditoria de nfse, devendo o retorno da prefeitura estar em um objeto RetornoWebService
        /// </summary>
        /// <param name="movimentacao">Id da movimentacao/comanda NFse</param>
        /// <param name="retorno">IRetornoDocumentoFiscal preenchido</param>
        /// <param name="xml">Arquivo XML</param>
        /// <param name="serie">Serie da Nf</param>
        /// <returns>Sucesso</returns>
        bool PersistirAuditoria(long movimentacao, IRetornoDocumentoFiscal retorno, string xml, string serie);

        /// <summary>
        /// Altera as informações de uma auditoria de NFse
        /// </summary>
        /// <param name="auditoria">IRetornoDocumentoFiscal preenchido</param>
        /// <param name="movimento">Código da movimentação</param>
        /// <param name="serie">Serie da Nf</param>
        /// <returns>Sucesso</returns>
        bool AlterarAuditoria(IRetornoDocumentoFiscal auditoria, long movimento, string serie);

        /// <summary>
        /// Obtem uma Auditoria pelo id da Nfse(Movimentação + Serie)
        /// </summary>
        /// <param name="movimentacao">Código da movimentação</param>
        /// <returns>IRetornoDocumentoFiscal preenchido</returns>
        IRetornoDocumentoFiscal ObterAuditoriaNFse(long movimentacao);


    }
}
