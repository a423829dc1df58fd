/*
 * Declares reads of billing forms, either by code or as a filtered list for search results.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tributacao
{
    public interface IMapeadorFormaFaturamento
    {
        IFormaFaturamento ObtenhaFormaFaturamento(long codigo);
        /// <summary>
        /// The search returns the lighter IFormaFaturamentoGrade rows, not full IFormaFaturamento
        /// objects.
        /// </summary>
        IList<IFormaFaturamentoGrade> ObtenhaFormasDeFaturamento(string valor, EFiltrosPesquisa tipoFiltro);
        /// <summary>
        /// Takes a uf string in addition to the code, the same uf parameter that
        /// IMapeadorPropriedadeTributacao accepts.
        /// </summary>
        IFormaFaturamento ObtenhaFormaFaturamentoComPropriedadesDoEstado(long codigo, string uf);
    }
}
