/*
 * Returns an IFachadaBemImobilizado by passing that interface type to CriadorAbstrato's inherited
 * generic Crie, so callers see only the interface.
 */
using JalteTia.Utilitarios.Criadores;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Controles;

namespace GalraRex.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadaBemImobilizado : CriadorAbstrato
    {
        public static IFachadaBemImobilizado CrieFachadaBemImobilizado()
        {
            return Crie<IFachadaBemImobilizado>();
        }
    }
}
