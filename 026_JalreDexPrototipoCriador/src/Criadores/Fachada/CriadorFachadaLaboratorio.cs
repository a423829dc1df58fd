/*
 * Single static shortcut that asks the inherited generic Crie for the laboratory façade interface.
 */
using JalteTia.Utilitarios.Criadores;
using JalreDex.PrototipoCriador.Interfaces.Fachada;

namespace JalreDex.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadaLaboratorio : CriadorAbstrato
	{
		public static IFachadaLaboratorio CrieFachadaLaboratorio()
		{
			return Crie<IFachadaLaboratorio>();
		}
	}
}
