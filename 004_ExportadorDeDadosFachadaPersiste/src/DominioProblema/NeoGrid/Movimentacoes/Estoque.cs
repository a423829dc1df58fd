using System;

namespace ExportadorDeDados.DominioProblema.NeoGrid.Movimentacoes
{
    /// <summary>
    /// The stock of one item at the end of one day (or now, for today).
    /// </summary>
    public class Estoque
    {
        public string CodigoItem { get; set; }
        public double QuantidadeEstoque { get; set; }
        public double QuantidadeTransito { get; set; }
        public DateTime DataHoraEstoque { get; set; }
    }
}
