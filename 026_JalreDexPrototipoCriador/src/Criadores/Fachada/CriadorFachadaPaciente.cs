/*
 * Single static shortcut that returns the patient façade obtained from the inherited generic Crie.
 */
using JalteTia.Utilitarios.Criadores;
using JalreDex.PrototipoCriador.Interfaces.Fachada;

namespace JalreDex.PrototipoCriador.Criadores.Fachada
{
	public class CriadorFachadaPaciente : CriadorAbstrato
	{
		public static IFachadaPaciente CrieFachadaPaciente()
		{
			return Crie<IFachadaPaciente>();
		}
	}
}
