using System.Collections.Generic;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Estoque;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Estoque;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Estoque;
using JalteTia.Distribuicao;
using JalteTia.DominioProblema;
using GalraRex.DominioProblema.Estoque;
using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.FachadaPersistencia.Mapeadores.Logistica;
using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.FachadaPersistencia.Mapeadores.Movimentacao;

namespace GalraRex.FachadaPersistencia.Fachadas.Estoque
{
    /// <summary>
    /// Remote facade for stock and stock location balances. The location methods create their
    /// mapper directly instead of using the factory.
    /// </summary>
    public class FachadaEstoque : ObjetoRemotoAbstrato, IFachadaEstoque
    {
        public void AtualizaEstoqueProcessado(IBalancoEstoque balanco)
        {
            MapeadorEstoque().AtualizaEstoqueProcessado(balanco);
        }

        private static IMapeadorEstoque MapeadorEstoque()
        {
            return CriadorMapeadorEstoque.CrieMapeadorEstoque();
        }

        public Retorno AtualizarQuantidadeEstoque(ECampoEstoque eCampo, decimal quantidade, string expressao, string codigoProduto, bool baixaNegativo = true, string Tela = "Tela não informada",string numeroMovimento="Seq. não informada")
        {
            // baixaNegativo defaults to true. Tela and numeroMovimento default to placeholder
            // text, so log rows from callers that omit them can't be told apart by screen or
            // sequence.
            return MapeadorEstoque().AtualizarQuantidadeEstoque(eCampo, quantidade, expressao, codigoProduto, baixaNegativo, Tela, numeroMovimento);
        }

        public Retorno InsereConsertaEstoqueKit(string CodigoProduto, decimal QuantidadeLancar, decimal QuantidadeEstoque, string Operacao, string Motivo)
        {
            return MapeadorEstoque().InsereConsertaEstoqueKit(CodigoProduto, QuantidadeLancar, QuantidadeEstoque, Operacao, Motivo);
        }

        /// <summary>
        /// Este método insere um consumo e uma entrada para efetuar acertos de endereço de estoque.
        /// </summary>
        /// <param name="endereco">Objeto com o endereco preenchido no mapeador.</param>
        /// <returns>Retorno com a mensagem.</returns>
        public Retorno InserirAcertoEnderecoEstoque (IEnderecoEstoqueMovimentacao endereco)
        {
            // According to its summary, one location adjustment is written as a consumption plus
            // an entry, not as a single row.
            return new MapeadorMovimentoEnderecoEstoque().InserirAcertoEndereco(endereco);
        }

        /// <summary>
        /// Obtém o saldo dos endereços de estoque de um produto.
        /// </summary>
        /// <param name="CodigoProduto">Código do produto a ser consultado.</param>
        /// <returns>Lista de endereços com saldo do produto.</returns>
        public List<IEnderecoEstoqueMovimentacao> ObterSaldoEnderecosProduto(string CodigoProduto)
        {
            return new MapeadorMovimentoEnderecoEstoque().ObterSaldoEnderecosProduto(CodigoProduto);
        }

        /// <summary>
        /// Obtém o saldo de um endereço de estoque de um produto.
        /// </summary>
        /// <param name="CodigoProduto">Código do produto a ser consultado.</param>
        /// <param name="EnderecoEstoque">Código do endereço de estoque a ser consultado.</param>
        /// <returns>IEnderecoEstoqueMovimentacao com saldo do produto no endereço de estoque.</returns>
        public IEnderecoEstoqueMovimentacao ObterSaldoEnderecoPorProduto(string CodigoProduto, long EnderecoEstoque)
        {
            return new MapeadorMovimentoEnderecoEstoque().ObterSaldoEnderecoPorProduto(CodigoProduto, EnderecoEstoque);
        }

        /// <summary>
        /// Same lookup as FachadaBalanco.ObterEnderecoEstoque.
        /// </summary>
        public IEnderecoEstoque ObterEnderecoEstoque(long Codigo)
        {
            return new MapeadorEnderecoEstoque().ObterEnderecoEstoque(Codigo);
        }
    }
}
