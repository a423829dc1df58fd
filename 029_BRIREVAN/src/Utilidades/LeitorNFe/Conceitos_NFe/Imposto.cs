/*
 * Tax groups of one NF-e item, one class per tax. Each class stores bases, rates and amounts and
 * does no calculation of its own. Imposto creates every group eagerly and exposes it get-only, so
 * all groups exist on every item and callers fill them in place rather than replacing them. The
 * _Interop properties return those same instances.
 */
using BRIREVAN.Utilidades.LeitorNFe.Enumeradores;

namespace BRIREVAN.Utilidades.LeitorNFe.Conceitos_NFe
{
    /// <summary>Taxes of one item [M]; each group is written only when its CST or values are set.</summary>
    public class Imposto
    {
        public double vTotTrib { get; set; }
        public ICMS ICMS { get; } = new ICMS();
        public IPI IPI { get; } = new IPI();
        public II II { get; } = new II();
        public ISSQN ISSQN { get; } = new ISSQN();
        public PIS PIS { get; } = new PIS();
        public PISST PISST { get; } = new PISST();
        public COFINS COFINS { get; } = new COFINS();
        public COFINSST COFINSST { get; } = new COFINSST();
        /// <summary>
        /// The property is spelled ICMSufDest, while its type is ICMSUFDest. References must use
        /// the exact casing of each.
        /// </summary>
        public ICMSUFDest ICMSufDest { get; } = new ICMSUFDest();

        /// <summary>
        /// Interop getters exist for ICMS, IPI, II, ISSQN, PIS, COFINS and ICMSufDest. PISST and
        /// COFINSST are reached only through their plain properties.
        /// </summary>
        public ICMS ICMS_Interop { get { return ICMS; } }
        public IPI IPI_Interop { get { return IPI; } }
        public II II_Interop { get { return II; } }
        public ISSQN ISSQN_Interop { get { return ISSQN; } }
        public PIS PIS_Interop { get { return PIS; } }
        public COFINS COFINS_Interop { get { return COFINS; } }
        public ICMSUFDest ICMSufDest_Interop { get { return ICMSufDest; } }
    }

    /// <summary>ICMS [N]; CST holds the CST or, under Simples Nacional, the CSOSN.</summary>
    public class ICMS
    {
        public int orig { get; set; }
        /// <summary>
        /// CST is a string, so codes with leading zeros such as "00" keep them. orig and modBC are
        /// ints.
        /// </summary>
        public string CST { get; set; }
        public int modBC { get; set; }
        /// <summary>
        /// The base, rate and value are separate stored values. Nothing in this class derives vICMS
        /// from vBC and pICMS, so the filler must keep them consistent.
        /// </summary>
        public double vBC { get; set; }
        public double pICMS { get; set; }
        public double vICMS { get; set; }
        public double pRedBC { get; set; }
        public int modBCST { get; set; }
        public double pMVAST { get; set; }
        public double pRedBCST { get; set; }
        public double vBCST { get; set; }
        public double pICMSST { get; set; }
        public double vICMSST { get; set; }
        public double vICMSSTRet { get; set; }
        public double vBCSTRet { get; set; }
        public double pCredSN { get; set; }
        public double vCredICMSSN { get; set; }
        public int motDesICMS { get; set; }
        public double vICMSDeson { get; set; }
    }

    /// <summary>IPI [O]; an empty cEnq is sent as 999.</summary>
    public class IPI
    {
        public string clEnq { get; set; }
        public string CNPJProd { get; set; }
        public string cSelo { get; set; }
        public int qSelo { get; set; }
        /// <summary>
        /// cEnq starts as an empty string, while the other string fields start as null. A check for
        /// empty therefore catches an unset cEnq, but a null check does not.
        /// </summary>
        public string cEnq { get; set; } = "";
        public string CST { get; set; }
        public double vBC { get; set; }
        public double pIPI { get; set; }
        public double vIPI { get; set; }
        /// <summary>
        /// Quantity-based fields (qUnid, vUnid) sit next to the value-based ones (vBC, pIPI). This
        /// class does not choose between them.
        /// </summary>
        public double qUnid { get; set; }
        public double vUnid { get; set; }
    }

    /// <summary>Import tax [P].</summary>
    public class II
    {
        public double vBC { get; set; }
        public double vDespAdu { get; set; }
        public double vII { get; set; }
        public double vIOF { get; set; }
    }

    /// <summary>ISSQN [U].</summary>
    public class ISSQN
    {
        public double vBC { get; set; }
        public double vAliq { get; set; }
        public double vISSQN { get; set; }
        public int cMunFG { get; set; }
        public string cListServ { get; set; }
        public double vDeducao { get; set; }
        public double vOutro { get; set; }
        public double vDescIncond { get; set; }
        public double vDescCond { get; set; }
        public double vISSRet { get; set; }
        /// <summary>
        /// indISS is an enum and indIncentivo is a bool. Every other ISSQN indicator is a plain
        /// number or string.
        /// </summary>
        public TpcnindISS indISS { get; set; }
        public string cServico { get; set; }
        /// <summary>
        /// The municipality and country codes are ints and drop leading zeros, while nProcesso and
        /// cServico are strings.
        /// </summary>
        public int cMun { get; set; }
        public int cPais { get; set; }
        public string nProcesso { get; set; }
        public bool indIncentivo { get; set; }
    }

    /// <summary>PIS [Q].</summary>
    public class PIS
    {
        public string CST { get; set; }
        /// <summary>
        /// A value-based pair (vBC, pPIS) and a quantity-based pair (qBCProd, vAliqProd) are both
        /// kept, and nothing here picks one of them.
        /// </summary>
        public double vBC { get; set; }
        public double pPIS { get; set; }
        public double vPIS { get; set; }
        public double qBCProd { get; set; }
        public double vAliqProd { get; set; }
    }

    /// <summary>PIS ST [R].</summary>
    public class PISST
    {
        public double vBC { get; set; }
        /// <summary>
        /// The rate is spelled pPis here, but pPIS in PIS, so code copying between the two must map
        /// the names.
        /// </summary>
        public double pPis { get; set; }
        public double qBCProd { get; set; }
        public double vAliqProd { get; set; }
        public double vPIS { get; set; }
    }

    /// <summary>COFINS [S].</summary>
    public class COFINS
    {
        public string CST { get; set; }
        public double vBC { get; set; }
        public double pCOFINS { get; set; }
        public double vCOFINS { get; set; }
        public double qBCProd { get; set; }
        public double vAliqProd { get; set; }
    }

    /// <summary>COFINS ST [T].</summary>
    public class COFINSST
    {
        /// <summary>
        /// COFINSST has the same five fields as PISST, in the same order, with COFINS-named rate
        /// and value.
        /// </summary>
        public double vBC { get; set; }
        public double pCOFINS { get; set; }
        public double qBCProd { get; set; }
        public double vAliqProd { get; set; }
        public double vCOFINS { get; set; }
    }

    /// <summary>ICMS due to the destination state [NA].</summary>
    public class ICMSUFDest
    {
        /// <summary>
        /// Every field is a double and stored independently. The interstate share and the
        /// destination and origin amounts are not computed here.
        /// </summary>
        public double vBCUFDest { get; set; }
        public double pFCPUFDest { get; set; }
        public double pICMSUFDest { get; set; }
        public double pICMSInter { get; set; }
        public double pICMSInterPart { get; set; }
        public double vFCPUFDest { get; set; }
        public double vICMSUFDest { get; set; }
        public double vICMSUFRemet { get; set; }
    }

    /// <summary>Returned tax [UA].</summary>
    public class impostoDevol
    {
        /// <summary>
        /// The type name is lowercase and matches Det's property name impostoDevol, so inside Det
        /// the identifier can refer to either.
        /// </summary>
        public double pDevol { get; set; }
        public double vIPIDevol { get; set; }
    }
}
