using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using System.Collections.Generic;

namespace GalraRex.DominioProblema.Logistica
{
    /// <summary>
    /// Component of a kit, with its quantity per kit and stock data; the lists start null.
    /// </summary>
    public class ProdutoKitItem : IProdutoKitItem
    {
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
        /// Quantidade do produto que tem o vínculo do Kit, ex.:
        /// Área de produto kit (3 Metros X 4 Metros)
        /// O campo teria o valor 12 (3 X 4)
        /// </summary>
        public decimal Quantidade { get; set; }

        /// <summary>
        /// Indica se o produto é fracionado
        /// </summary>
        public bool Fracionado { get; set; }

        /// <summary>
        /// Localização do produto no estoque
        /// </summary>
        public string Localizacao { get; set; }

        /// <summary>
        /// Quantidade em estoque do produto escolhido.
        /// </summary>
        public decimal QuantidadeEstoque { get; set; }

        /// <summary>
        /// Quantidade que será lançada no PDV.
        /// </summary>
        public decimal QuantidadeTotal { get; set; }

        /// <summary>
        ///  Tipo de operação onde pode ter os seguintes enumeradores:
        ///  E - Entrada (Adiciona a quantidade ao estoque)
        /// S - Saída (Remove a quantidade do estoque)
        /// N - Nenhuma delas
        /// </summary>
        public string Operacao { get; set; }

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
