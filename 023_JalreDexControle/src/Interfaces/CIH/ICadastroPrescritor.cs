/*
 * Describes the prescriber entry screen: search code, specialty, establishment and Orgao fields,
 * plus an embedded person screen and the IPessoa it edits.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using System.Windows.Forms;
using System.Collections.Generic;
using DradaRix.Controle.Interfaces.CIH;
using JalteTia.Apresentacao.Interfaces;

namespace JalreDex.Controle.Interfaces.CIH
{
	public interface ICadastroPrescritor : ITela
	{
		/// <summary>
		/// Define ou obtém o código da PESQUISA do Prescritor.
		/// </summary>
		string CodigoPesquisaPrescritor { get; set; }

		string Especialidade { get; set; }

		string Estabelecimento { get; set; }

		string Orgao { get; set; }

		/// <summary>
		/// TelaPessoa is get-only, while Pessoa can be replaced, so callers swap the data and not
		/// the nested screen.
		/// </summary>
		ICadastroPessoa TelaPessoa { get; }
		IPessoa Pessoa { get; set; }

		/// <summary>
		/// Takes the prescriber and person inconsistencies as two separate lists, so each can be
		/// shown against its own part of the screen.
		/// </summary>
		void ExibaInconsistencias(IList<string> inconsistenciasPrescritor, IList<string> inconsistenciasPessoa);
	}
}
