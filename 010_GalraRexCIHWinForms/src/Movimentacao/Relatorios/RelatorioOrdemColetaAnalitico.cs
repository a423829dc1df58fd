/*
 * Lists order items for collection-order reports. Orders are sorted by collection-order number and
 * then flattened into one row per item paired with its order. The query criteria go to the base
 * report.
 */
using System.Collections.Generic;
using System.Linq;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.CIH_WinForms.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Uteis.Valorados;

namespace GalraRex.CIH_WinForms.Movimentacao.Relatorios
{
    /// <summary>
    /// Analytic collection orders: one line per order item, under its collection number.
    /// </summary>
    public class RelatorioOrdemColetaAnalitico : RelatorioListagem
    {
        public RelatorioOrdemColetaAnalitico(IList<IPedido> pedidos, IDictionary<EFiltrosPesquisa, ValoresPesquisa> criteriosDaConsulta)
            : base(criteriosDaConsulta)
        {
            // Sorting before flattening keeps each order's items together, in ascending collection
            // number. OrderBy is stable, so ties keep their input order. Null Itens give no rows.
            DataSource = pedidos.OrderBy(p => p.NumeroOrdemColeta)
                .SelectMany(p => (p.Itens ?? new List<IItemPedido>()).Select(i => new { Pedido = p, Item = i })).ToList();
            DefinaColunas("Pedido.NumeroOrdemColeta", "Pedido.Numero", "Pedido.Cliente.RazaoSocial", "Item.Produto", "Item.QuantidadePares");
        }
    }
}
