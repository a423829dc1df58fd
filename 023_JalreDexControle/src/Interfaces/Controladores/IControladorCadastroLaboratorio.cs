/*
 * Controller for the laboratory screen: it searches, saves, deletes and clears, and looks up the
 * responsible person.
 */
using DradaRix.Controle.Interfaces.CIH;
using DradaRix.Controle.Interfaces.Controladores;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.Controle.Interfaces.Controladores
{
	public interface IControladorCadastroLaboratorio 
	{
		void BuscaLaboratorio(IPesquisaLaboratorio formPesquisa);
		void SalvarLaboratorio();
		void ExcluirLaboratorio();
		void LimparTela();
		/// <summary>
		/// Takes an IPesquisaPessoa from the DradaRix namespace, not one of the screens here.
		/// </summary>
		void BuscaResponsavel(IPesquisaPessoa formPesquisa);
		ILaboratorio Laboratorio { get; set; }
		
	}
}
