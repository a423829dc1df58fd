namespace ExportadorDeDados.DominioProblema.NeoGrid.Entidades
{
    /// <summary>
    /// One item of an exported invoice; Bonificacao is "S" when the document type is a bonus.
    /// </summary>
    public class ItemNotaFiscal
    {
        public string CodigoItem { get; set; }
        public double QuantidadeVendida { get; set; }
        public double PrecoUnitario { get; set; }
        public string Bonificacao { get; set; }
        public double ValorTotalBruto { get; set; }
        public double ValorTotalLiquido { get; set; }
        public double ValorIPI { get; set; }
        public double ValorPISConfins { get; set; }
        public double ValorSubstituicao { get; set; }
        public double ValorIMCS { get; set; }
        public double ValorDescontos { get; set; }
    }
}
