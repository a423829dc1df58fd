/*
 * Returns an IFornecedor from the inherited generic Crie<T>; its own parameterless Crie overload
 * differs from it only by arity.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.DominioProblema
{
    public class CriadorFornecedor : CriadorAbstrato
    {
        public static IFornecedor Crie()
        {
            return Crie<IFornecedor>();
        }
    }
}
