/*
 * Single-value enumerator for control-panel record types. Its only member, with int Id 1, marks
 * the configuration for generating optical dispensing records.
 */
using JalteTia.Enumeradores;

namespace JalreDex.PrototipoCriador.Uteis.Enumeradores
{
	public class ETipoRegistroPainelControle : EnumeradorAbstrato<ETipoRegistroPainelControle>
	{
		protected ETipoRegistroPainelControle(object Id, string Descricao) : base(Id, Descricao) { }

		protected ETipoRegistroPainelControle(object Id) : base(Id) { }

		public static ETipoRegistroPainelControle ConfiguracaoAviamentoOtico
		{
			get { return new ETipoRegistroPainelControle(Id: 1, Descricao: "Configuração geração de registro de aviamento ótico."); }
		}
	}
}
