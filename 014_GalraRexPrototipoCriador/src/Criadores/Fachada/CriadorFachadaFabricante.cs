/*
 * Its parameterless Crie returns an IFachadaFabricante via the inherited generic Crie<T>, a
 * distinct overload by type-parameter count.
 */
using GalraRex.PrototipoCriador.Interfaces.Fachada.Papel;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadaFabricante : CriadorAbstrato
    {
        public static IFachadaFabricante Crie()
		{
            return Crie<IFachadaFabricante>();
        }
    }
}
