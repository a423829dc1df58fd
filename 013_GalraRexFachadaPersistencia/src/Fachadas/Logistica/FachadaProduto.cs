/*
 * Handles product lookups and saves by passing each call to a product mapper from
 * CriadorMapeadoresLogistica and returning its result unchanged. The InterfaceReferencia attribute
 * ties the class to IFachadaProduto. FachadaProdutoGrade derives from this class, so these members
 * are also available on that facade.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Logisitica;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Anotadores.Criacao;
using JalteTia.Distribuicao;
using JalteTia.Utilitarios.Criadores;
using System.Collections.Generic;
using System.Data.SqlClient;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.FachadaPersistencia.Fachadas.Logistica
{
    [InterfaceReferencia(typeof(IFachadaProduto))]
    public class FachadaProduto : ObjetoRemotoAbstrato, IFachadaProduto
    {
        /// <summary>
        /// This helper is private, so derived classes cannot call it, and each member fetches a
        /// mapper through it on every call.
        /// </summary>
        private IMapeadorProduto MapeadorProduto()
        {
            return CriadorMapeadoresLogistica.CrieMapeadorProduto();
        }

        #region IFachadaProduto Membros

        public IProduto Consultar(string codigo)
        {
            return MapeadorProduto().Consultar(codigo);
        }

        public IList<IProduto> ObtenhaTodosProdutos()
        {
            return MapeadorProduto().ObtenhaTodos();
        }

        /// <summary>
        /// The whole list is saved through one mapper call, and nothing is returned to report the
        /// outcome.
        /// </summary>
        public void Salve(IList<IProduto> listaProdutos)
        {
            MapeadorProduto().Salve(listaProdutos);
        }

        public IList<IProduto> ObtenhaProdutos(string valor, EFiltrosPesquisa filtro)
        {
            return MapeadorProduto().ObtenhaProdutos(valor, filtro);
        }

        public IList<IProduto> ObtenhaProdutosPeloTipo(ETipoProduto ETipoProduto)
        {
            return MapeadorProduto().ObtenhaProdutosPeloTipo(ETipoProduto);
        }

        /// <summary>
        /// Looks up the kit by the same kind of string product code that Consultar uses.
        /// </summary>
        public IProdutoKit ObterProdutoKit(string CodigoProduto)
        {
            return MapeadorProduto().ObterProdutoKit(CodigoProduto);
        }

        #endregion IFachadaProduto Membros

    }
}
