/*
 * Models the main groups of an electronic invoice: identification, parties, items, totals,
 * transport, billing, payment and additional data. NFe creates every group and list when it is
 * constructed and exposes them only through getters, so a caller fills values on the existing
 * objects and nothing it reads is null. Collections are handed out in two ways:
 * ObtenhaColecaoDetalhe returns the stored item list itself, while Ide.ObtenhaColecaoNFref returns
 * a fresh copy.
 */
using System.Collections.Generic;
using System.Linq;
using BRIREVAN.Utilidades.LeitorNFe.Enumeradores;
using BRIREVAN.Utilidades.LeitorNFe.Intefaces;

namespace BRIREVAN.Utilidades.LeitorNFe.Conceitos_NFe
{
    /// <summary>
    /// The invoice with every group created empty, so a caller only fills the values it has.
    /// </summary>
    public class NFe : INFe
    {
        public Ide ide { get; } = new Ide();
        public Emit emit { get; } = new Emit();
        public Dest dest { get; } = new Dest();
        public Local retirada { get; } = new Local();
        public Local entrega { get; } = new Local();
        public List<IDet> det { get; } = new List<IDet>();
        public Total Total_Interop { get; } = new Total();
        public ITransp Transp { get; } = new Transp();
        public ICobr Cobr { get; } = new Cobr();
        public IPag pag { get; } = new Pag();
        public IInfAdic InfAdic { get; } = new InfAdic();
        public IExporta Exporta_Interop { get; } = new Exporta();
        public ICompra Compra_Interop { get; } = new Compra();
        public List<autXML> autXML { get; } = new List<autXML>();

        /// <summary>
        /// Returns the det list itself, not a copy, so items added to the result become part of the
        /// invoice.
        /// </summary>
        public List<IDet> ObtenhaColecaoDetalhe()
        {
            return det;
        }
    }

    /// <summary>
    /// Identification [B]. dhEmi is the local date and time followed by the UTC offset, as in
    /// 2016-12-02T10:30:00-02:00.
    /// </summary>
    public class Ide
    {
        public int cUF { get; set; }
        public int cNF { get; set; }
        public string natOp { get; set; }
        public int indPag { get; set; }
        public int mod { get; set; }
        public int serie { get; set; }
        public int nNF { get; set; }
        public string dhEmi { get; set; }
        public string dhSaiEnt { get; set; }
        /// <summary>
        /// Unlike the other strings of Ide, hSaiEnt starts as an empty string rather than null.
        /// </summary>
        public string hSaiEnt { get; set; } = "";
        public int tpNF { get; set; }
        public int idDest { get; set; }
        public int cMunFG { get; set; }
        public int tpImp { get; set; }
        public int tpEmis { get; set; }
        public int finNFe { get; set; }
        public int indFinal { get; set; }
        public int indPres { get; set; }
        public string dhCont { get; set; }
        public string xJust { get; set; }
        /// <summary>
        /// Left unset, tpAmb holds 0, which matches neither taProducao (1) nor taHomologacao (2).
        /// </summary>
        public TpcnTipoAmbiente tpAmb { get; set; }
        public List<NFref> NFref { get; } = new List<NFref>();

        /// <summary>
        /// Builds a new List&lt;INFref&gt; on each call through Cast and ToList, so adding to or
        /// removing from the result leaves NFref unchanged; references are added on NFref directly.
        /// </summary>
        public List<INFref> ObtenhaColecaoNFref()
        {
            return NFref.Cast<INFref>().ToList();
        }
    }

    /// <summary>
    /// Referenced document [BA]: access keys (comma separated in refNFe), a fiscal coupon or a
    /// model 1/1A invoice.
    /// </summary>
    public class NFref : INFref
    {
        public string refNFe { get; set; }
        /// <summary>
        /// Both reference forms are always created, so a reference made by access key still carries
        /// empty RefECF and RefNF objects, and nothing here marks which form is in use.
        /// </summary>
        public RefECF refECF_Interop { get; } = new RefECF();
        public RefNF refNF_Interop { get; } = new RefNF();
    }

    public class RefECF
    {
        public string mod { get; set; }
        public int nECF { get; set; }
        public int nCOO { get; set; }
    }

    public class RefNF
    {
        public int cUF { get; set; }
        public string AAMM { get; set; }
        public string CNPJ { get; set; }
        public string mod { get; set; }
        public int serie { get; set; }
        public int nNF { get; set; }
    }
}
