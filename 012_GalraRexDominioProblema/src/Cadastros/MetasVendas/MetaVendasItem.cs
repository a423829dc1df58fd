/*
 * Holds one salesperson's target within a MetaVendas, linked by CodigoMetaVendas, with its value,
 * type, a Removido flag and supplier or product sub-targets.
 */
using GalraRex.DominioProblema.Papel;
using System.Collections.Generic;

namespace GalraRex.DominioProblema.Cadastros.MetasVendas
{
    public class MetaVendasItem
    {
        public long Codigo { get; set; }
        public long CodigoMetaVendas { get; set; }
        public Funcionario Vendedor { get; set; }
        public double Valor { get; set; }
        public ETipoMeta Tipo { get; set; }
        public List<MetaVendasFornecedorProduto> MetasFornecedorProduto { get; set; }
        public bool Removido { get; set; }

        public MetaVendasItem()
        {
            // Both the salesperson and the sub-target list are created here, so neither starts
            // null.
            Vendedor = new Funcionario();
            MetasFornecedorProduto = new List<MetaVendasFornecedorProduto>();
        }
    }
}
