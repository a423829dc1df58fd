/*
 * Builds a flat listing of transfer items from a list of orders. For each order the order facade
 * returns its transfer report DTOs, and each DTO's item list is paired, item by item, with that
 * DTO's transfer order. A DTO whose item list is null adds no lines.
 */
using System.Collections.Generic;
using System.Linq;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.CIH_WinForms.Relatorios;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Uteis.Valorados;

namespace GalraRex.CIH_WinForms.Logistica.Relatorios
{
    /// <summary>
    /// The transfer items of the given orders, as the order facade reads them: one line per item.
    /// </summary>
    public class RelatorioTransferenciaDeItens : RelatorioListagem
    {
        public RelatorioTransferenciaDeItens(IList<IPedido> pedidos, IDictionary<EFiltrosPesquisa, ValoresPesquisa> valoresPesquisas)
            : base(valoresPesquisas)
        {
            // One facade serves every order in the list.
            var fachada = CriadorFachadaPedido.Crie();
            // Each line is an anonymous object { PedidoTransferencia, Item }. For example, a DTO
            // with three items gives three lines that share the same PedidoTransferencia.
            DataSource = pedidos.SelectMany(p => fachada.ObtenhaDadosDTORelatorioTransferencia(p))
                .SelectMany(t => (t.ItensDeTransferencia ?? new List<PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao.IItemPedidoTransferencia>())
                    .Select(i => new { t.PedidoTransferencia, Item = i }))
                .ToList();
            // The column paths walk into that anonymous object: the transfer's identifier, the
            // origin order number, the origin item's product and the quantity in pairs.
            DefinaColunas("PedidoTransferencia.Identificador", "Item.PedidoOrigem.Numero", "Item.ItemOrigem.Produto", "Item.QuantidadePares");
        }

        /// <summary>
        /// True when at least one item line was produced, so a caller can skip an empty report.
        /// </summary>
        public bool ExistemItens => Linhas.Count > 0;
    }
}
