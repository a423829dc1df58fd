/*
 * Flat row for one product movement: code, description, quantity, issue date, document number and
 * status as text.
 */
using System;

namespace GalraRex.DominioProblema.DTO {
    public class DTOMovimentacaoProduto {
        public string Codigo { get; set; }
        public string Descricao { get; set; }
        public double Quantidade { get; set; }
        public DateTime DataEmissao { get; set; }
        public long Numero { get; set; }
        public string Status { get; set; }
    }
}
