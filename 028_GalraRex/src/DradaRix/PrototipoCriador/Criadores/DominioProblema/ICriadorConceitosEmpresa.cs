/*
 * Factory contract whose single method produces an IEmpresa.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace DradaRix.PrototipoCriador.Criadores.DominioProblema
{
    public interface ICriadorConceitosEmpresa
    {
        IEmpresa CrieEmpresaInterop();
    }
}
