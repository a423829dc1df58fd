// Stand-in for NFe.Classes.NFe, infNFe, infNFeSupl, nfeProc and NFe.Classes.Protocolo of the Zeus
// NFe library: the document and its distribution file (document plus the authority's protocol),
// in the NF-e 4.00 layout.
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using NFe.Classes.Informacoes.Identificacao.Tipos;

namespace NFe.Classes
{
    [XmlRoot("NFe", Namespace = Namespaces.NFe)]
    public class NFe
    {
        public Informacoes.infNFe infNFe { get; set; }

        public infNFeSupl infNFeSupl { get; set; }

        /// <summary>The XML digital signature of infNFe, set by ExtNFe.Assina.</summary>
        [XmlAnyElement("Signature", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public XmlElement Signature { get; set; }
    }

    /// <summary>NFC-e extra group: the QR code text and the address where the key is looked up.</summary>
    public class infNFeSupl
    {
        public string qrCode { get; set; }
        public string urlChave { get; set; }
    }

    [XmlRoot("nfeProc", Namespace = Namespaces.NFe)]
    public class nfeProc
    {
        [XmlAttribute]
        public string versao { get; set; }

        public NFe NFe { get; set; }

        public Protocolo.protNFe protNFe { get; set; }
    }

    public static class Namespaces
    {
        public const string NFe = "http://www.portalfiscal.inf.br/nfe";
    }
}

namespace NFe.Classes.Informacoes
{
    public class infNFe
    {
        [XmlAttribute]
        public string versao { get; set; }

        /// <summary>"NFe" followed by the 44-digit access key.</summary>
        [XmlAttribute]
        public string Id { get; set; }

        public Identificacao.ide ide { get; set; }
        public Emitente.emit emit { get; set; }
        public Destinatario.dest dest { get; set; }
        public entrega entrega { get; set; }

        [XmlElement("det")]
        public List<Detalhe.det> det { get; set; } = new List<Detalhe.det>();

        public Total.total total { get; set; }
        public Transporte.transp transp { get; set; }
        public Cobranca.cobr cobr { get; set; }
        public Pagamento.pag pag { get; set; }
        public Observacoes.infAdic infAdic { get; set; }
        public exporta exporta { get; set; }
        public InfRespTec.infRespTec infRespTec { get; set; }
    }
}

namespace NFe.Classes.Protocolo
{
    public class protNFe
    {
        [XmlAttribute]
        public string versao { get; set; }

        public infProt infProt { get; set; }
    }

    public class infProt
    {
        [XmlAttribute]
        public string Id { get; set; }

        public TipoAmbiente tpAmb { get; set; }
        public string verAplic { get; set; }
        public string chNFe { get; set; }

        [XmlIgnore]
        public DateTimeOffset dhRecbto { get; set; }

        [XmlElement("dhRecbto")]
        public string ProxyDhRecbto
        {
            get { return dhRecbto.ToString("yyyy-MM-ddTHH:mm:sszzz"); }
            set { dhRecbto = DateTimeOffset.Parse(value); }
        }

        public string nProt { get; set; }
        public string digVal { get; set; }
        public int cStat { get; set; }
        public string xMotivo { get; set; }
    }
}
