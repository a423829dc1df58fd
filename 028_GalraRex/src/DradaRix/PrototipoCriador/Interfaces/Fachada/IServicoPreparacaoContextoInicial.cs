/*
 * Remote facade with a single no-argument call that sets up the application context and returns
 * nothing.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;

namespace DradaRix.PrototipoCriador.Interfaces.Fachada
{
    [ObjetoRemoto]
    public interface IServicoPreparacaoContextoInicial : IObjetoRemoto
    {
        void InicieContextoAplicacao();
    }
}
