/*
 * Flattens orders into one report row per item. Each row holds the order number and the item, and
 * the query criteria go to the base report.
 */
using System.Collections.Generic;
using System.Linq;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.CIH_WinForms.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Uteis.Valorados;

namespace GalraRex.CIH_WinForms.Movimentacao.Pedidos.Relatorios
{
    /// <summary>
    /// Supplier summary by grid: one line per order item.
    /// </summary>
    public class RelatorioPedidosPorFornecedorPorGrade : RelatorioListagem
    {
        public RelatorioPedidosPorFornecedorPorGrade(IList<IPedido> pedidos, IDictionary<EFiltrosPesquisa, ValoresPesquisa> criteriosDaConsulta)
            : base(criteriosDaConsulta)
        {
            // An order with null Itens gives no rows instead of failing. Example: orders with 2
            // items, 3 items and null Itens give 5 rows. Pedido holds only the number, not the
            // order object.
            DataSource = pedidos.SelectMany(p => (p.Itens ?? new List<IItemPedido>()).Select(i => new { Pedido = p.Numero, Item = i })).ToList();
            // "Pedido" is the number itself, while the other paths go into the item.
            DefinaColunas("Pedido", "Item.Produto", "Item.Cor", "Item.QuantidadePares");
        }
    }
}
