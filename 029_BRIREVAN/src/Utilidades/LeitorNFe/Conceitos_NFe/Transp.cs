/*
 * Holds the transport group of an invoice: freight mode, carrier, ICMS retained on the freight,
 * vehicle and carried volumes. The carrier, retention and vehicle objects are created with Transp
 * and exposed through getters, so they are filled in place. Volumes are stored as IVol; each Vol
 * keeps its seals in a list that IVol does not expose, so reading the seals requires the concrete
 * Vol.
 */
using System.Collections.Generic;
using BRIREVAN.Utilidades.LeitorNFe.Intefaces;

namespace BRIREVAN.Utilidades.LeitorNFe.Conceitos_NFe
{
    /// <summary>Transport [X].</summary>
    public class Transp : ITransp
    {
        /// <summary>
        /// ModFrete is an int rather than a TpcnModalidadeFrete, so any number is accepted,
        /// although the enum's codes are 0 to 4 and 9.
        /// </summary>
        public int ModFrete { get; set; }
        public Transporta transporta { get; } = new Transporta();
        public RetTransp retTransp { get; } = new RetTransp();
        public VeicTransp veicTransp { get; } = new VeicTransp();
        public string vagao { get; set; }
        public string balsa { get; set; }
        public List<IVol> Vol { get; } = new List<IVol>();

        /// <summary>
        /// Returns the Vol list itself, so volumes added to the result belong to the transport.
        /// </summary>
        public List<IVol> ObtenhaColecaoVol()
        {
            return Vol;
        }
    }

    public class Transporta
    {
        public string CNPJ { get; set; }
        public string CPF { get; set; }
        public string xNome { get; set; }
        public string IE { get; set; }
        public string xEnder { get; set; }
        public string xMun { get; set; }
        public string UF { get; set; }
    }

    /// <summary>ICMS retained on the transport [X11].</summary>
    public class RetTransp
    {
        public double vServ { get; set; }
        public double vBCRet { get; set; }
        public double pICMSRet { get; set; }
        public double vICMSRet { get; set; }
        public string CFOP { get; set; }
        public int cMunFG { get; set; }
    }

    public class VeicTransp
    {
        public string placa { get; set; }
        public string UF { get; set; }
        public string RNTC { get; set; }
    }

    public class Vol : IVol
    {
        public int qVol { get; set; }
        public string esp { get; set; }
        public string marca { get; set; }
        public string nVol { get; set; }
        public double pesoL { get; set; }
        public double pesoB { get; set; }
        public List<Lacres> Lacres { get; } = new List<Lacres>();
    }

    public class Lacres
    {
        public string nLacre { get; set; }
    }
}
