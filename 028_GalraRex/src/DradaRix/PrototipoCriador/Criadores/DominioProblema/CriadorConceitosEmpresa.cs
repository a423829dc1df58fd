/*
 * Creates IEmpresa objects through the inherited Crie<T> in two ways: an instance method behind
 * ICriadorConceitosEmpresa for callers that hold that interface, and a static method for direct
 * calls, with both making the same call.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Utilitarios.Criadores;

namespace DradaRix.PrototipoCriador.Criadores.DominioProblema
{
    public interface ICriadorConceitosEmpresa
    {
        IEmpresa CrieEmpresaInterop();
    }

    public class CriadorConceitosEmpresa : CriadorAbstrato, ICriadorConceitosEmpresa
    {
        public IEmpresa CrieEmpresaInterop()
        {
            return Crie<IEmpresa>();
        }

        public static IEmpresa CrieEmpresa()
        {
            return Crie<IEmpresa>();
        }
    }
}
