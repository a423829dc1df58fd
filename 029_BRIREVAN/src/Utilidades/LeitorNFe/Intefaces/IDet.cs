/*
 * Declares read-only views of an invoice item: the item itself, its product, the product's import
 * declarations with their additions, and its medicine batches. IDet hands out the product, tax and
 * returned-tax groups as concrete classes, while the nested collections are reached as interfaces
 * through ObtenhaColecao methods; IDI also exposes its additions as a property. Dates such as dDI,
 * dFab and dVal are DateTime values, and quantities and amounts are doubles.
 */
using System;
using System.Collections.Generic;
using BRIREVAN.Utilidades.LeitorNFe.Conceitos_NFe;
using BRIREVAN.Utilidades.LeitorNFe.Enumeradores;

namespace BRIREVAN.Utilidades.LeitorNFe.Intefaces
{
    /// <summary>
    /// One invoice item [H]; its product group is reached through Prod_Interop.
    /// </summary>
    public interface IDet
    {
        Prod Prod_Interop { get; }
        Imposto Imposto_Interop { get; }
        impostoDevol impostoDevol_Interop { get; }
        string infAdProd { get; }
    }

    /// <summary>Product of an item [I], with its import declarations, medicines and fuel.</summary>
    public interface IProd
    {
        int nItem { get; }
        string cProd { get; }
        string cEAN { get; }
        string xProd { get; }
        string NCM { get; }
        string CEST { get; }
        string EXTIPI { get; }
        string CFOP { get; }
        string uCom { get; }
        double qCom { get; }
        double vUnCom { get; }
        double vProd { get; }
        string uTrib { get; }
        double qTrib { get; }
        double vUnTrib { get; }
        double vFrete { get; }
        double vSeg { get; }
        double vDesc { get; }
        double vOutro { get; }
        /// <summary>
        /// indTot is a plain int, and the interface sets no range on it.
        /// </summary>
        int indTot { get; }
        string xPed { get; }
        int nItemPed { get; }
        Comb comb_Interop { get; }
        List<IMed> ObtenhaColecaoMed();
        List<IDI> ObtenhaColecaoDI();
    }

    /// <summary>Import declaration of an item [I18].</summary>
    public interface IDI
    {
        string nDI { get; }
        DateTime dDI { get; }
        string xLocDesemb { get; }
        string UFDesemb { get; }
        DateTime dDesemb { get; }
        TpcnTipoViaTransp tpViaTransp { get; }
        double vAFRMM { get; }
        TpcnTipoIntermedio tpIntermedio { get; }
        string CNPJ { get; }
        string UFTerceiro { get; }
        string cExportador { get; }
        List<IAdi> adi { get; }
        /// <summary>
        /// The additions are offered both through the adi property and through ObtenhaColecaoAdi;
        /// the interface alone does not say whether both return the same list.
        /// </summary>
        List<IAdi> ObtenhaColecaoAdi();
    }

    /// <summary>Addition of an import declaration [I25].</summary>
    public interface IAdi
    {
        int nAdicao { get; }
        int nSeqAdi { get; }
        string cFabricante { get; }
        double vDescDI { get; }
        string nDraw { get; }
    }

    /// <summary>Medicine batch of an item [K].</summary>
    public interface IMed
    {
        string nLote { get; }
        double qLote { get; }
        DateTime dFab { get; }
        DateTime dVal { get; }
        string cProdANVISA { get; }
        double vPMC { get; }
    }
}
