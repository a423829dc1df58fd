/*
 * Exposes one static factory for the autocomplete facade, handing the interface type to
 * CriadorAbstrato's inherited generic Crie.
 */
using JalteTia.Utilitarios.Criadores;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Controles;

namespace GalraRex.PrototipoCriador.Criadores.Fachada.Controles
{
    public class CriadorFachadaAutoComplete : CriadorAbstrato
    {
        public static IFachadaAutoComplete CrieFachadaAutoComplete()
        {
            return Crie<IFachadaAutoComplete>();
        }
    }
}
