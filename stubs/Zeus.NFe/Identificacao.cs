// Stand-in for NFe.Classes.Informacoes.Identificacao of the Zeus NFe library: the identification
// group [B] and the referenced documents [BA] of the NF-e 4.00 layout.
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DFe.Classes.Entidades;
using ModeloDocumento = DFe.Classes.Flags.ModeloDocumento;
using NFe.Classes.Informacoes.Identificacao.Tipos;

namespace NFe.Classes.Informacoes.Identificacao
{
    public class ide
    {
        private const string FormatoDataHora = "yyyy-MM-ddTHH:mm:sszzz";

        public Estado cUF { get; set; }

        /// <summary>Eight-digit random code of the key; written zero-padded.</summary>
        [XmlIgnore]
        public string cNF { get; set; }

        [XmlElement("cNF")]
        public string ProxycNF
        {
            get { return cNF == null ? null : cNF.PadLeft(8, '0'); }
            set { cNF = value; }
        }

        public string natOp { get; set; }
        public ModeloDocumento mod { get; set; }
        public int serie { get; set; }
        public long nNF { get; set; }

        /// <summary>Date of issue of layout 2.00; layouts 3.10 and later use dhEmi.</summary>
        [XmlElement(DataType = "date")]
        public DateTime? dEmi { get; set; }

        [XmlIgnore]
        public DateTimeOffset dhEmi { get; set; }

        [XmlElement("dhEmi")]
        public string ProxyDhEmi
        {
            get { return dEmi.HasValue ? null : dhEmi.ToString(FormatoDataHora); }
            set { dhEmi = DateTimeOffset.Parse(value); }
        }

        [XmlElement(DataType = "date")]
        public DateTime? dSaiEnt { get; set; }

        [XmlIgnore]
        public DateTimeOffset? dhSaiEnt { get; set; }

        [XmlElement("dhSaiEnt")]
        public string ProxyDhSaiEnt
        {
            get { return dhSaiEnt.HasValue && !dSaiEnt.HasValue ? dhSaiEnt.Value.ToString(FormatoDataHora) : null; }
            set { dhSaiEnt = DateTimeOffset.Parse(value); }
        }

        /// <summary>0 entry, 1 exit.</summary>
        public int tpNF { get; set; }

        public DestinoOperacao idDest { get; set; }
        public long cMunFG { get; set; }
        public TipoImpressao tpImp { get; set; }
        public TipoEmissao tpEmis { get; set; }

        /// <summary>Check digit of the access key, set when the document is signed.</summary>
        public int cDV { get; set; }

        public TipoAmbiente tpAmb { get; set; }

        /// <summary>1 normal, 2 complementary, 3 adjustment, 4 return of goods.</summary>
        public int finNFe { get; set; }

        public ConsumidorFinal indFinal { get; set; }
        public PresencaComprador indPres { get; set; }
        public ProcessoEmissao procEmi { get; set; }
        public string verProc { get; set; }

        [XmlIgnore]
        public DateTimeOffset? dhCont { get; set; }

        [XmlElement("dhCont")]
        public string ProxyDhCont
        {
            get { return dhCont.HasValue ? dhCont.Value.ToString(FormatoDataHora) : null; }
            set { dhCont = DateTimeOffset.Parse(value); }
        }

        public string xJust { get; set; }

        [XmlElement("NFref")]
        public List<NFref> NFref { get; set; }
    }

    /// <summary>One referenced document: an access key, a model 1/1A invoice, a producer's invoice or a coupon.</summary>
    public class NFref
    {
        /// <summary>
        /// This stub has no property for referenced CT-e keys (refCTe), unlike the library's NFref,
        /// so the serializer skips that element when such XML is read.
        /// </summary>
        public string refNFe { get; set; }
        public refNF refNF { get; set; }
        public refNFP refNFP { get; set; }
        public refECF refECF { get; set; }
    }

    public class refNF
    {
        public Estado cUF { get; set; }
        public string AAMM { get; set; }
        public string CNPJ { get; set; }
        public refMod mod { get; set; }
        public int serie { get; set; }
        public int nNF { get; set; }
    }

    public class refNFP
    {
        public Estado cUF { get; set; }
        public string AAMM { get; set; }
        public string CNPJ { get; set; }
        public string CPF { get; set; }
        public string IE { get; set; }
        public string mod { get; set; }
        public int serie { get; set; }
        public int nNF { get; set; }
    }

    public class refECF
    {
        public string mod { get; set; }
        public int nECF { get; set; }
        public int nCOO { get; set; }
    }
}
