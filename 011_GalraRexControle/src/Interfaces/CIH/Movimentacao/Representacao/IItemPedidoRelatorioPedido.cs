/*
 * One product line of the order report: code, description, reference, brand, size grid name,
 * color, per-size quantities, pair total, and unit and total value.
 */
using System.Collections.Generic;

namespace GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao
{
    public interface IItemPedidoRelatorioPedido
    {
        string CodigoProduto { get; }
        string DescricaoProduto { get; }
        string ReferenciaProduto { get; }
        string Marca { get; }
        IList<decimal> QuantidadesProduto { get; }
        /// <summary>
        /// Method counterpart of QuantidadesProduto that returns the per-size quantities ordered.
        /// </summary>
        IList<decimal> ObtenhaQuantidadesProdutoOrdenado(); 
        string NomeGrade { get; }
        string Cor { get; }
        decimal TotalPares { get; }

        decimal ValorUnitario { get; }
        decimal ValorTotal { get; }

    }
}
