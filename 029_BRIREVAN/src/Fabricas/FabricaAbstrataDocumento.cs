/*
 * Abstract factory whose subclasses create a document of the requested type T.
 */
using BRIREVAN.Interfaces;
using BRIREVAN.InterfacesNegocio;

namespace BRIREVAN.Fabricas
{
    public abstract class FabricaAbstrataDocumento
    {
        public abstract T Crie<T>() where T: IDocumento;
    }

}
