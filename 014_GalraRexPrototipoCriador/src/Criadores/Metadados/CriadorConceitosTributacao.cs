/*
 * Static factories with no parameters for taxation concepts: rates, taxation properties, billing
 * forms and their grades, and service withholdings. Each method only requests its interface from
 * the inherited Crie, which chooses the concrete type, and the class keeps no state.
 */
using JalteTia.Utilitarios.Criadores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;

namespace GalraRex.PrototipoCriador.Criadores.Metadados {
	public class CriadorConceitosTributacao : CriadorAbstrato {
		#region Tributacao
		public static IAliquota CrieAliquota() {
			return Crie<IAliquota>();
		}
		public static IPropriedadeTributacao CriePropriedadeTributacao() {
			return Crie<IPropriedadeTributacao>();
		}
		public static IFormaFaturamento CrieFormaFaturamento() {
			return Crie<IFormaFaturamento>();
		}
		public static ICadastroTributacao CrieCadastroTributacao() {
			return Crie<ICadastroTributacao>();
		}
		public static IFormaFaturamentoGrade CrieFormaFaturamentoGrade() {
			return Crie<IFormaFaturamentoGrade>();
		}
		public static IRetencaoServico CrieRetencaoServico() {
			return Crie<IRetencaoServico>();
		}
		/// <summary>
		/// The withholding and its items are created separately, and no link between them is made
		/// here.
		/// </summary>
		public static IItemRetencaoServico CrieItemRetencaoServico() {
			return Crie<IItemRetencaoServico>();
		}
		#endregion Tributacao
	}
}
