// Stand-in for MDFe.Classes.Retorno of the Zeus MDFe library: the authority's answers (never
// received here, the services being unreachable) and the distribution file, manifest plus
// protocol, that the connector writes and reads back.
using System;
using System.Xml.Serialization;
using VersaoServico = MDFe.Utils.Flags.VersaoServico;

namespace MDFe.Classes.Retorno
{
    /// <summary>The XML sent and the XML answered by a service.</summary>
    public abstract class RetornoBase
    {
        [XmlIgnore] public string EnvioXmlString { get; set; }
        [XmlIgnore] public string RetornoXmlString { get; set; }
    }

    [XmlRoot("mdfeProc", Namespace = Informacoes.Namespaces.MDFe)]
    public class MDFeProcMDFe
    {
        [XmlAttribute("versao")] public VersaoServico Versao { get; set; }
        [XmlElement("MDFe")] public Informacoes.MDFe MDFe { get; set; }
        [XmlElement("protMDFe")] public MDFeRetRecepcao.MDFeProtMDFe ProtMDFe { get; set; }
    }
}

namespace MDFe.Classes.Retorno.MDFeRetRecepcao
{
    public class MDFeProtMDFe
    {
        [XmlAttribute("versao")] public VersaoServico Versao { get; set; }
        [XmlElement("infProt")] public MDFeInfProt InfProt { get; set; }
    }

    public class MDFeInfProt
    {
        [XmlAttribute] public string Id { get; set; }
        [XmlElement("chMDFe")] public string ChMDFe { get; set; }

        [XmlIgnore] public DateTime DhRecbto { get; set; }
        [XmlElement("dhRecbto")]
        public string ProxyDhRecbto
        {
            get { return new DateTimeOffset(DhRecbto).ToString("yyyy-MM-ddTHH:mm:sszzz"); }
            set { DhRecbto = DateTimeOffset.Parse(value).LocalDateTime; }
        }

        [XmlElement("nProt")] public string NProt { get; set; }
        [XmlElement("cStat")] public int CStat { get; set; }
        [XmlElement("xMotivo")] public string XMotivo { get; set; }
    }

    /// <summary>
    /// These answers hold only the fields shown. The library's reply classes also carry the
    /// authority's environment, state and application version.
    /// </summary>
    public class MDFeRetConsReciMDFe : RetornoBase
    {
        public string NRec { get; set; }
        public int CStat { get; set; }
        public string XMotivo { get; set; }
        public MDFeProtMDFe ProtMdFe { get; set; }
    }
}

namespace MDFe.Classes.Retorno.MDFeRecepcao
{
    public class MDFeRetEnviMDFe : RetornoBase
    {
        public int CStat { get; set; }
        public string XMotivo { get; set; }
        public MDFeInfRecRetorno InfRec { get; set; }
    }

    public class MDFeInfRecRetorno
    {
        public string NRec { get; set; }
    }
}

namespace MDFe.Classes.Retorno.MDFeConsultaProtocolo
{
    public class MDFeRetConsSitMDFe : RetornoBase
    {
        public int CStat { get; set; }
        public string XMotivo { get; set; }
        public MDFeRetRecepcao.MDFeProtMDFe ProtMDFe { get; set; }
    }
}

namespace MDFe.Classes.Retorno.MDFeEvento
{
    public class MDFeRetEventoMDFe : RetornoBase
    {
        public MDFeRetInfEvento InfEvento { get; set; }
    }

    public class MDFeRetInfEvento
    {
        public int CStat { get; set; }
        public string XMotivo { get; set; }
    }
}
