/*
 * Returns an IFachadaFuncionario from the inherited Crie<T>, passing no arguments and setting
 * nothing afterwards.
 */
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadaFuncionario : CriadorAbstrato
    {
        public static IFachadaFuncionario Crie()
        {
            return Crie<IFachadaFuncionario>();
        }
    }
}
