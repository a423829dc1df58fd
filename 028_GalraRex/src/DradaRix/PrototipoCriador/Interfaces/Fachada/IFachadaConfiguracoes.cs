/*
 * Remote facade pairing a read of one IConfiguracao by company code with a save that takes the
 * whole object back and returns nothing.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes;
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;

namespace DradaRix.PrototipoCriador.Interfaces.Fachada
{
    [ObjetoRemoto]
    public interface IFachadaConfiguracoes : IObjetoRemoto
    {
        IConfiguracao ObtenhaConfiguracao(long codEmpresa);
        void SalveConfiguracoes(IConfiguracao configuracao);
    }
}
