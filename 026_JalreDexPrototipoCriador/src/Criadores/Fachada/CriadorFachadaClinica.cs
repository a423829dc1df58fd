/*
 * Single static shortcut that returns the clinic façade from the inherited generic Crie.
 */
using JalteTia.Utilitarios.Criadores;
using JalreDex.PrototipoCriador.Interfaces.Fachada;

namespace JalreDex.PrototipoCriador.Criadores.Fachada
{
	public class CriadorFachadaClinica : CriadorAbstrato
	{
		public static IFachadaClinica CrieFachadaClinica()
		{
			return Crie<IFachadaClinica>();
		}
	}
}
