namespace GalraRex.DominioProblema.Relatorios.EnderecoEstoque
{
    using System.Collections.Generic;

    /// <summary>
    /// One product and unit of the sales-by-stock-location report, with its totals and its
    /// breakdown by location.
    /// </summary>
    public class VendasPorEnderecoEstoque
    {
        public string CodigoProduto { get; set; }
        public string DescricaoProduto { get; set; }
        public string Unidade { get; set; }
        public double Quantidade { get; set; }
        public double ValorUnitario { get; set; }
        public double Desconto { get; set; }
        public double ValorTotal { get; set; }
        public List<VendasPorEnderecoEstoqueItem> Itens { get; set; }
    }

    /// <summary>
    /// The totals of one product and unit at one stock location.
    /// </summary>
    public class VendasPorEnderecoEstoqueItem
    {
        public long CodigoEndereco { get; set; }
        public string DescricaoEndereco { get; set; }
        public double Quantidade { get; set; }
        public double ValorUnitario { get; set; }
        public double Desconto { get; set; }
        public double ValorTotal { get; set; }
    }
}
