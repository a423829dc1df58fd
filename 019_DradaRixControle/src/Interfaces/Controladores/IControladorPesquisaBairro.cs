/*
 * Neighborhood search controller contract with cascading lookups: countries, then the states of a
 * country, then the cities of a state, plus a default city.
 */
using System.Collections.Generic;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace DradaRix.Controle.Interfaces.Controladores
{
    public interface IControladorPesquisaBairro
    {
        void PesquisaBairro();

        IList<IPais> ObtenhaPaises();
        IList<IEstado> ObtenhaEstados(IPais pais);
        IList<ICidade> ObtenhaCidades(IEstado estado);
        ICidade ObtenhaCidadeDefault();
    }
}
