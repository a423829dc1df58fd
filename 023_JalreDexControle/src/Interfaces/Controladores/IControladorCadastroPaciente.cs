/*
 * Controller for the patient screen: it searches, saves, deletes and clears. It fills dynamic
 * category containers with attribute lists.
 */
using DradaRix.Controle.Interfaces.CIH;
using DradaRix.Controle.Interfaces.Controladores;
using JalteTia.Apresentacao.Win.Controles.Agrupadores;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using System.Collections.Generic;

namespace JalreDex.Controle.Interfaces.Controladores
{
	public interface IControladorCadastroPaciente
	{
		void BuscaPaciente(IPesquisaPaciente formPesquisa);
		void SalvarPaciente();
		void ExcluirPaciente();
		/// <summary>
		/// Chooses the display strategy that the screen then uses.
		/// </summary>
		void DefineEstrategiaApresentacao();
		/// <summary>
		/// Fills the given ContainerDinamico with the IAtributo list passed in.
		/// </summary>
		void PopulaCategoria(ContainerDinamico controle, List<IAtributo> lista);

		/// <summary>
		/// Get-only, so the screen reads the patient but cannot replace it.
		/// </summary>
		IPaciente Paciente { get; }

		void LimparTela();
	}
}
