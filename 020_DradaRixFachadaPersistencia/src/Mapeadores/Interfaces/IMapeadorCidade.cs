/*
 * Declares city lookups by city and state names or by numeric code, plus an update of Setec
 * municipality codes.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using System;

namespace DradaRix.FachadaPersistencia.Mapeadores.Interfaces
{
    public interface IMapeadorCidade
    {
        ICidade ObtenhaCidadePorCidadeEstado(string cidade, String estado);
        ICidade ObtenhaCidade(long codigo);
        void AtualizeCodigoMunicipioSetec();
    }
}
