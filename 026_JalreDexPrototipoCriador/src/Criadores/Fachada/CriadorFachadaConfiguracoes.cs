/*
 * Single static shortcut that asks the inherited generic Crie for the control-panel façade
 * interface.
 */
using JalteTia.Utilitarios.Criadores;
using JalreDex.PrototipoCriador.Interfaces.Fachada;

namespace JalreDex.PrototipoCriador.Criadores.Fachada
{
	public class CriadorFachadaConfiguracoes : CriadorAbstrato
	{
		public static IFachadaPainelControle CrieFachadaPainelControle()
		{
			return Crie<IFachadaPainelControle>();
		}
	}
}
