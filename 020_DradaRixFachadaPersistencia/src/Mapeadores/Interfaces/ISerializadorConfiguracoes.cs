/*
 * Declares loading a company's configuration by its code and saving an IConfiguracao.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes;

namespace DradaRix.FachadaPersistencia.Mapeadores.Interfaces
{
    public interface ISerializadorConfiguracoes
    {
        IConfiguracao ObtenhaConfiguracao(long codEmpresa);
        void SalveConfiguracoes(IConfiguracao configuracoes);
    }
}
