/*
 * Forwards NF-e service issuing, querying and Base64-to-file requests to a ConectorDFe. Each call
 * creates a new connector, so no connector state is kept between calls. GeraDanfe does nothing.
 */
using PelsaNex;
using nfe.Adapter.Interfaces;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces;


namespace nfe.Adapter
{
    public class NFSe : IMiddlewareFiscal
    {
        /// <summary>
        /// Returns the connector's GeraNfse result unchanged, with no checks of its own.
        /// </summary>
        public IRetornoDocumentoFiscal Gera(IDadosEmissaoDFe dadosEmissao)
        {
            ConectorDFe conector = new ConectorDFe();
            return conector.GeraNfse(dadosEmissao);
        }

        public IRetornoConsultaDocumentoFiscal Consulta(IDadosConsultaDfe dadosEmissao)
        {
            ConectorDFe conector = new ConectorDFe();
            return conector.NfseConsulta(dadosEmissao);
        }

        public void GeraArquivoBase64(string base64, string arquivoDestino)
        {
            ConectorDFe conectorDFe = new ConectorDFe();
            conectorDFe.GeraArquivoBase64(base64, arquivoDestino);
        }

        public void GeraDanfe(string caminhoXml, string caminhoPdf)
        {
        }
    }
}
