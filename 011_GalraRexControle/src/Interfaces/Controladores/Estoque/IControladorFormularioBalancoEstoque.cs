/*
 * Declares the stock balance form controller on top of the shared presentation contracts. It
 * covers balance lookup and combo loading, item search, sub-grids of counts and barcodes for one
 * IItemBalanco, a count lifecycle of start, close, reopen and delete, deleting and closing the
 * balance, and importing counts from a collector.
 */
using GalraRex.Controle.Interfaces.CIH.Autenticacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Pesquisa.Interfaces;
using System.Collections.Generic;

namespace GalraRex.Controle.Interfaces.Controladores.Estoque
{
    public interface IControladorFormularioBalancoEstoque : IControladorAbstratoApresentacao,
        IOperacoesTela,
        IOperacoesBasicas
    {
        IList<IBalancoEstoque> RetornaBalanco();
        void RecuperaBalancoCombo();
        void PesquisaItens();
        void DadosParaPesquisa();
        void SelecionarProdutoPeloCampoReferencia(long codigo);
        void CarregaSubGridSelecionado(IItemBalanco itemBalanco);
        void LimpaTela();
        void Excluir();
        void FecharBalanco();
        /// <summary>
        /// Only the start call takes a code; ExcluirContagem, FecharContagem and ReabrirContagem
        /// take no argument identifying the count.
        /// </summary>
        void IniciaNovaContagem(long codigo);
        void ExcluirContagem();
        void FecharContagem();
        void ReabrirContagem();
        void MarcaItemAlterado();
        /// <summary>
        /// Returns the permission result as a bool for the given ITelaSenha screen.
        /// </summary>
        bool ObterPermissao(ITelaSenha telaSenha);
        IList<IContagemBalanco> RetornaContagemImportacao();
        /// <summary>
        /// The optional tipoCodigoBarras defaults to true, so calling it with no argument is the
        /// same as passing true.
        /// </summary>
        void AtualizaImportacaoColetor(bool tipoCodigoBarras = true);
        void CarregaSubGridCodBarras(IItemBalanco itemBalanco);
        void PreencheSourceCodigoBarras();
        IList<IContagemBalanco> ContagensBalancoSelecionado();
    }
}
