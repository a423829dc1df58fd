namespace GalraRex.DominioProblema.Relatorios.EnderecoEstoque {
    using JalteTia.DominioProblema.Relatorio;
    using System.Collections.Generic;

    /// <summary>
    /// Representa os dados do relatório de Vendas por Endereço de Estoque
    /// </summary>
    public class ImpressaoVendasPorEnderecoEstoque : IImpressaoVendasPorEnderecoEstoque {
        /// <summary>
        /// Dados cadastrais da empresa a serem exibidos no relatório
        /// </summary>
        public RelatorioPadrao RelatorioPadrao { get; set; }

        /// <summary>
        /// Dados filtrados que foram utilizados para pesquisar as notas que tiveram 
        /// endereço de estoque.
        /// </summary>
        public string DataInicial { get; set; }
        public string DataFinal { get; set; }
        public string CodigoCliente { get; set; }
        public string CodigoProduto { get; set; }
        public string CodigoEnderecoEstoque { get; set; }

        /// <summary>
        /// Lançamentos de endereços de estoque nas notas de venda.
        /// </summary>
        public List<VendasPorEnderecoEstoque> Vendas { get; set; }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public ImpressaoVendasPorEnderecoEstoque() {
            // The list and the company header are created up front, so the report can be filled
            // straight away.
            RelatorioPadrao = new RelatorioPadrao();
            Vendas = new List<VendasPorEnderecoEstoque>();
            CodigoCliente = "";
            CodigoProduto = "";
            CodigoEnderecoEstoque = "";
        }
    }
}
