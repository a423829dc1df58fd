/*
 * Groups the colour items of one reference for a Referência x Grade report and derives its figures
 * from them. NomeGrade reads Grade.Descricao, and Pares, Caixas and Total each loop over Itens on
 * every read, adding up the matching item property, with nothing cached.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios;
using System.Collections.Generic;

namespace GalraRex.DominioProblema.Relatorios {
    /// <summary>
    /// Representa uma referência dentro de um relatório de Referência x Grade.
    /// </summary>
    [System.Serializable]
    public class ReferenciaRelatorio : IReferenciaRelatorio {
        /// <summary>
        /// Propriedades da interface IReferenciaRelatorio
        /// </summary>
        public string Codigo { get; set; }
        public string NomeFabricante { get; set; }
        public List<GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Relatorios.IItemReferenciaRelatorio> Itens { get; set; }
        public IGradeRelatorio Grade { get; set; }
        /// <summary>
        /// Throws NullReferenceException when Grade is null.
        /// </summary>
        public string NomeGrade => Grade.Descricao;

        public decimal Pares => CalcularPares();

        private decimal CalcularPares() {
            decimal pares = 0;
            // A null Itens throws here, and an empty list gives 0; items with Pares 12 and 6 give
            // 18.
            foreach (var item in Itens) {
                pares += item.Pares;
            }
            return pares;
        }

        public decimal Caixas => CalcularCaixas();
        
        private decimal CalcularCaixas() {
            decimal caixas = 0;
            foreach (var item in Itens) {
                caixas += item.Caixas;
            }
            return caixas;
        }

        public decimal Total => CalcularTotal();

        private decimal CalcularTotal() {
            decimal total = 0;
            // For ItemReferenciaRelatorio items each Total is Pares times ValorUnitario, so 10 ×
            // 2.50 plus 4 × 3.00 gives 37.00.
            foreach (var item in Itens) {
                total += item.Total;
            }
            return total;
        }
    }
}
