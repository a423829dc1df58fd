/*
 * Carries one exported invoice header: its number, parties, origin and destination, and payment
 * terms. The invoice's item lines are held in a list that every new instance starts empty.
 */
using System;
using System.Collections.Generic;
using ExportadorDeDados.DominioProblema.NeoGrid.Entidades;

namespace ExportadorDeDados.DominioProblema.NeoGrid.Movimentacoes
{
    /// <summary>
    /// An invoice of the export; Tipo is "01" (sale), "02" (return) or "03" (cancelled).
    /// </summary>
    public class NotaFiscal
    {
        public string TipoFaturamento { get; set; }
        public string Numero { get; set; }
        public string Serie { get; set; }
        public string Tipo { get; set; }
        public DateTime DataEmissao { get; set; }
        public string CodigoVendedor { get; set; }
        public string CodigoCliente { get; set; }
        public string UFEmissor { get; set; }
        /// <summary>
        /// Stored as an int, so a postal code that begins with zero loses it; 01310100 becomes
        /// 1310100.
        /// </summary>
        public int CEPEmissor { get; set; }
        public string UFDestinatario { get; set; }
        public int CEPDestinatario { get; set; }
        public string CondicaoEntrega { get; set; }
        public int DiasPagamento { get; set; }
        /// <summary>
        /// This is a public field, not a property. Each invoice gets its own empty list, so items
        /// can be appended without a null check.
        /// </summary>
        public List<ItemNotaFiscal> itens = new List<ItemNotaFiscal>();
    }
}
