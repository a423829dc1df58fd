/*
 * Looks up payment forms by code, or as a list by search value and filter. It goes through an
 * IMapeadorFormaPagamento obtained from CriadorMapeadoresFormaPagamento on each call, and results
 * are returned as the mapper gives them.
 */
using System.Collections.Generic;
using GalraRex.FachadaPersistencia.Mapeadores;
using JalteTia.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using GalraRex.DominioProblema.Cadastros;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Tesouraria;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tesouraria;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Tesouraria;

namespace GalraRex.FachadaPersistencia.Fachadas.Tesouraria
{
    public class FachadaFormaPagamento : ObjetoRemotoAbstrato, IFachadaFormaPagamento, IObjetoRemoto
    {
        /// <summary>
        /// Returns the interface rather than a concrete mapper, so the facade depends only on
        /// IMapeadorFormaPagamento.
        /// </summary>
        private IMapeadorFormaPagamento MapeadorFormaPagamento()
        {
            return CriadorMapeadoresFormaPagamento.CrieMapeadorFormaPagamento();
        }

        public IFormaPagamento ObtenhaFormaPagamento(long codigo)
        {
            return MapeadorFormaPagamento().ObtenhaFormaPagamento(codigo);
        }

        /// <summary>
        /// Neither valor nor filtro is checked here. Both go to the mapper as given, and its list
        /// comes back unchanged.
        /// </summary>
        public IList<IFormaPagamento> ObtenhaFormasPagamento(string valor, EFiltrosPesquisa filtro)
        {
            return MapeadorFormaPagamento().ObtenhaFormasPagamento(valor, filtro);
        }
    }
}
