/*
 * Holds the invoice totals in three groups (ICMS, ISSQN and retained taxes), each created with
 * Total and exposed through a getter. The amounts are doubles filled in by the caller; nothing
 * here sums item values or checks that vNF agrees with its parts.
 */
using System;

namespace BRIREVAN.Utilidades.LeitorNFe.Conceitos_NFe
{
    /// <summary>Totals [W]: ICMS, ISSQN and retained taxes.</summary>
    public class Total
    {
        /// <summary>
        /// The three groups always exist, so readers need no null checks, but an unused group looks
        /// the same as one filled with zeros.
        /// </summary>
        public ICMSTot ICMSTot { get; } = new ICMSTot();
        public ISSQNtot ISSQNtot { get; } = new ISSQNtot();
        public retTrib retTrib { get; } = new retTrib();
    }

    public class ICMSTot
    {
        public double vBC { get; set; }
        public double vICMS { get; set; }
        public double vICMSDeson { get; set; }
        public double vBCST { get; set; }
        public double vST { get; set; }
        public double vProd { get; set; }
        public double vFrete { get; set; }
        public double vSeg { get; set; }
        public double vDesc { get; set; }
        public double vII { get; set; }
        public double vIPI { get; set; }
        public double vIPIDevol { get; set; }
        public double vPIS { get; set; }
        public double vCOFINS { get; set; }
        public double vOutro { get; set; }
        public double vNF { get; set; }
        public double vTotTrib { get; set; }
        public double vFCPUFDest { get; set; }
        public double vICMSUFDest { get; set; }
        public double vICMSUFRemet { get; set; }
    }

    public class ISSQNtot
    {
        public double vServ { get; set; }
        public double vBC { get; set; }
        public double vISS { get; set; }
        public double vPIS { get; set; }
        public double vCOFINS { get; set; }
        /// <summary>
        /// dCompet is a DateTime, so when it is never set it holds DateTime.MinValue instead of
        /// being absent.
        /// </summary>
        public DateTime dCompet { get; set; }
        public double vDeducao { get; set; }
        public double vOutro { get; set; }
        public double vDescIncond { get; set; }
        public double vDescCond { get; set; }
        public double vISSRet { get; set; }
        /// <summary>
        /// cRegTrib is a plain int code and is 0 when unset.
        /// </summary>
        public int cRegTrib { get; set; }
    }

    public class retTrib
    {
        public double vRetPIS { get; set; }
        public double vRetCOFINS { get; set; }
        public double vRetCSLL { get; set; }
        public double vBCIRRF { get; set; }
        public double vIRRF { get; set; }
        public double vBCRetPrev { get; set; }
        public double vRetPrev { get; set; }
    }
}
