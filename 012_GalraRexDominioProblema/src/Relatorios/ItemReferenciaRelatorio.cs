using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using System.Collections.Generic;
using System.Linq;

namespace GalraRex.DominioProblema.Relatorios {
    /// <summary>
    /// Representa uma cor dentro de uma referencia para relatório de Referência x Grade.
    /// </summary>
    public class ItemReferenciaRelatorio : IItemReferenciaRelatorio {
        /// <summary>
        /// Propriedades da interface IItemReferenciaRelatorio
        /// </summary>
        public string Referencia { get; set; }
        public List<decimal> Quantidades { get; set; }
        public string Cor { get; set; }
        public decimal Pares { get; set; }
        public decimal Caixas { get; set; }
        /// <summary>
        /// Computed on every read and never stored. It is always Pares times ValorUnitario, so a
        /// setter would have no effect on it.
        /// </summary>
        public decimal Total {
            get {
                return ObtemTotal();
            }
        }
        public decimal ValorUnitario { get; set; }

        /// <summary>
        /// Métodos da interface IItemReferenciaRelatorio
        /// </summary>
        /// <returns></returns>
        public decimal ObtemQuantidade() {
            // Adds up every size slot. An empty list gives 0, and a null list throws.
            return Quantidades.Sum();
        }
        /// <summary>
        /// Only purchase and entry orders change the quantities. Any other order type leaves this
        /// item as it was.
        /// </summary>
        public void UnificarQuantidades(IItemReferenciaRelatorio itemRelatorio, IItemPedido itemPedido) {
            // VENDAS NÃO ESTÃO MAIS SENDO ACUMULADAS
            if (itemPedido.Pedido.Tipo == ETipoPedido.Compra || itemPedido.Pedido.Tipo == ETipoPedido.Entrada) {
                // Walks this item's own slot count. itemRelatorio.Quantidades and
                // itemPedido.Quantidades must each have at least that many entries, or the indexer
                // throws.
                for (int i = 0; i <= Quantidades.Count - 1; i++) {
                    // Each slot is overwritten with the other item's value plus the order's value,
                    // not added to this item's value. For example, 3 in itemRelatorio and 2 in the
                    // order give 5, whatever this slot held before.
                    Quantidades[i] = itemRelatorio.Quantidades[i] + itemPedido.Quantidades[i].Quantidade;
                }
            }
        }
        /// <summary>
        /// The total follows Pares, not the sum of Quantidades. With Pares 10 and ValorUnitario
        /// 12.5 the result is 125.
        /// </summary>
        private decimal ObtemTotal() {
            return Pares * ValorUnitario;
        }
    }
}
