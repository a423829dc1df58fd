/*
 * Controller for creating and maintaining service orders from a sale. It searches sales and
 * orders, looks up the prescriber, patient and laboratory, and adds or removes products. It saves,
 * deletes, prints or cancels changes. Checks such as MovimentacaoHeNull and DadosTelaOK report
 * state that callers can test before acting.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.Controle.Interfaces.Controladores
{
    public interface IControladorCadastroOrdemServicoPrescricao
    {
		IEmpresa Empresa { get; }

		void CriarOrdemServico();
		void CancelarCriacaoOrdemServico();

        /// <summary>
        /// Takes the order search screen and finds orders through the sale movement.
        /// </summary>
        void ConsultarOrdensServicoFromMovimentacao(IPesquisaOrdemServico formPesquisa);
		void ConsultarMovimentacao(IPesquisaVenda formPesquisa);
		void ExecuteTelaInicial();
		void SalvarOuAtualizar();
		void Excluir();
		void AjudanteCaracterizacaoCIHOrdemServico();
		void LimparControlesManutencaoOS();
		void LimparControlesPesquisaVenda();
		void LimparGridOrdensServico();
		void LimparControlesPrescritor();
		void BuscaPrescritor(IPesquisaPrescritor formPesquisa);
		void BuscaPaciente(IPesquisaPaciente formPesquisa);
		void BuscaLaboratorio(IPesquisaLaboratorio formPesquisa);
		/// <summary>
		/// Prints the current order through the IRelatorioOS report passed in.
		/// </summary>
		void ImprirOrdemServico(IRelatorioOS Relatorio);
		void DisponibilizarProdutosCriacaoOS();
		/// <summary>
		/// These two take a product code and set that product's quantity, one from pending sales
		/// and one from traceability.
		/// </summary>
		void SetQuantidadeProduto_Pendente_Venda(string codigoProduto);
        void SetQuantidadeProduto_Rastreabilidade(string codigoProduto);

		void AdicionarProdutoOrdemServico();
		void RemoverProdutoOrdemServico();

		/// <summary>
		/// Returns true when there is no movement, so callers can stop before creating an order.
		/// </summary>
		bool MovimentacaoHeNull();
		bool DadosTelaOK();
		void CancelarAlteracoesOrdemServicoCorrente();

		/// <summary>
		/// Returns a bool from loading the last prescription, which callers can use to tell whether
		/// one was found.
		/// </summary>
		bool ObtenhaUltimaPrescricao();
    }
}
