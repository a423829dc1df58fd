/*
 * Holds the additional-information, export, purchase and sugar-cane groups of an invoice as plain
 * settable values. Every collection is created empty with its object and is reachable only through
 * a getter, so callers add entries to the existing list instead of replacing it, and a reader
 * never meets a null list. The Cana amounts are stored as given, and nothing here derives one from
 * another.
 */
using System.Collections.Generic;
using BRIREVAN.Utilidades.LeitorNFe.Enumeradores;
using BRIREVAN.Utilidades.LeitorNFe.Intefaces;

namespace BRIREVAN.Utilidades.LeitorNFe.Conceitos_NFe
{
    /// <summary>Additional information [Z].</summary>
    public class InfAdic : IInfAdic
    {
        public string infAdFisco { get; set; }
        public string infCpl { get; set; }
        public List<obsCont> obsCont { get; } = new List<obsCont>();
        public List<obsFisco> obsFisco { get; } = new List<obsFisco>();
        public List<procRef> procRef { get; } = new List<procRef>();
    }

    public class obsCont
    {
        public string xCampo { get; set; }
        public string xTexto { get; set; }
    }

    public class obsFisco
    {
        public string xCampo { get; set; }
        public string xTexto { get; set; }
    }

    public class procRef
    {
        public string nProc { get; set; }
        /// <summary>
        /// indProc is kept as text, so any code is stored without a range check.
        /// </summary>
        public string indProc { get; set; }
    }

    public class Exporta : IExporta
    {
        public string UFSaidaPais { get; set; }
        public string xLocExporta { get; set; }
        public string xLocDespacho { get; set; }
    }

    public class Compra : ICompra
    {
        public string xNEmp { get; set; }
        public string xPed { get; set; }
        public string xCont { get; set; }
    }

    /// <summary>
    /// Sugar cane supply [ZC]: daily quantities, deductions and the supply values.
    /// </summary>
    public class Cana
    {
        public string safra { get; set; }
        public string Ref { get; set; }
        public List<fordia> fordia { get; } = new List<fordia>();
        public double qTotMes { get; set; }
        /// <summary>
        /// Each quantity carries its own TpcnTipoCampo, tcDec10 by default, so the number of
        /// decimals it is written with can change per field without touching the value.
        /// </summary>
        public TpcnTipoCampo qTotMes_Tipo { get; set; } = TpcnTipoCampo.tcDec10;
        public double qTotAnt { get; set; }
        public TpcnTipoCampo qTotAnt_Tipo { get; set; } = TpcnTipoCampo.tcDec10;
        public double qTotGer { get; set; }
        public TpcnTipoCampo qTotGer_Tipo { get; set; } = TpcnTipoCampo.tcDec10;
        public List<deduc> deduc { get; } = new List<deduc>();
        public double vFor { get; set; }
        public double vTotDed { get; set; }
        public double vLiqFor { get; set; }
    }

    public class fordia
    {
        /// <summary>
        /// dia is a plain day number with no range enforced, so values such as 0 or 32 are
        /// accepted.
        /// </summary>
        public int dia { get; set; }
        public double qtde { get; set; }
        public TpcnTipoCampo qtde_Tipo { get; set; } = TpcnTipoCampo.tcDec10;
    }

    public class deduc
    {
        public string xDed { get; set; }
        public double vDed { get; set; }
    }
}
