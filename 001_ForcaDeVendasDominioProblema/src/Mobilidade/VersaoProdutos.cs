/*
 * Pairs a company code with a product version string.
 */
using System;

namespace ForcaDeVendas.DominioProblema.Mobilidade
{
    [Serializable]
    public class VersaoProdutos
    {
        public Int64 CodigoEmpresa { get; set; }
        public String VersaoProduto { get; set; }
    }
}
