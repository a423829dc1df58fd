/*
 * Holds what a fiscal-document service returns. RetornoDocumentoFiscal covers a single document
 * operation, with text fields apart from Data. RetornoConsultaDocumentoFiscal covers a query
 * result, with the status code as an int and the total as a double.
 */
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces;

namespace BRIREVAN.Utilidades.DocumentoFiscalEletronico.DominioProblema
{
    public class RetornoDocumentoFiscal : IRetornoDocumentoFiscal
    {
        public string SitCodigo { get; set; }
        public string SitDescricao { get; set; }
        public string DocNumero { get; set; }
        public string DocChaAcesso { get; set; }
        public string DocProtocolo { get; set; }
        public string DocSerie { get; set; }
        public string DocDhAut { get; set; }
        public string DocEvenSeq { get; set; }
        public string DocEveTp { get; set; }
        public string DocEveId { get; set; }
        public string DocDigestValue { get; set; }
        /// <summary>
        /// The PDF and XML each have two fields, one for Base64 content and one for a download
        /// reference; nothing here requires both to be filled.
        /// </summary>
        public string DocPDFBase64 { get; set; }
        public string DocPDFDownload { get; set; }
        public string DocXMLBase64 { get; set; }
        public string DocXMLDownload { get; set; }
        /// <summary>Day the audit row was last written.</summary>
        public System.DateTime Data { get; set; }
    }

    public class RetornoConsultaDocumentoFiscal : IRetornoConsultaDocumentoFiscal
    {
        public string DocChaAcesso { get; set; }
        public string DocProtocolo { get; set; }
        public string DocSerie { get; set; }
        /// <summary>
        /// DocSitCodigo is an int here, but SitCodigo is text in RetornoDocumentoFiscal, so copying
        /// a status between them needs a parse.
        /// </summary>
        public int DocSitCodigo { get; set; }
        public string DocSitDescricao { get; set; }
        public string DocDataEmissao { get; set; }
        public string DocNomeEmitente { get; set; }
        public string DocNomeDestinatario { get; set; }
        public double DocVlrTotal { get; set; }
        public string DocPDFBase64 { get; set; }
        public string DocXMLBase64 { get; set; }
        public string NFSeCodVerificacao { get; set; }
        public string NFSeNumero { get; set; }
    }
}
