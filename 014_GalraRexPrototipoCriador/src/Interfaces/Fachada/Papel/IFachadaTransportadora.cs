/*
 * Declares carrier lookup: one ITransportadora by a long code, or a list matched by a string value
 * under a chosen filter kind. It is marked ObjetoRemoto and extends IObjetoRemoto.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using System.Collections;
namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Papel
{
    [ObjetoRemoto]
    public interface IFachadaTransportadora : IObjetoRemoto 
    {
        ITransportadora ObtenhaTransportadora(long codigo);
        /// <summary>
        /// The filter type is fully qualified, so it resolves to the DradaRix namespace regardless
        /// of the imports above.
        /// </summary>
        IList<ITransportadora> ObtenhaTransportadoras(string valor, DradaRix.PrototipoCriador.Uteis.Enumeradores.EFiltrosPesquisa filtro);
    }
}
