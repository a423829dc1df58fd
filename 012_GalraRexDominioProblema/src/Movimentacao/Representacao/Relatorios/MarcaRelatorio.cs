/*
 * Describes a brand in a report, with its references, and works out three totals from them on
 * every read: pairs, boxes and value. Nothing is cached, so the totals always follow the current
 * Referencias list.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios;
using System;
using System.Collections.Generic;


namespace GalraRex.DominioProblema.Movimentacao.Representacao.Relatorios
{
    [Serializable]
    public class MarcaRelatorio : IMarcaRelatorio
    {
        public long Codigo { get; set; }
        public string NomeMarca { get; set; }
        public string Fone { get; set; }
        public string NomeVendedor { get; set; }
        /// <summary>
        /// No constructor creates this list; reading any total while it is null throws
        /// NullReferenceException.
        /// </summary>
        public List<IReferenciaRelatorio> Referencias { get; set; }
        public decimal QuantidadeTotal
        {
            get { return CalcularQuantidadeTotal(); }
        }
        /// <summary>
        /// Adds each reference's Pares starting from 0; for example, 12 and 24 pairs give 36, and
        /// an empty list gives 0.
        /// </summary>
        private decimal CalcularQuantidadeTotal()
        {
            var quantidadeTotal = 0M;

            foreach (var referenciaRelatorio in Referencias)
            {
                quantidadeTotal += referenciaRelatorio.Pares;
            }

            return quantidadeTotal;
        }
        public decimal TotalCaixas
        {
            get { return CalcularTotalCaixas(); }
        }
        /// <summary>
        /// Same running sum over Caixas.
        /// </summary>
        private decimal CalcularTotalCaixas()
        {
            var totalCaixas = 0M;

            foreach (var referenciaRelatorio in Referencias)
            {
                totalCaixas += referenciaRelatorio.Caixas;
            }

            return totalCaixas;
        }
        public decimal ValorTotal
        {
            get { return CalcularValorTotal(); }
        }
        /// <summary>
        /// Same running sum over each reference's Total.
        /// </summary>
        private decimal CalcularValorTotal()
        {
            var valorTotal = 0M;

            foreach (var referenciaRelatorio in Referencias)
            {
                valorTotal += referenciaRelatorio.Total;
            }

            return valorTotal;
        }
    }
}
