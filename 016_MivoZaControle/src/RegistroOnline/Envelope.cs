/*
 * XmlSerializer mapping for a SOAP 1.1 envelope. Envelope holds a Header, which has no members and
 * serializes as an empty element, and a Body. The Body carries one BoletoOnlineBB, written as the
 * "requisicao" element in the registration schema namespace.
 */
using System.Xml.Serialization;
using MivoZa.DominioProblema.RegistroOnline;

namespace MivoZa.Controle.RegistroOnline
{
    [XmlRoot(ElementName = "Envelope", Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
    public class Envelope
    {
        [XmlElement(ElementName = "Header")]
        public Header Header { get; set; }
        [XmlElement(ElementName = "Body")]
        public Body Body { get; set; }
    }

    [XmlRoot(ElementName = "Header")]
    public class Header { }

    [XmlRoot(ElementName = "Body", Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
    public class Body
    {
        [XmlElement(ElementName = "requisicao", Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public BoletoOnlineBB BoletoOnlineBB { get; set; }
    }
}
