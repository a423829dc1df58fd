/*
 * Billing and payment groups of an NF-e. Cobr holds one invoice total (Fat) and a list of
 * instalments, and Pag holds a list of payments, each with its card data. Every nested object and
 * list is created along with its owner and exposed get-only, so callers fill it in place rather
 * than replacing it. The Obtenha methods return those same lists, not copies.
 */
using System;
using System.Collections.Generic;
using BRIREVAN.Utilidades.LeitorNFe.Intefaces;

namespace BRIREVAN.Utilidades.LeitorNFe.Conceitos_NFe
{
    /// <summary>Billing [Y].</summary>
    public class Cobr : ICobr
    {
        /// <summary>
        /// Fat is a concrete class with no interface, and it is reached only through this property.
        /// </summary>
        public Fat Fat_Interop { get; } = new Fat();
        public List<IDup> Dup { get; } = new List<IDup>();

        public List<IDup> ObtenhaCelecaoDup()
        {
            return Dup;
        }
    }

    public class Fat
    {
        public string nFat { get; set; }
        public double vOrig { get; set; }
        public double vDesc { get; set; }
        public double vLiq { get; set; }
    }

    public class Dup : IDup
    {
        public string nDup { get; set; }
        public DateTime dVenc { get; set; }
        public double vDup { get; set; }
    }

    /// <summary>Payment [YA].</summary>
    public class Pag : IPag
    {
        public List<IPagItem> PagItem { get; } = new List<IPagItem>();

        public List<IPagItem> ObtenhaCelecaoPagItem()
        {
            return PagItem;
        }
    }

    /// <summary>
    /// One payment: its form (TPag), amount and, for cards, the card data.
    /// </summary>
    public class PagItem : IPagItem
    {
        public int TPag { get; set; }
        public double VPag { get; set; }
        /// <summary>
        /// Card is created for every payment, including non-card ones. Its fields stay at their
        /// defaults (zero or null) unless they are set.
        /// </summary>
        public Card Card { get; } = new Card();
    }

    public class Card
    {
        public int TipoIntegracao { get; set; }
        public string Cnpj { get; set; }
        public int TBand { get; set; }
        public string CAut { get; set; }
    }
}
