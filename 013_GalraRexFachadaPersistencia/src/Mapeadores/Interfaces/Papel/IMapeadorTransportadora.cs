/*
 * Declares carrier lookups: a list of ITransportadora matched by a search string under an
 * EFiltrosPesquisa filter, or a single one by long code.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel
{
    public interface IMapeadorTransportadora
    {
        IList<ITransportadora> ObtenhaTransportadoras(string valor, EFiltrosPesquisa filtro);
        ITransportadora ObtenhaTransportadora(long codigo);
    }
}
