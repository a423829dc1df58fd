/*
 * Header of a goods purchase with invoice number, series, model, entry and issue dates, supplier
 * code and name, total value and items.
 */
using System;
using System.Collections.Generic;

namespace GalraRex.DominioProblema.Movimentacao {
    public class CompraMercadoria {
        public long Codigo { get; set; }
        public long NumeroNf { get; set; }
        public string Serie { get; set; }
        public string Modelo { get; set; }
        public DateTime DtEntrada { get; set; }
        public DateTime DtEmissao { get; set; }
        public long CodigoFornecedor { get; set; }
        public string NomeFornecedor { get; set; }
        public double ValorNota { get; set; }
        /// <summary>
        /// No constructor fills it, so Itens stays null until assigned.
        /// </summary>
        public List<ItemCompraMercadoria> Itens { get; set; }
    }
}
