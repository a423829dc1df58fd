/*
 * Two read/write contracts carry results back from the fiscal document services. The first answers
 * a send or an event, and the second answers a query. Both keep the access key, protocol and
 * series as text, and both can return the PDF and XML inline as Base64.
 */
namespace BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces
{
    /// <summary>
    /// Answer to sending a fiscal document: its situation and, when authorized, its data.
    /// </summary>
    public interface IRetornoDocumentoFiscal
    {
        /// <summary>
        /// The situation code is a string here, but DocSitCodigo in the query answer is an int, so
        /// code that compares the two must convert one of them.
        /// </summary>
        string SitCodigo { get; set; }
        string SitDescricao { get; set; }
        string DocNumero { get; set; }
        string DocChaAcesso { get; set; }
        string DocProtocolo { get; set; }
        string DocSerie { get; set; }
        string DocDhAut { get; set; }
        string DocEvenSeq { get; set; }
        string DocEveTp { get; set; }
        string DocEveId { get; set; }
        string DocDigestValue { get; set; }
        string DocPDFBase64 { get; set; }
        string DocPDFDownload { get; set; }
        string DocXMLBase64 { get; set; }
        string DocXMLDownload { get; set; }
    }

    /// <summary>
    /// Answer to a query of a fiscal document.
    /// </summary>
    public interface IRetornoConsultaDocumentoFiscal
    {
        string DocChaAcesso { get; set; }
        string DocProtocolo { get; set; }
        string DocSerie { get; set; }
        int DocSitCodigo { get; set; }
        string DocSitDescricao { get; set; }
        string DocDataEmissao { get; set; }
        string DocNomeEmitente { get; set; }
        string DocNomeDestinatario { get; set; }
        /// <summary>
        /// The total is a double and is not formatted, so any display rounding is up to the caller.
        /// </summary>
        double DocVlrTotal { get; set; }
        string DocPDFBase64 { get; set; }
        string DocXMLBase64 { get; set; }
        string NFSeCodVerificacao { get; set; }
        string NFSeNumero { get; set; }
    }
}
