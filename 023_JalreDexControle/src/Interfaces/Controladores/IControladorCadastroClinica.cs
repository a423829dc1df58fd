/*
 * Controller for the clinic screen of a prescriber: it searches, adds, removes and updates
 * clinics, and fills the BPO and CIH sides.
 */
using DradaRix.Controle.Interfaces.Controladores;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.Controle.Interfaces.Controladores
{
	public interface IControladorCadastroClinica
	{
		void ExibirTelaInicial();

		/// <summary>
		/// The clinic operations work against the IPrescritor set here.
		/// </summary>
		IPrescritor Prescritor { get; set; }

		void BuscaClinica(IPesquisaClinica formPesquisa);
		void AdicionarClinica();
		void RemoverClinica();
		void AtualizarClinica();
		void AjudanteCaracterizacaoBPOClinica();
		void AjudanteCaracterizacaoCIHClinica();
		void LimparTela();
	}

}
