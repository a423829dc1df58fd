/*
 * Provides two factories, one for IFachadaLogistica and one for IFachadaParametroLegado, each a
 * direct call to the inherited generic Crie with its interface type; they share no state.
 */
using GalraRex.PrototipoCriador.Interfaces.Fachada.Logistica;
using JalteTia.Utilitarios.Criadores;
using GalraRex.PrototipoCriador.Interfaces.Fachada;

namespace GalraRex.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadasLogistica : CriadorAbstrato
    {
        public static IFachadaLogistica CrieFachadaLogistica()
        {
            return Crie<IFachadaLogistica>();
        }

        public static IFachadaParametroLegado CrieFachadaParametroLegado()
        {
            return Crie<IFachadaParametroLegado>();
        }
    }
}
