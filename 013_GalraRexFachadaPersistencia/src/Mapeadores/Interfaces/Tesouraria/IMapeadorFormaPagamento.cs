/*
 * Declares lookups for IFormaPagamento records: a list matched by a search value under an
 * EFiltrosPesquisa filter, or a single record by its long code.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tesouraria
{
    public interface IMapeadorFormaPagamento
    {
        IList<IFormaPagamento> ObtenhaFormasPagamento(string valor, EFiltrosPesquisa filtro);
        IFormaPagamento ObtenhaFormaPagamento(long codigo);
    }
}
