/*
 * Records the outcome of processing one product within a count: an error code and description, a
 * status flag, and any stock movements produced. Movimentacoes has no initializer and stays null
 * until assigned.
 */
using GalraRex.DominioProblema.DTO;
using System.Collections.Generic;

namespace GalraRex.DominioProblema.Estoque
{
    public class BalancoLog
    {
        public long Codigo { get; set; }
        public long Balanco { get; set; }
        public string Identificador { get; set; }
        public int CodigoErro { get; set; }
        public string Descricao { get; set; }
        public bool Status { get; set; }

        public string CodigoProduto { get; set; }
        public List<DTOMovimentacaoProduto> Movimentacoes { get; set; }
    }
}
