/*
 * Holds one supplier or product sub-target inside a target item, with its reference code, name,
 * value and a Removido flag.
 */
namespace GalraRex.DominioProblema.Cadastros.MetasVendas
{
    public class MetaVendasFornecedorProduto
    {
        public long Codigo { get; set; }
        public long CodigoItem { get; set; }
        public string CodigoReferencia { get; set; }
        public string NomeReferencia { get; set; }
        public double Valor { get; set; }
        public bool Removido { get; set; }
    }
}
