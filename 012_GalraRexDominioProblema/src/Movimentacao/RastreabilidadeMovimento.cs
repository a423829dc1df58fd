/*
 * Links a traceability record to a document, its movement and item, with the document date, the
 * person as text, the movement type and a quantity.
 */
using GalraRex.DominioProblema.Enumeradores;
using System;

namespace GalraRex.DominioProblema.Movimentacao {
    public class RastreabilidadeMovimento {
        public long Codigo { get; set; }
        public long Rastreabilidade { get; set; }
        public DateTime DataDocumento { get; set; }
        public long Documento { get; set; }
        public long Movimento { get; set; }
        public string Pessoa { get; set; }
        public long ItemMovimento { get; set; }
        public ETipoMovimento TipoMovimento { get; set; }
        public decimal Quantidade { get; set; }
    }
}
