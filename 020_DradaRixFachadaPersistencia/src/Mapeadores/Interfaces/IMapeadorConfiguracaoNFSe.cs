/*
 * Declares retrieval of a company's NFSe configuration by the company's numeric code.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes;

namespace DradaRix.FachadaPersistencia.Mapeadores.Interfaces
{
    public interface IMapeadorConfiguracaoNFSe
    {
        IConfiguracaoNFSe ObterConfiguracaoNFSe(long empresa);
    }
}
