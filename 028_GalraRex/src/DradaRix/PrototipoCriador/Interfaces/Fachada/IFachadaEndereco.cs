/*
 * Remote facade for address data. ObtenhaEndereco takes an IEndereco and returns one; the list
 * methods take params arrays, typed for countries, states and phones but object[] for addresses
 * and districts; called with no arguments, each receives an empty array.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using System.Collections.Generic;

namespace DradaRix.PrototipoCriador.Interfaces.Fachada
{
    [ObjetoRemoto]
    public interface IFachadaEndereco : IObjetoRemoto
    {
        IEndereco ObtenhaEndereco(IEndereco endereco);
        IList<IPais> ObtenhaPaises();
        IList<IEstado> ObtenhaEstados(params IPais[] args);
        IList<ICidade> ObtenhaCidades(params IEstado[] args);
        IList<IEndereco> ObtenhaEnderecos(params object[] args);
        IList<IBairro> ObtenhaBairros(params object[] args);
        IList<ITelefone> ObtenhaTelefones(params ITelefone[] args);
    }
}
