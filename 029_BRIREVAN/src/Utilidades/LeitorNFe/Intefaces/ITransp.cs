/*
 * Declares the transport group as the writers read it. The freight mode, wagon and ferry fields
 * are settable, and the carrier, retention, vehicle and volumes are reached through read-only
 * properties.
 */
using System.Collections.Generic;
using BRIREVAN.Utilidades.LeitorNFe.Conceitos_NFe;

namespace BRIREVAN.Utilidades.LeitorNFe.Intefaces
{
    /// <summary>
    /// Transport group [X]: freight mode, carrier, retention, vehicle and volumes.
    /// </summary>
    public interface ITransp
    {
        int ModFrete { get; set; }
        Transporta transporta { get; }
        RetTransp retTransp { get; }
        VeicTransp veicTransp { get; }
        string vagao { get; set; }
        string balsa { get; set; }
        /// <summary>
        /// The volumes are reachable both through Vol and through ObtenhaColecaoVol.
        /// </summary>
        List<IVol> Vol { get; }
        List<IVol> ObtenhaColecaoVol();
    }

    /// <summary>Volume carried [X26].</summary>
    public interface IVol
    {
        int qVol { get; }
        string esp { get; }
        string marca { get; }
        string nVol { get; }
        double pesoL { get; }
        double pesoB { get; }
    }
}
