/*
 * Records one MDFe status step: the manifest code, its status, the access key, receipt and
 * protocol numbers, the XML as Base64 text and a message.
 */
using GalraRex.DominioProblema.Enumeradores;

namespace GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal
{
    public class AuditoriaMDFe
    {
        public long Codigo { get; set; }
        public long CodigoMDFe { get; set; }
        public EStatusMDFe Status { get; set; }
        public string ChaveAcesso { get; set; }
        public long NumeroRecepcao { get; set; }
        public long NumeroProtocolo { get; set; }
        public string XmlBase64 { get; set; }
        public string Mensagem { get; set; }
    }
}
