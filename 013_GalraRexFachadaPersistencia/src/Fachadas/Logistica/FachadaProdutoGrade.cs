/*
 * Extends the product facade with queries for graded products, colours and boxes, each passed to
 * its own mapper. Each mapper comes from a separate creator's Crie method and is requested again
 * on each call, so the class keeps no state. Through inheritance it also answers every
 * FachadaProduto member.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Financeiro;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Logisitica;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tesouraria;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Logistica;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Anotadores.Criacao;
using System.Collections.Generic;

namespace GalraRex.FachadaPersistencia.Fachadas.Logistica
{
    [InterfaceReferencia(typeof(IFachadaProdutoGrade))]
    public class FachadaProdutoGrade : FachadaProduto, IFachadaProdutoGrade
    {
        /// <summary>
        /// Each of the three helpers below calls Crie on its own creator, and none of them caches
        /// the result.
        /// </summary>
        private IMapeadorCaixa MapeadorCaixa()
        {
            return CriadorMapeadorCaixa.Crie();
        }

        private IMapeadorProdutoGrade MapeadorProdutoGrade()
        {
            return CriadorMapeadorProdutoGrade.Crie();
        }

        private IMapeadorCor MapeadorCor()
        {
            return CriadorMapeadorCor.Crie();
        }

        /// <summary>
        /// Always passes true as the mapper's second argument, while the list query below lets the
        /// caller choose buscarInativos.
        /// </summary>
        public IProdutoGrade ObtenhaProdutoGrade(string codigo)
        {
            return MapeadorProdutoGrade().ObtenhaProduto(codigo, true);
        }

        /// <summary>
        /// The buscarInativos flag is passed on as given, together with the search value and the
        /// filter.
        /// </summary>
        public IList<IProdutoGrade> ObtenhaProdutosGrade(string valor, EFiltrosPesquisa filtro, bool buscarInativos)
        {
            return MapeadorProdutoGrade().ObtenhaProdutos(valor, filtro, buscarInativos);
        }

        public IList<ICor> ObtenhaCores(string codigoProduto)
        {
            return MapeadorCor().ObtenhaCores(codigoProduto);
        }
    
        /// <summary>
        /// Colours are listed by product code but fetched one at a time by a numeric colour code.
        /// </summary>
        public ICor ObtenhaCor(long codigoCor)
        {
            return MapeadorCor().ObtenhaCor(codigoCor);
        }

        /// <summary>
        /// Boxes use a separate mapper from the graded-product and colour queries. The full list
        /// and the lookup by code both go through it.
        /// </summary>
        public IList<ICaixa> ObtenhaTodasAsCaixas()
        {
            return MapeadorCaixa().ObtenhaTodasAsCaixas();
        }

        public IList<IProdutoGradeSimples> ObtenhaDadosBasicosDosProdutos()
        {
            return MapeadorProdutoGrade().ObtenhaDadosBasicosDosProdutos();
        }

        public ICaixa ObtenhaCaixa(long codigo)
        {
            return MapeadorCaixa().ObtenhaCaixa(codigo);
        }
    }
}
