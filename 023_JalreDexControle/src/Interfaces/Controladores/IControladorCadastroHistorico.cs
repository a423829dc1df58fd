/*
 * Controller for the history screen: it adds, removes and updates entries and validates them
 * through DadosHistoricoOK.
 */
using DradaRix.Controle.Interfaces.Controladores;
using JalreDex.Controle.Interfaces.CIH;

namespace JalreDex.Controle.Interfaces.Controladores
{
	public interface IControladorCadastroHistorico
	{
		void ExibirTelaInicial();
		void AdicionarHistorico();
		void RemoverHistorico();
		void AtualizarHistorico();
		/// <summary>
		/// Returns whether the history data passes validation, so callers can check it before they
		/// save.
		/// </summary>
		bool DadosHistoricoOK();
		void AjudanteCaracterizacaoBPOHistorico();
		void AjudanteCaracterizacaoCIHHistorico();
		void LimparTela();
	}

}
