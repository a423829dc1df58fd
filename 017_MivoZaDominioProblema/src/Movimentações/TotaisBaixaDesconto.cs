/*
 * Holds a slip count with summed interest and fines, discounts, fees and a grand total.
 */
namespace MivoZa.DominioProblema.Movimentações
{
    public class TotaisBaixaDesconto
    {
        public long QuantidadeBoletos { get; set; }
        public double TotalJurosMulta { get; set; }
        public double TotalDescontos { get; set; }
        public double TotalTaxas { get; set; }
        public double TotalGeral { get; set; }
    }
}
