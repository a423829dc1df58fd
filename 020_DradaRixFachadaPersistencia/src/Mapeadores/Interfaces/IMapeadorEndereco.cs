/*
 * Declares address persistence. Saving and altering an address each return an IEndereco, and the
 * declared lookups cover countries, states, cities, neighbourhoods and addresses. State and city
 * lists are filtered by typed variable arrays, while address and neighbourhood lists take untyped
 * object arguments.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using System.Collections.Generic;

namespace DradaRix.FachadaPersistencia.Mapeadores.Interfaces
{
    public interface IMapeadorEndereco
    {
        IEndereco SalvarEndereco(IEndereco endereco);
        IEndereco AlterarEndereco(IEndereco endereco);
        IList<IPais> ObtenhaPaises();
        IList<IEstado> ObtenhaEstados(params IPais[] args);
        IList<ICidade> ObtenhaCidades(params IEstado[] args);
        IList<IEndereco> ObtenhaEnderecos(params object[] args);
        IList<IBairro> ObtenhaBairros(params object[] args);
        IBairro ObtenhaBairro(IBairro bairro);
        IEndereco ObtenhaEndereco(IEndereco endereco);
    }
}
