/*
 * Records that a quantity of one product went into one service order, with get-only descriptive
 * strings about the product.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using System;

namespace JalreDex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IRastreabilidade: ICloneable
    {
        IOrdemServico OrdemServico { get; set; }
        IProduto Produto { get; set; }
        /// <summary>
        /// Being a double, it can hold fractional quantities such as 0.5.
        /// </summary>
        double QuantidadeProduto { get; set; }

        string CodigoProduto { get; }
        string DescricaoProduto { get; }
        string TipoProduto { get; }
        string MarcaProduto { get; }
        string ModeloProduto { get; }
        string CorProduto { get; }
    }
}
