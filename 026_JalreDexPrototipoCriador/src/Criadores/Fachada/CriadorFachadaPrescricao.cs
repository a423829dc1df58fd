/*
 * Single static shortcut that returns the prescription façade from the inherited generic Crie.
 */
using JalteTia.Utilitarios.Criadores;
using JalreDex.PrototipoCriador.Interfaces.Fachada;

namespace JalreDex.PrototipoCriador.Criadores.Fachada
{
	public class CriadorFachadaPrescricao : CriadorAbstrato
	{
		public static IFachadaPrescricao CrieFachadaPrescricao()
		{
			return Crie<IFachadaPrescricao>();
		}
	}
}
