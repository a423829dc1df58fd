namespace ExportadorDeDados.DominioProblema.NeoGrid.Cadastros
{
    /// <summary>
    /// A product line of the export; Status is "01" (active) or "02" (inactive).
    /// </summary>
    public class Produto
    {
        public string CNPJIndustria { get; set; }
        public string CodigoItem { get; set; }
        public string CodigoProduto { get; set; }
        public string TipoItem { get; set; }
        public double QuantidadeEmbalagem { get; set; }
        public double PrecoTabela { get; set; }
        public string DescricaoItem { get; set; }
        public string Status { get; set; }
    }
}
