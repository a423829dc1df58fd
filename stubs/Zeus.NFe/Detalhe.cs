// Stand-in for NFe.Classes.Informacoes.Detalhe of the Zeus NFe library: one item [H], its product
// [I] (import declarations, batches, medicine and fuel) and its returned tax [UA], NF-e 4.00 layout.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;
using NFe.Classes.Informacoes.Detalhe.DeclaracaoImportacao;
using NFe.Classes.Informacoes.Detalhe.ProdEspecifico;

namespace NFe.Classes.Informacoes.Detalhe
{
    public class det
    {
        [XmlAttribute]
        public int nItem { get; set; }

        public prod prod { get; set; }
        public Tributacao.imposto imposto { get; set; }
        public impostoDevol impostoDevol { get; set; }
        public string infAdProd { get; set; }
    }

    public class prod
    {
        public string cProd { get; set; }
        public string cEAN { get; set; }
        public string xProd { get; set; }
        public string NCM { get; set; }
        public string CEST { get; set; }
        public string EXTIPI { get; set; }
        public int CFOP { get; set; }
        public string uCom { get; set; }
        public decimal qCom { get; set; }
        public decimal vUnCom { get; set; }
        public decimal vProd { get; set; }
        public string cEANTrib { get; set; }
        public string uTrib { get; set; }
        public decimal qTrib { get; set; }
        public decimal vUnTrib { get; set; }
        public decimal? vFrete { get; set; }
        public decimal? vSeg { get; set; }
        public decimal? vDesc { get; set; }
        public decimal? vOutro { get; set; }

        /// <summary>1 when the item's value adds up into the invoice total, 0 otherwise.</summary>
        public int indTot { get; set; }

        [XmlElement("DI")]
        public List<DI> DI { get; set; }

        public string xPed { get; set; }
        public int? nItemPed { get; set; }

        [XmlElement("rastro")]
        public List<rastro> rastro { get; set; } = new List<rastro>();

        /// <summary>The specific-product group: medicine or fuel.</summary>
        [XmlElement("med", typeof(med))]
        [XmlElement("comb", typeof(comb))]
        public ProdutoEspecifico ProdutoEspecifico { get; set; }
    }

    /// <summary>Batch traceability [I80].</summary>
    public class rastro
    {
        public string nLote { get; set; }
        public decimal qLote { get; set; }

        [XmlIgnore]
        public DateTime dFab { get; set; }

        [XmlElement("dFab")]
        public string ProxydFab
        {
            get { return dFab.ToString("yyyy-MM-dd"); }
            set { dFab = DateTime.Parse(value, CultureInfo.CurrentCulture); }
        }

        [XmlIgnore]
        public DateTime dVal { get; set; }

        [XmlElement("dVal")]
        public string ProxydVal
        {
            get { return dVal.ToString("yyyy-MM-dd"); }
            set { dVal = DateTime.Parse(value, CultureInfo.CurrentCulture); }
        }
    }

    public class impostoDevol
    {
        public decimal pDevol { get; set; }
        public IPIDevolvido IPI { get; set; }
    }

    public class IPIDevolvido
    {
        public decimal vIPIDevol { get; set; }
    }
}

namespace NFe.Classes.Informacoes.Detalhe.ProdEspecifico
{
    /// <summary>
    /// Here only med and comb derive from this class, so an item can carry one of those two groups.
    /// The library also maps the layout's other specific-product groups, such as vehicles and
    /// weapons.
    /// </summary>
    public abstract class ProdutoEspecifico
    {
    }

    /// <summary>Medicine [K].</summary>
    public class med : ProdutoEspecifico
    {
        public string cProdANVISA { get; set; }
        public decimal vPMC { get; set; }
    }

    /// <summary>Fuel [LA].</summary>
    public class comb : ProdutoEspecifico
    {
        public string cProdANP { get; set; }
        public string descANP { get; set; }
        public string CODIF { get; set; }
        public decimal? qTemp { get; set; }
        public string UFCons { get; set; }
    }
}

namespace NFe.Classes.Informacoes.Detalhe.DeclaracaoImportacao
{
    /// <summary>Import declaration [I18].</summary>
    public class DI
    {
        public string nDI { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime dDI { get; set; }

        public string xLocDesemb { get; set; }
        public string UFDesemb { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime dDesemb { get; set; }

        public TipoTransporteInternacional tpViaTransp { get; set; }
        public decimal? vAFRMM { get; set; }
        public TipoIntermediacao tpIntermedio { get; set; }
        public string CNPJ { get; set; }
        public string UFTerceiro { get; set; }
        public string cExportador { get; set; }

        [XmlElement("adi")]
        public List<adi> adi { get; set; }
    }

    /// <summary>Addition of the import declaration [I25].</summary>
    public class adi
    {
        public int nAdicao { get; set; }
        public int nSeqAdic { get; set; }
        public string cFabricante { get; set; }
        public decimal? vDescDI { get; set; }
        public string nDraw { get; set; }
    }
}
