using System.Xml.Serialization;
using JalteTia.DominioProblema;

namespace MivoZa.DominioProblema.RegistroOnline
{
    /// <summary>
    /// The "resposta" element of the SOAP slip registration; codigoRetornoPrograma "0" means
    /// registered. The Retorno is filled by the caller, not read from the XML.
    /// </summary>
    [XmlRoot("resposta", Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
    public class RetornoBoletoOnlineBB
    {
        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public string codigoRetornoPrograma { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public string nomeProgramaErro { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public string textoMensagemErro { get; set; }

        [XmlIgnore]
        public Retorno retorno { get; set; } = new Retorno();
    }
}
