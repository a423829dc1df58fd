/*
 * Returns an IFachadaProduto from the inherited Crie<T>, passing no arguments and setting nothing
 * afterwards.
 */
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadaProduto : CriadorAbstrato
    {
        public static IFachadaProduto CrieFachadaProduto()
        {
            return Crie<IFachadaProduto>();
        }
    }
}
