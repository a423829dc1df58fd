// Stand-in for MDFe.Classes.Informacoes of the Zeus MDFe library: the manifest of a road transport
// (identification, issuer, vehicle and drivers, documents per unloading city, insurance, totals),
// in the MDF-e 3.00 layout.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;
using DFe.Classes.Entidades;
using MDFe.Classes.Flags;
using ModeloDocumento = DFe.Classes.Flags.ModeloDocumento;
using TipoAmbiente = DFe.Classes.Flags.TipoAmbiente;
using VersaoServico = MDFe.Utils.Flags.VersaoServico;

namespace MDFe.Classes.Informacoes
{
    /// <summary>
    /// Maps the road manifest to the MDF-e XML through XmlSerializer, and the loading-city, route
    /// and unloading-city lists start empty so callers can add to them. Where the layout wants a
    /// fixed text form, the typed property is XmlIgnore and a string Proxy property carries the
    /// tag, formatted with the invariant culture for the decimals. For example, cMDF 1234 becomes
    /// 00001234, CEP is padded to 8 digits, vCarga 1500.5 becomes 1500.50 and qCarga takes 4
    /// decimals. The UF tags are written as the enum name, such as SP, while cUF goes through its
    /// XmlEnum as 35. Signature keeps the xmldsig element as raw XML, so a signed manifest reads
    /// back with its signature.
    /// </summary>
    [XmlRoot("MDFe", Namespace = Namespaces.MDFe)]
    public class MDFe
    {
        public MDFe()
        {
            InfMDFe = new MDFeInfMDFe();
        }

        [XmlElement("infMDFe")]
        public MDFeInfMDFe InfMDFe { get; set; }

        public infMDFeSupl infMDFeSupl { get; set; }

        [XmlAnyElement("Signature", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public XmlElement Signature { get; set; }
    }

    public static class Namespaces
    {
        public const string MDFe = "http://www.portalfiscal.inf.br/mdfe";
    }

    public class infMDFeSupl
    {
        public string qrCodMDFe { get; set; }
    }

    public class MDFeInfMDFe
    {
        [XmlAttribute("versao")]
        public VersaoServico Versao { get; set; }

        [XmlAttribute]
        public string Id { get; set; }

        [XmlElement("ide")] public MDFeIde Ide { get; set; } = new MDFeIde();
        [XmlElement("emit")] public MDFeEmit Emit { get; set; } = new MDFeEmit();
        [XmlElement("infModal")] public MDFeInfModal InfModal { get; set; } = new MDFeInfModal();
        [XmlElement("infDoc")] public MDFeInfDoc InfDoc { get; set; } = new MDFeInfDoc();
        [XmlElement("seg")] public List<MDFeSeg> Seg { get; set; }
        [XmlElement("tot")] public MDFeTot Tot { get; set; } = new MDFeTot();
        [XmlElement("infAdic")] public MDFeInfAdic InfAdic { get; set; }
        public infRespTec infRespTec { get; set; }
    }

    public class MDFeIde
    {
        [XmlElement("cUF")] public Estado CUF { get; set; }
        [XmlElement("tpAmb")] public TipoAmbiente TpAmb { get; set; }
        [XmlElement("tpEmit")] public MDFeTipoEmitente TpEmit { get; set; }
        [XmlElement("mod")] public ModeloDocumento Mod { get; set; }
        [XmlElement("serie")] public short Serie { get; set; }
        [XmlElement("nMDF")] public long NMDF { get; set; }

        [XmlIgnore] public int CMDF { get; set; }

        [XmlElement("cMDF")]
        public string ProxyCMDF { get { return CMDF.ToString("00000000"); } set { CMDF = int.Parse(value); } }

        [XmlElement("cDV")] public int CDV { get; set; }
        [XmlElement("modal")] public MDFeModal Modal { get; set; }

        [XmlIgnore] public DateTime DhEmi { get; set; }

        [XmlElement("dhEmi")]
        public string ProxyDhEmi
        {
            get { return new DateTimeOffset(DhEmi).ToString("yyyy-MM-ddTHH:mm:sszzz"); }
            set { DhEmi = DateTimeOffset.Parse(value).LocalDateTime; }
        }

        [XmlElement("tpEmis")] public MDFeTipoEmissao TpEmis { get; set; }
        [XmlElement("procEmi")] public MDFeIdentificacaoProcessoEmissao ProcEmi { get; set; }
        [XmlElement("verProc")] public string VerProc { get; set; }

        [XmlIgnore] public Estado UFIni { get; set; }
        [XmlElement("UFIni")] public string ProxyUFIni { get { return UFIni.ToString(); } set { UFIni = (Estado)Enum.Parse(typeof(Estado), value); } }

        [XmlIgnore] public Estado UFFim { get; set; }
        [XmlElement("UFFim")] public string ProxyUFFim { get { return UFFim.ToString(); } set { UFFim = (Estado)Enum.Parse(typeof(Estado), value); } }

        [XmlElement("infMunCarrega")] public List<MDFeInfMunCarrega> InfMunCarrega { get; set; } = new List<MDFeInfMunCarrega>();
        [XmlElement("infPercurso")] public List<MDFeInfPercurso> InfPercurso { get; set; } = new List<MDFeInfPercurso>();
    }

    public class MDFeInfMunCarrega
    {
        [XmlElement("cMunCarrega")] public string CMunCarrega { get; set; }
        [XmlElement("xMunCarrega")] public string XMunCarrega { get; set; }
    }

    public class MDFeInfPercurso
    {
        [XmlIgnore] public Estado UFPer { get; set; }
        [XmlElement("UFPer")] public string ProxyUFPer { get { return UFPer.ToString(); } set { UFPer = (Estado)Enum.Parse(typeof(Estado), value); } }
    }

    public class MDFeEmit
    {
        [XmlElement("CNPJ")] public string CNPJ { get; set; }
        [XmlElement("IE")] public string IE { get; set; }
        [XmlElement("xNome")] public string XNome { get; set; }
        [XmlElement("xFant")] public string XFant { get; set; }
        [XmlElement("enderEmit")] public MDFeEnderEmit EnderEmit { get; set; } = new MDFeEnderEmit();
    }

    public class MDFeEnderEmit
    {
        [XmlElement("xLgr")] public string XLgr { get; set; }
        [XmlElement("nro")] public string Nro { get; set; }
        [XmlElement("xCpl")] public string XCpl { get; set; }
        [XmlElement("xBairro")] public string XBairro { get; set; }
        [XmlElement("cMun")] public long CMun { get; set; }
        [XmlElement("xMun")] public string XMun { get; set; }

        [XmlIgnore] public long CEP { get; set; }
        [XmlElement("CEP")] public string ProxyCEP { get { return CEP.ToString("00000000"); } set { CEP = long.Parse(value); } }

        [XmlIgnore] public Estado UF { get; set; }
        [XmlElement("UF")] public string ProxyUF { get { return UF.ToString(); } set { UF = (Estado)Enum.Parse(typeof(Estado), value); } }

        [XmlElement("fone")] public string Fone { get; set; }
        [XmlElement("email")] public string Email { get; set; }
    }

    /// <summary>
    /// Only the road group is mapped in this stub, so a Modal of any other type fails at
    /// serialization, whereas the library also maps the air, waterway and rail groups.
    /// </summary>
    public class MDFeInfModal
    {
        [XmlAttribute("versaoModal")]
        public MDFeVersaoModal VersaoModal { get; set; }

        /// <summary>The modal's group; only the road one is used here.</summary>
        [XmlElement("rodo", typeof(MDFeRodo))]
        public object Modal { get; set; }
    }

    public class MDFeRodo
    {
        public MDFeInfANTT infANTT { get; set; }
        [XmlElement("veicTracao")] public MDFeVeicTracao VeicTracao { get; set; }
    }

    public class MDFeInfANTT
    {
        public string RNTRC { get; set; }
        [XmlElement("infCIOT")] public List<infCIOT> infCIOT { get; set; }
    }

    public class infCIOT
    {
        public string CIOT { get; set; }
        public string CPF { get; set; }
        public string CNPJ { get; set; }
    }

    public class MDFeVeicTracao
    {
        [XmlElement("cInt")] public string CInt { get; set; }
        [XmlElement("placa")] public string Placa { get; set; }
        public string RENAVAM { get; set; }
        [XmlElement("tara")] public int Tara { get; set; }
        [XmlElement("capKG")] public int? CapKG { get; set; }
        [XmlElement("capM3")] public int? CapM3 { get; set; }
        [XmlElement("condutor")] public List<MDFeCondutor> Condutor { get; set; }
        [XmlElement("tpRod")] public MDFeTpRod TpRod { get; set; }
        [XmlElement("tpCar")] public MDFeTpCar TpCar { get; set; }

        [XmlIgnore] public Estado UF { get; set; }
        [XmlElement("UF")] public string ProxyUF { get { return UF.ToString(); } set { UF = (Estado)Enum.Parse(typeof(Estado), value); } }
    }

    public class MDFeCondutor
    {
        [XmlElement("xNome")] public string XNome { get; set; }
        public string CPF { get; set; }
    }

    public class MDFeInfDoc
    {
        [XmlElement("infMunDescarga")] public List<MDFeInfMunDescarga> InfMunDescarga { get; set; } = new List<MDFeInfMunDescarga>();
    }

    public class MDFeInfMunDescarga
    {
        [XmlElement("cMunDescarga")] public string CMunDescarga { get; set; }
        [XmlElement("xMunDescarga")] public string XMunDescarga { get; set; }
        [XmlElement("infNFe")] public List<MDFeInfNFe> InfNFe { get; set; }
    }

    public class MDFeInfNFe
    {
        [XmlElement("chNFe")] public string ChNFe { get; set; }
    }

    public class MDFeSeg
    {
        [XmlElement("infResp")] public MDFeInfResp InfResp { get; set; }
        [XmlElement("infSeg")] public MDFeInfSeg InfSeg { get; set; }
        [XmlElement("nApol")] public string NApol { get; set; }
        [XmlElement("nAver")] public List<string> NAver { get; set; }
    }

    public class MDFeInfResp
    {
        [XmlElement("respSeg")] public MDFeRespSeg RespSeg { get; set; }
        public string CNPJ { get; set; }
    }

    public class MDFeInfSeg
    {
        [XmlElement("xSeg")] public string XSeg { get; set; }
        public string CNPJ { get; set; }
    }

    public class MDFeTot
    {
        [XmlElement("qNFe")] public int QNFe { get; set; }

        [XmlIgnore] public decimal vCarga { get; set; }
        [XmlElement("vCarga")] public string ProxyvCarga { get { return vCarga.ToString("0.00", CultureInfo.InvariantCulture); } set { vCarga = decimal.Parse(value, CultureInfo.InvariantCulture); } }

        [XmlElement("cUnid")] public MDFeCUnid CUnid { get; set; }

        [XmlIgnore] public decimal QCarga { get; set; }
        [XmlElement("qCarga")] public string ProxyQCarga { get { return QCarga.ToString("0.0000", CultureInfo.InvariantCulture); } set { QCarga = decimal.Parse(value, CultureInfo.InvariantCulture); } }
    }

    public class MDFeInfAdic
    {
        [XmlElement("infCpl")] public string InfCpl { get; set; }
    }

    /// <summary>Technical responsible for the issuing system.</summary>
    public class infRespTec
    {
        public string CNPJ { get; set; }
        public string xContato { get; set; }
        public string email { get; set; }
        public string fone { get; set; }
    }
}
