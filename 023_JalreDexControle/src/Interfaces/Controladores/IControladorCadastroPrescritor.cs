/*
 * Controller for the prescriber screen, which exposes a get-only IPrescritor and can search, save,
 * delete and clear.
 */
using JalteTia.Apresentacao.Win.Controles.Agrupadores;
using DradaRix.PrototipoCriador.Uteis;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.Controle.Interfaces.Controladores
{
	public interface IControladorCadastroPrescritor 
	{
		IPrescritor Prescritor { get; }

		/// <summary>
		/// The search takes the prescriber search screen it runs against.
		/// </summary>
		void BuscaPrescritor(IPesquisaPrescritor formPesquisa);
		void SalvarPrescritor();
		void ExcluirPrescritor();
		void LimparTela();
	}
}
