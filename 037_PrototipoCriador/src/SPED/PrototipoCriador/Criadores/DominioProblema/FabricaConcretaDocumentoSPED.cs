/*
 * Document factory that builds each requested T by reflection.
 */
using System;
using BRIREVAN.Enumeradores;
using BRIREVAN.Fabricas;

namespace SPED.PrototipoCriador.Criadores.DominioProblema
{
    public class FabricaConcretaDocumentoSPED : FabricaAbstrataDocumento
    {
        public override T Crie<T>()
        {
            // Activator.CreateInstance needs a concrete T with a public parameterless constructor;
            // an interface or abstract T throws instead of returning.
            return (T)Activator.CreateInstance(typeof(T));
        }
    }
}
