/*
 * Single static shortcut that returns the prescriber façade from the inherited generic Crie.
 */
using JalteTia.Utilitarios.Criadores;
using JalreDex.PrototipoCriador.Interfaces.Fachada;

namespace JalreDex.PrototipoCriador.Criadores.Fachada
{
	public class CriadorFachadaPrescritor : CriadorAbstrato
	{
		public static IFachadaPrescritor CrieFachadaPrescritor()
		{
			return Crie<IFachadaPrescritor>();
		}
	}
}
