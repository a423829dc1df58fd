/*
 * Ties one order item to its billing group with the amount billed for it, and ToString also prints
 * the group's text.
 */
using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;

namespace GalraRex.DominioProblema.Financeiro
{
    [Serializable]
    public class ItemFaturamentoPedido : IItemFaturamentoPedido
    {
        #region IItemFaturamentoPedido Members

        public long Codigo { get; set; }

        public IItemPedido ItemPedido { get; set; }

        public IGrupoItensFaturamento Grupo { get; set; }

        /// <summary>
        /// Filled by GereGruposItensFaturamento from the purchase or sale price, and summed by each
        /// group's Valor().
        /// </summary>
        public decimal Valor { get; set; }

        #endregion

        #region Member

        public override string ToString()
        {
            return "Item Faturamento: " + this.Codigo + " - " + Grupo;
        }

        #endregion
    }
}
