/*
 * Moves mobile movement records between callers and MapeadorMovimentacaoMbl, building a new mapper
 * on each call and keeping no fields. Callers can list movements by seller, create or bulk insert
 * them, fetch those pending export, create a budget from a movement and check whether an order was
 * imported before. NotificarProcessamento marks an imported item as synchronized and saves it
 * through Editar.
 */
using System.Collections.Generic;
using ForcaDeVendas.DominioProblema.Mobilidade;
using ForcaDeVendas.DominioProblema.Interfaces;
using ForcaDeVendas.DominioProblema.Enumeradores;
using JalteTia.DominioProblema;
using ForcaDeVendas.FachadaPersistencia.Mapeadores.Mobilidade;
using ForcaDeVendas.DominioProblema.Entidades;

namespace ForcaDeVendas.FachadaPersistencia.Fachadas.Mobilidade
{
    public class FachadaMovimentacaoMbl
    {
        public List<MovimentacaoMbl> ObtenhaTodos(Vendedor objeto)
        {
            return new MapeadorMovimentacaoMbl().ObtenhaTodos(objeto);
        }
        public bool Criar(MovimentacaoMbl objeto)
        {
            // Only the Status flag of the mapper's result is returned.
            return new MapeadorMovimentacaoMbl().Criar(objeto).Status;
        }
        public bool Insira(IList<MovimentacaoMbl> objeto)
        {
            return new MapeadorMovimentacaoMbl().Insira(objeto);
        }

        #region IMPORTAÇÃO
        /// <summary>
        /// Only the integration state changes here; no processing date is set, and the Editar
        /// result is not returned.
        /// </summary>
        public void NotificarProcessamento(IItemFonteDados<MovimentacaoMbl> item)
        {
            item.Item.SituacaoIntegracao = ESituacaoIntegracao.Sincronizado;

            new MapeadorMovimentacaoMbl().Editar(item.Item);
        }

        #endregion

        public List<MovimentacaoMbl> ObtenhaMovimentacoesPendentesParaExportacao()
        {
            return new MapeadorMovimentacaoMbl().ObtenhaMovimentacoesPendentesParaExportacao();
        }

        /// <summary>
        /// Both flags go unchanged to the mapper's CriarOrcamento, which decides what they do.
        /// </summary>
        public bool CriarOrcamentoPorMovimentacao(MovimentacaoMbl movimentacao, bool orcamento, bool separacao)
        {
            return new MapeadorMovimentacaoMbl().CriarOrcamento(movimentacao, orcamento, separacao);
        }

        public bool VerificarImportacaoAnteriorDoPedido(MovimentacaoMbl movimentacao)
        {
            return new MapeadorMovimentacaoMbl().VerificarImportacaoAnteriorDoPedido(movimentacao);
        }

        public void LimparDados()
        {
        }
    }
}
