/*
 * Contract for a generic electronic fiscal document: generate it, query it, write Base64 content
 * to a file, and render a DANFE PDF from an XML path.
 */
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces;

namespace nfe.Adapter.Interfaces
{
    public interface IMiddlewareFiscal
    {
        IRetornoDocumentoFiscal Gera(IDadosEmissaoDFe dadosEmissao);

        IRetornoConsultaDocumentoFiscal Consulta(IDadosConsultaDfe dadosConsulta);

        void GeraArquivoBase64(string base64, string arquivoDestino);

        void GeraDanfe(string caminhoXml, string caminhoPdf);
    }
}
