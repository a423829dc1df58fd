/*
 * Returns a new autocomplete controller with no table, fields or limits set; callers must
 * configure these before searching.
 */
using GalraRex.Controle.Controladores.Controles;
using GalraRex.Controle.Interfaces.Controladores.Controles;

namespace GalraRex.Controle.Criadores.Controles
{
    public class CriadorControladorAutoComplete
    
    {

        public static IControladorAutoComplete CrieControladorAutoComplete()
        {
            return new ControladorAutoComplete();
        }
    }
}
