/*
 * Remote facade for city lookups: one city by name and UF or by code, a list of IMunicipioSetec
 * entries, and an update call that takes and returns nothing.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using System.Collections.Generic;

namespace DradaRix.PrototipoCriador.Interfaces.Fachada
{
    [ObjetoRemoto]
    public interface IFachadaCidade : IObjetoRemoto
    {
        ICidade ObtenhaCidadePorCidadeEstado(string cidade, string UF);

        ICidade ObtenhaCidade(long codigo);

        IList<IMunicipioSetec> ObtenhaListaMunicipiosSetec();

        void AtualizeCodigoMunicipioSetec();
    }
}
