/*
 * A flat record that puts a product, its barcode and stock total, one tracked lot and one stock
 * address with their quantities into a single row. It has no constructor, logic or collections.
 */
namespace GalraRex.DominioProblema.Estoque
{
    public class BalancoDadosContagem
    {
        public string CodigoProduto { get; set; }
        public string DescricaoProduto { get; set; }
        public string UnidadeProduto { get; set; }
        public string CodigoBarras { get; set; }
        public double Estoque { get; set; }
        public long CodigoRastreabilidade { get; set; }
        public string Rastreabilidade { get; set; }
        public string DescricaoRastreabilidade { get; set; }
        public double QuantidadeRastreabilidade { get; set; }
        public long CodigoEndereco { get; set; }
        public string DescricaoEndereco { get; set; }
        public double EstoqueEndereco { get; set; }
        public bool ControlaRastreabilidade { get; set; }
    }
}
