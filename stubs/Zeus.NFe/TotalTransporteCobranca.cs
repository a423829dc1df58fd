// Stand-in for the totals [W], transport [X], billing [Y] and payment [YA] groups of the Zeus NFe
// library (NFe.Classes.Informacoes.Total, .Transporte, .Cobranca, .Pagamento), NF-e 4.00 layout.
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace NFe.Classes.Informacoes.Total
{
    public class total
    {
        public ICMSTot ICMSTot { get; set; }
        public ISSQNtot ISSQNtot { get; set; }
    }

    public class ICMSTot
    {
        public decimal vBC { get; set; }
        public decimal vICMS { get; set; }
        public decimal vICMSDeson { get; set; }
        public decimal? vFCPUFDest { get; set; }
        public decimal? vICMSUFDest { get; set; }
        public decimal? vICMSUFRemet { get; set; }
        public decimal vFCP { get; set; }
        public decimal vBCST { get; set; }
        public decimal vST { get; set; }
        public decimal vFCPST { get; set; }
        public decimal vFCPSTRet { get; set; }
        public decimal vProd { get; set; }
        public decimal vFrete { get; set; }
        public decimal vSeg { get; set; }
        public decimal vDesc { get; set; }
        public decimal vII { get; set; }
        public decimal vIPI { get; set; }
        public decimal vIPIDevol { get; set; }
        public decimal vPIS { get; set; }
        public decimal vCOFINS { get; set; }
        public decimal vOutro { get; set; }
        public decimal vNF { get; set; }
        public decimal? vTotTrib { get; set; }
    }

    public class ISSQNtot
    {
        public decimal? vServ { get; set; }
        public decimal? vBC { get; set; }
        public decimal? vISS { get; set; }

        /// <summary>Date the service was rendered, yyyy-MM-dd.</summary>
        public string dCompet { get; set; }
    }
}

namespace NFe.Classes.Informacoes.Transporte
{
    public class transp
    {
        public ModalidadeFrete modFrete { get; set; }
        public transporta transporta { get; set; }
        public veicTransp veicTransp { get; set; }

        [XmlElement("vol")]
        public List<vol> vol { get; set; }
    }

    public class transporta
    {
        public string CNPJ { get; set; }
        public string CPF { get; set; }
        public string xNome { get; set; }
        public string IE { get; set; }
        public string xEnder { get; set; }
        public string xMun { get; set; }
        public string UF { get; set; }
    }

    public class veicTransp
    {
        public string placa { get; set; }
        public string UF { get; set; }
        public string RNTC { get; set; }
    }

    public class vol
    {
        public int? qVol { get; set; }
        public string esp { get; set; }
        public string marca { get; set; }
        public string nVol { get; set; }
        public decimal? pesoL { get; set; }
        public decimal? pesoB { get; set; }
    }
}

namespace NFe.Classes.Informacoes.Cobranca
{
    public class cobr
    {
        public fat fat { get; set; }

        [XmlElement("dup")]
        public List<dup> dup { get; set; }
    }

    public class fat
    {
        public string nFat { get; set; }
        public decimal? vOrig { get; set; }
        public decimal? vDesc { get; set; }
        public decimal? vLiq { get; set; }
    }

    public class dup
    {
        public string nDup { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime dVenc { get; set; }

        public decimal vDup { get; set; }
    }
}

namespace NFe.Classes.Informacoes.Pagamento
{
    public class pag
    {
        [XmlElement("detPag")]
        public List<detPag> detPag { get; set; } = new List<detPag>();

        public decimal? vTroco { get; set; }
    }

    public class detPag
    {
        public FormaPagamento tPag { get; set; }
        public decimal vPag { get; set; }
        public card card { get; set; }
    }

    public class card
    {
        public TipoIntegracaoPagamento? tpIntegra { get; set; }
        public string CNPJ { get; set; }
        public BandeiraCartao? tBand { get; set; }
        public string cAut { get; set; }
    }
}
