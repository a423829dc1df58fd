/*
 * Factory contract with one method that returns an IServicoPreparacaoContextoInicial.
 */
using DradaRix.PrototipoCriador.Interfaces.Fachada;

namespace DradaRix.PrototipoCriador.Criadores.Fachada
{
    public interface ICriadorServicosInterop
    {
        IServicoPreparacaoContextoInicial CrieServicoPreparacaoContextoInicial();
    }
}
