using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using System.Collections.Generic;

namespace GalraRex.DominioProblema.Logistica
{
    /// <summary>
    /// Kit product launched at the point of sale; only Itens is initialised, so Rastreabilidades
    /// and Enderecos start null.
    /// </summary>
    public class ProdutoKit : IProdutoKit
    {
        public ProdutoKit()
        {
            Itens = new List<IProdutoKitItem>();
        }

        /// <summary>
        /// Código do produto no PDV
        /// </summary>
        public string CodigoProduto { get; set; }

        /// <summary>
        /// Descrição do produto
        /// </summary>
        public string DescricaoProduto { get; set; }

        /// <summary>
        /// Unidade do produto
        /// </summary>
        public string UnidadeProduto { get; set; }

        /// <summary>
        /// Produto fracionado
        /// </summary>
        public bool Fracionado { get; set; }

        /// <summary>
        /// Quantidade em estoque do produto escolhido.
        /// </summary>
        public decimal QuantidadeEstoque { get; set; }

        /// <summary>
        /// Quantidade que será lançada no PDV.
        /// </summary>
        public decimal QuantidadeLancar { get; set; }

        /// <summary>
        ///  Tipo de operação onde pode ter os seguintes enumeradores:
        ///  E - Entrada (Adiciona a quantidade ao estoque)
        /// S - Saída (Remove a quantidade do estoque)
        /// N - Nenhuma delas
        /// </summary>
        public string Operacao { get; set; }

        /// <summary>
        /// Itens do kit de produto.
        /// </summary>
        public List<IProdutoKitItem> Itens { get; set; }

        /// <summary>
        /// Controla Rastreabilidade do produto selecionado
        /// </summary>
        public bool ControlaRastreabilidade { get; set; }

        /// <summary>
        /// Lista de rastreabilidades do produto
        /// </summary>
        public List<IRastreabilidade> Rastreabilidades { get; set; }

        /// <summary>
        /// Lista de Endereços onde o produto pode ser movimentado no estoque
        /// </summary>
        public List<IEnderecoEstoqueMovimentacao> Enderecos { get; set; }

    }
}
