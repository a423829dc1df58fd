// Stand-in for NFe.Classes.Informacoes.Detalhe.Tributacao of the Zeus NFe library: the item's taxes
// [M] (ICMS by CST or CSOSN, ICMS for the destination state, IPI, II, PIS, COFINS, ISSQN), NF-e
// 4.00 layout; each tax group is written under the tag of its CST group.
using System.Xml.Serialization;
using NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual;
using NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos;
using NFe.Classes.Informacoes.Detalhe.Tributacao.Federal;
using NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.Tipos;
using NFe.Classes.Informacoes.Detalhe.Tributacao.Municipal;

namespace NFe.Classes.Informacoes.Detalhe.Tributacao
{
    public class imposto
    {
        public decimal? vTotTrib { get; set; }
        public ICMS ICMS { get; set; }
        public IPI IPI { get; set; }
        public II II { get; set; }
        public ISSQN ISSQN { get; set; }
        public PIS PIS { get; set; }
        public COFINS COFINS { get; set; }
        public ICMSUFDest ICMSUFDest { get; set; }
    }
}

namespace NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos
{
    /// <summary>Base of the ICMS groups; the origin of the goods comes first in each.</summary>
    public abstract class ICMSBasico
    {
        /// <summary>Origin of the goods (0 national ... 8).</summary>
        public int orig { get; set; }
    }
}

namespace NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual
{
    public class ICMS
    {
        /// <summary>
        /// Only these fifteen group tags can be written or read here. The library's ICMS also
        /// carries the ICMSPart and ICMSST groups, which have no class in this stub.
        /// </summary>
        [XmlElement("ICMS00", typeof(ICMS00))]
        [XmlElement("ICMS10", typeof(ICMS10))]
        [XmlElement("ICMS20", typeof(ICMS20))]
        [XmlElement("ICMS30", typeof(ICMS30))]
        [XmlElement("ICMS40", typeof(ICMS40))]
        [XmlElement("ICMS51", typeof(ICMS51))]
        [XmlElement("ICMS60", typeof(ICMS60))]
        [XmlElement("ICMS70", typeof(ICMS70))]
        [XmlElement("ICMS90", typeof(ICMS90))]
        [XmlElement("ICMSSN101", typeof(ICMSSN101))]
        [XmlElement("ICMSSN102", typeof(ICMSSN102))]
        [XmlElement("ICMSSN201", typeof(ICMSSN201))]
        [XmlElement("ICMSSN202", typeof(ICMSSN202))]
        [XmlElement("ICMSSN500", typeof(ICMSSN500))]
        [XmlElement("ICMSSN900", typeof(ICMSSN900))]
        public ICMSBasico TipoICMS { get; set; }
    }

    public class ICMS00 : ICMSBasico
    {
        public Csticms CST { get; set; }
        public DeterminacaoBaseIcms modBC { get; set; }
        public decimal vBC { get; set; }
        public decimal pICMS { get; set; }
        public decimal vICMS { get; set; }
        public decimal? pFCP { get; set; }
        public decimal? vFCP { get; set; }
    }

    public class ICMS10 : ICMSBasico
    {
        public Csticms CST { get; set; }
        public DeterminacaoBaseIcms modBC { get; set; }
        public decimal vBC { get; set; }
        public decimal pICMS { get; set; }
        public decimal vICMS { get; set; }
        public DeterminacaoBaseIcmsSt modBCST { get; set; }
        public decimal? pMVAST { get; set; }
        public decimal? pRedBCST { get; set; }
        public decimal vBCST { get; set; }
        public decimal pICMSST { get; set; }
        public decimal vICMSST { get; set; }
        public decimal? vBCFCPST { get; set; }
        public decimal? pFCPST { get; set; }
        public decimal? vFCPST { get; set; }
    }

    public class ICMS20 : ICMSBasico
    {
        public Csticms CST { get; set; }
        public DeterminacaoBaseIcms modBC { get; set; }
        public decimal pRedBC { get; set; }
        public decimal vBC { get; set; }
        public decimal pICMS { get; set; }
        public decimal vICMS { get; set; }
        public decimal? vBCFCP { get; set; }
        public decimal? pFCP { get; set; }
        public decimal? vFCP { get; set; }
    }

    public class ICMS30 : ICMSBasico
    {
        public Csticms CST { get; set; }
        public DeterminacaoBaseIcmsSt modBCST { get; set; }
        public decimal? pMVAST { get; set; }
        public decimal? pRedBCST { get; set; }
        public decimal vBCST { get; set; }
        public decimal pICMSST { get; set; }
        public decimal vICMSST { get; set; }
        public decimal? vBCFCPST { get; set; }
        public decimal? pFCPST { get; set; }
        public decimal? vFCPST { get; set; }
    }

    /// <summary>CST 40, 41 and 50.</summary>
    public class ICMS40 : ICMSBasico
    {
        public Csticms CST { get; set; }
    }

    public class ICMS51 : ICMSBasico
    {
        public Csticms CST { get; set; }
        public DeterminacaoBaseIcms? modBC { get; set; }
        public decimal? pRedBC { get; set; }
        public decimal? vBC { get; set; }
        public decimal? pICMS { get; set; }
        public decimal? vICMS { get; set; }
        public decimal? vBCFCP { get; set; }
        public decimal? pFCP { get; set; }
        public decimal? vFCP { get; set; }
    }

    public class ICMS60 : ICMSBasico
    {
        public Csticms CST { get; set; }
        public decimal? vBCSTRet { get; set; }
        public decimal? pST { get; set; }
        public decimal? vICMSSTRet { get; set; }
        public decimal? vBCFCPSTRet { get; set; }
        public decimal? pFCPSTRet { get; set; }
        public decimal? vFCPSTRet { get; set; }
    }

    public class ICMS70 : ICMSBasico
    {
        public Csticms CST { get; set; }
        public DeterminacaoBaseIcms modBC { get; set; }
        public decimal pRedBC { get; set; }
        public decimal vBC { get; set; }
        public decimal pICMS { get; set; }
        public decimal vICMS { get; set; }
        public DeterminacaoBaseIcmsSt modBCST { get; set; }
        public decimal? pMVAST { get; set; }
        public decimal? pRedBCST { get; set; }
        public decimal vBCST { get; set; }
        public decimal pICMSST { get; set; }
        public decimal vICMSST { get; set; }
        public decimal? vBCFCPST { get; set; }
        public decimal? pFCPST { get; set; }
        public decimal? vFCPST { get; set; }
    }

    public class ICMS90 : ICMSBasico
    {
        public Csticms CST { get; set; }
        public DeterminacaoBaseIcms? modBC { get; set; }
        public decimal? vBC { get; set; }
        public decimal? pICMS { get; set; }
        public decimal? vICMS { get; set; }
        public DeterminacaoBaseIcmsSt? modBCST { get; set; }
        public decimal? pMVAST { get; set; }
        public decimal? pRedBCST { get; set; }
        public decimal? vBCST { get; set; }
        public decimal? pICMSST { get; set; }
        public decimal? vICMSST { get; set; }
        public decimal? vBCFCPST { get; set; }
        public decimal? pFCPST { get; set; }
        public decimal? vFCPST { get; set; }
    }

    public class ICMSSN101 : ICMSBasico
    {
        public Csosnicms CSOSN { get; set; }
        public decimal pCredSN { get; set; }
        public decimal vCredICMSSN { get; set; }
    }

    /// <summary>CSOSN 102, 103, 300 and 400.</summary>
    public class ICMSSN102 : ICMSBasico
    {
        public Csosnicms CSOSN { get; set; }
    }

    public class ICMSSN201 : ICMSBasico
    {
        public Csosnicms CSOSN { get; set; }
        public DeterminacaoBaseIcmsSt modBCST { get; set; }
        public decimal? pMVAST { get; set; }
        public decimal? pRedBCST { get; set; }
        public decimal vBCST { get; set; }
        public decimal pICMSST { get; set; }
        public decimal vICMSST { get; set; }
        public decimal? vBCFCPST { get; set; }
        public decimal? pFCPST { get; set; }
        public decimal? vFCPST { get; set; }
        public decimal pCredSN { get; set; }
        public decimal vCredICMSSN { get; set; }
    }

    /// <summary>CSOSN 202 and 203.</summary>
    public class ICMSSN202 : ICMSBasico
    {
        public Csosnicms CSOSN { get; set; }
        public DeterminacaoBaseIcmsSt modBCST { get; set; }
        public decimal? pMVAST { get; set; }
        public decimal? pRedBCST { get; set; }
        public decimal vBCST { get; set; }
        public decimal pICMSST { get; set; }
        public decimal vICMSST { get; set; }
        public decimal? vBCFCPST { get; set; }
        public decimal? pFCPST { get; set; }
        public decimal? vFCPST { get; set; }
    }

    public class ICMSSN500 : ICMSBasico
    {
        public Csosnicms CSOSN { get; set; }
        public decimal? vBCSTRet { get; set; }
        public decimal? vICMSSTRet { get; set; }
        public decimal? vBCFCPSTRet { get; set; }
        public decimal? pFCPSTRet { get; set; }
        public decimal? vFCPSTRet { get; set; }
    }

    public class ICMSSN900 : ICMSBasico
    {
        public Csosnicms CSOSN { get; set; }
        public DeterminacaoBaseIcms? modBC { get; set; }
        public decimal? vBC { get; set; }
        public decimal? pRedBC { get; set; }
        public decimal? pICMS { get; set; }
        public decimal? vICMS { get; set; }
        public DeterminacaoBaseIcmsSt? modBCST { get; set; }
        public decimal? pMVAST { get; set; }
        public decimal? pRedBCST { get; set; }
        public decimal? vBCST { get; set; }
        public decimal? pICMSST { get; set; }
        public decimal? vICMSST { get; set; }
        public decimal? vBCFCPST { get; set; }
        public decimal? pFCPST { get; set; }
        public decimal? vFCPST { get; set; }
        public decimal? pCredSN { get; set; }
        public decimal? vCredICMSSN { get; set; }
    }

    /// <summary>ICMS due to the destination state in interstate sales to final consumers [NA].</summary>
    public class ICMSUFDest
    {
        public decimal vBCUFDest { get; set; }
        public decimal pFCPUFDest { get; set; }
        public decimal pICMSUFDest { get; set; }
        public decimal pICMSInter { get; set; }
        public decimal pICMSInterPart { get; set; }
        public decimal vFCPUFDest { get; set; }
        public decimal vICMSUFDest { get; set; }
        public decimal vICMSUFRemet { get; set; }
    }
}

namespace NFe.Classes.Informacoes.Detalhe.Tributacao.Federal
{
    public class IPI
    {
        public string CNPJProd { get; set; }
        public string cSelo { get; set; }
        public int? qSelo { get; set; }

        /// <summary>Legal framework code, three digits.</summary>
        [XmlIgnore]
        public int cEnq { get; set; }

        [XmlElement("cEnq")]
        public string ProxycEnq
        {
            get { return cEnq.ToString("000"); }
            set { cEnq = int.Parse(value); }
        }

        [XmlElement("IPITrib", typeof(IPITrib))]
        [XmlElement("IPINT", typeof(IPINT))]
        public IPIBasico TipoIPI { get; set; }
    }

    public abstract class IPIBasico
    {
        public CSTIPI CST { get; set; }
    }

    public class IPITrib : IPIBasico
    {
        public decimal? vBC { get; set; }
        public decimal? pIPI { get; set; }
        public decimal? qUnid { get; set; }
        public decimal? vUnid { get; set; }
        public decimal vIPI { get; set; }
    }

    public class IPINT : IPIBasico
    {
    }

    /// <summary>Import tax [P].</summary>
    public class II
    {
        public decimal vBC { get; set; }
        public decimal vDespAdu { get; set; }
        public decimal vII { get; set; }
        public decimal vIOF { get; set; }
    }

    public class PIS
    {
        [XmlElement("PISAliq", typeof(PISAliq))]
        [XmlElement("PISQtde", typeof(PISQtde))]
        [XmlElement("PISNT", typeof(PISNT))]
        [XmlElement("PISOutr", typeof(PISOutr))]
        public PISBasico TipoPIS { get; set; }
    }

    public abstract class PISBasico
    {
        public CSTPIS CST { get; set; }
    }

    public class PISAliq : PISBasico
    {
        public decimal vBC { get; set; }
        public decimal pPIS { get; set; }
        public decimal vPIS { get; set; }
    }

    public class PISQtde : PISBasico
    {
        public decimal qBCProd { get; set; }
        public decimal vAliqProd { get; set; }
        public decimal vPIS { get; set; }
    }

    public class PISNT : PISBasico
    {
    }

    public class PISOutr : PISBasico
    {
        public decimal? vBC { get; set; }
        public decimal? pPIS { get; set; }
        public decimal vPIS { get; set; }
    }

    public class COFINS
    {
        [XmlElement("COFINSAliq", typeof(COFINSAliq))]
        [XmlElement("COFINSQtde", typeof(COFINSQtde))]
        [XmlElement("COFINSNT", typeof(COFINSNT))]
        [XmlElement("COFINSOutr", typeof(COFINSOutr))]
        public COFINSBasico TipoCOFINS { get; set; }
    }

    public abstract class COFINSBasico
    {
        public CSTCOFINS CST { get; set; }
    }

    public class COFINSAliq : COFINSBasico
    {
        public decimal vBC { get; set; }
        public decimal pCOFINS { get; set; }
        public decimal vCOFINS { get; set; }
    }

    public class COFINSQtde : COFINSBasico
    {
        public decimal qBCProd { get; set; }
        public decimal vAliqProd { get; set; }
        public decimal vCOFINS { get; set; }
    }

    public class COFINSNT : COFINSBasico
    {
    }

    public class COFINSOutr : COFINSBasico
    {
        public decimal? vBC { get; set; }
        public decimal? pCOFINS { get; set; }
        public decimal vCOFINS { get; set; }
    }
}

namespace NFe.Classes.Informacoes.Detalhe.Tributacao.Municipal
{
    /// <summary>Service tax [U].</summary>
    public class ISSQN
    {
        public decimal vBC { get; set; }
        public decimal vAliq { get; set; }
        public decimal vISSQN { get; set; }
        public long cMunFG { get; set; }
        public string cListServ { get; set; }
        public decimal? vDeducao { get; set; }
        public decimal? vOutro { get; set; }
        public decimal? vDescIncond { get; set; }
        public decimal? vDescCond { get; set; }
        public decimal? vISSRet { get; set; }
        public IndicadorISS indISS { get; set; }
        public string cServico { get; set; }
        public long? cMun { get; set; }
        public int? cPais { get; set; }
        public string nProcesso { get; set; }
        public indIncentivo indIncentivo { get; set; }
    }
}
