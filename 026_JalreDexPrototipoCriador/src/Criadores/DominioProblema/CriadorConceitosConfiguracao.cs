/*
 * Static shortcuts for the control-panel record types; each one calls the inherited generic Crie
 * with its interface and returns the result unchanged.
 */
using JalteTia.Utilitarios.Criadores;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.PrototipoCriador.Criadores.DominioProblema
{
	public class CriadorConceitosConfiguracao : CriadorAbstrato
	{
		public static IRegistroPainelControle CrieRegistroPainelControle()
		{
			return Crie<IRegistroPainelControle>();
		}

		public static IItemRegistroPainelControle CrieItemRegistroPainelControle()
		{
			return Crie<IItemRegistroPainelControle>();
		}
	}
}
