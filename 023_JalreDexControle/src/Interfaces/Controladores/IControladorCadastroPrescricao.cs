/*
 * Controller for the prescription screen: it shows the controls for the prescription and lens
 * type, derives or updates PERTO values per side, and returns inconsistencies.
 */
using System.Collections;
using System.Collections.Generic;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.Controle.Interfaces.Controladores
{
	public interface IControladorCadastroPrescricao
	{
		IPrescricao Prescricao { get; set; }

		void ExibaTelaInicial();
		void ExibirControlesPorTipoPrescricao();
        void ExibirControlesPorTipoLenteOculos();
		/// <summary>
		/// Esfera is calculated per side, while cylinder and axis are only updated for PERTO.
		/// </summary>
		void CalculeValorEsferaOD();
		void CalculeValorEsferaOE();
		void AtualizeValorPertoODCilindro();
		void AtualizeValorPertoOECilindro();
		void AtualizeValorPertoODEixo();
		void AtualizeValorPertoOEEixo();

		void LimparTela();

		/// <summary>
		/// Returns the inconsistencies as a list of strings for the caller to show.
		/// </summary>
		IList<string> GetInconsistencias();
	}
}
