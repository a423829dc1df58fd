/*
 * Item-level part of an NF-e model. Det groups the product, its taxes and the returned tax. Prod
 * carries commercial and tax units, quantities, prices and totals, plus nested groups for import
 * declarations, export, vehicle, medicine, weapon and fuel. Every nested object and collection is
 * created eagerly and exposed get-only, so a reader never finds a null group and fills each one in
 * place. The _Interop properties and Obtenha methods hand back those same instances and lists, so
 * a change made through them shows up in the owning item.
 */
using System;
using System.Collections.Generic;
using BRIREVAN.Utilidades.LeitorNFe.Enumeradores;
using BRIREVAN.Utilidades.LeitorNFe.Intefaces;

namespace BRIREVAN.Utilidades.LeitorNFe.Conceitos_NFe
{
    /// <summary>One item [H]: product, taxes, returned tax and additional text.</summary>
    public class Det : IDet
    {
        /// <summary>
        /// Prod, Imposto and impostoDevol always exist, so whether a group applies cannot be told
        /// by a null check. Consumers must look at the group's contents.
        /// </summary>
        public Prod Prod { get; } = new Prod();
        public Imposto Imposto { get; } = new Imposto();
        public impostoDevol impostoDevol { get; } = new impostoDevol();
        public string infAdProd { get; set; }

        /// <summary>
        /// All three _Interop getters return the very objects behind the plain properties, so
        /// interop callers and C# callers share one instance.
        /// </summary>
        public Prod Prod_Interop
        {
            get { return Prod; }
        }

        public Imposto Imposto_Interop
        {
            get { return Imposto; }
        }

        public impostoDevol impostoDevol_Interop
        {
            get { return impostoDevol; }
        }
    }

    /// <summary>
    /// Product [I]. The unit prices are written with the decimals their _Tipo names (ten by
    /// default).
    /// </summary>
    public class Prod : IProd
    {
        public int nItem { get; set; }
        public string cProd { get; set; }
        public string cEAN { get; set; }
        public string xProd { get; set; }
        public string NCM { get; set; }
        public string NVE { get; set; }
        public string CEST { get; set; }
        public string EXTIPI { get; set; }
        public string CFOP { get; set; }
        public string uCom { get; set; }
        /// <summary>
        /// Quantity, unit price and vProd are stored independently. For example, qCom 3 and vUnCom
        /// 2.5 give a vProd of 7.5 only if whoever fills the item sets it, because nothing here
        /// multiplies them.
        /// </summary>
        public double qCom { get; set; }
        public double vUnCom { get; set; }
        /// <summary>
        /// Each unit price has its own _Tipo. Changing vUnCom_Tipo leaves vUnTrib_Tipo at tcDec10,
        /// so both must be set when an item needs a different precision for both prices.
        /// </summary>
        public TpcnTipoCampo vUnCom_Tipo { get; set; } = TpcnTipoCampo.tcDec10;
        public double vProd { get; set; }
        public string cEANTrib { get; set; }
        public string uTrib { get; set; }
        public double qTrib { get; set; }
        public double vUnTrib { get; set; }
        public TpcnTipoCampo vUnTrib_Tipo { get; set; } = TpcnTipoCampo.tcDec10;
        public double vFrete { get; set; }
        public double vSeg { get; set; }
        public double vDesc { get; set; }
        public double vOutro { get; set; }
        public int indTot { get; set; }
        public int nTipoItem { get; set; }
        /// <summary>
        /// DI and med are lists of interfaces, while detExport and arma are lists of concrete
        /// classes. Only DI and med have Obtenha accessors.
        /// </summary>
        public List<IDI> DI { get; } = new List<IDI>();
        public string xPed { get; set; }
        public int nItemPed { get; set; }
        public List<detExport> detExport { get; } = new List<detExport>();
        public string nFCI { get; set; }
        /// <summary>
        /// veicProd and comb are always present, just like the tax groups. Only comb also has an
        /// _Interop getter.
        /// </summary>
        public veicProd veicProd { get; } = new veicProd();
        public List<IMed> med { get; } = new List<IMed>();
        public List<Arma> arma { get; } = new List<Arma>();
        public Comb comb { get; } = new Comb();
        public string nRECOPI { get; set; }

        public Comb comb_Interop
        {
            get { return comb; }
        }

        /// <summary>
        /// The method returns the live list, so adding to the result adds a medicine entry to this
        /// item.
        /// </summary>
        public List<IMed> ObtenhaColecaoMed()
        {
            return med;
        }

        public List<IDI> ObtenhaColecaoDI()
        {
            return DI;
        }
    }

    /// <summary>Import declaration [I18].</summary>
    public class DI : IDI
    {
        public string nDI { get; set; }
        public DateTime dDI { get; set; }
        public string xLocDesemb { get; set; }
        public string UFDesemb { get; set; }
        public DateTime dDesemb { get; set; }
        public TpcnTipoViaTransp tpViaTransp { get; set; }
        public double vAFRMM { get; set; }
        public TpcnTipoIntermedio tpIntermedio { get; set; }
        public string CNPJ { get; set; }
        public string UFTerceiro { get; set; }
        public string cExportador { get; set; }
        /// <summary>
        /// Additions are nested under each import declaration rather than under the item. The live
        /// list is returned by ObtenhaColecaoAdi.
        /// </summary>
        public List<IAdi> adi { get; } = new List<IAdi>();

        public List<IAdi> ObtenhaColecaoAdi()
        {
            return adi;
        }
    }

    public class Adi : IAdi
    {
        public int nAdicao { get; set; }
        public int nSeqAdi { get; set; }
        public string cFabricante { get; set; }
        public double vDescDI { get; set; }
        public string nDraw { get; set; }
    }

    /// <summary>Export of the item [I50], with the indirect export data.</summary>
    public class detExport
    {
        public string nDraw { get; set; }
        /// <summary>
        /// Each export entry carries its own indirect-export object, created with the entry.
        /// </summary>
        public exportInd exportInd { get; } = new exportInd();
    }

    public class exportInd
    {
        public string nRE { get; set; }
        public string chNFe { get; set; }
        public double qExport { get; set; }
    }

    /// <summary>New vehicle [JA]; written when the chassis is filled.</summary>
    public class veicProd
    {
        public string tpOp { get; set; }
        public string chassi { get; set; }
        public string cCor { get; set; }
        public string xCor { get; set; }
        public string pot { get; set; }
        public string cilin { get; set; }
        public string pesoL { get; set; }
        public string pesoB { get; set; }
        public string nSerie { get; set; }
        public string tpComb { get; set; }
        public string nMotor { get; set; }
        public string CMT { get; set; }
        public string dist { get; set; }
        /// <summary>
        /// The model and manufacture years and several codes are ints, but power, cylinders,
        /// weights and similar fields are strings and are kept as given text.
        /// </summary>
        public int anoMod { get; set; }
        public int anoFab { get; set; }
        public string tpPint { get; set; }
        public int tpVeic { get; set; }
        public int espVeic { get; set; }
        public string VIN { get; set; }
        public string condVeic { get; set; }
        public string cMod { get; set; }
        public int cCorDENATRAN { get; set; }
        public int lota { get; set; }
        public int tpRest { get; set; }
    }

    public class Med : IMed
    {
        public string nLote { get; set; }
        public double qLote { get; set; }
        public DateTime dFab { get; set; }
        public DateTime dVal { get; set; }
        public string cProdANVISA { get; set; }
        public double vPMC { get; set; }
    }

    public class Arma
    {
        public int tpArma { get; set; }
        /// <summary>
        /// The weapon serial and barrel numbers are ints, so leading zeros are lost. The vehicle's
        /// nSerie, by contrast, is a string.
        /// </summary>
        public int nSerie { get; set; }
        public int nCano { get; set; }
        public string descr { get; set; }
    }

    /// <summary>Fuel [LA]; written when the ANP product code is positive.</summary>
    public class Comb
    {
        public int cProdANP { get; set; }
        public string descANP { get; set; }
        public double pMixGN { get; set; }
        public string CODIF { get; set; }
        public double qTemp { get; set; }
        public string UFCons { get; set; }
        /// <summary>
        /// CIDE is created with its fuel group, so it exists even when no fuel data is set.
        /// </summary>
        public CIDE CIDE { get; } = new CIDE();
    }

    public class CIDE
    {
        public double qBCprod { get; set; }
        public double vAliqProd { get; set; }
        public double vCIDE { get; set; }
    }
}
