/*
 * Returns an IFuncionario from the inherited Crie<T>; CriadorFrete uses it to fill a freight's
 * Motorista.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.DominioProblema
{
    public class CriadorFuncionario : CriadorAbstrato
    {
        public static IFuncionario Crie()
        {
            return Crie<IFuncionario>();
        }
    }
}
