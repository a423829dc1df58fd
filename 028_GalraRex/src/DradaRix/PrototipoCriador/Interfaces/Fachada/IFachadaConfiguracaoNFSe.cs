/*
 * Remote facade returning the IConfiguracaoNFSe for a company code; like the fiscal document
 * facade, it lacks the ObjetoRemoto attribute.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes;
using JalteTia.Distribuicao.Interfaces;

namespace DradaRix.PrototipoCriador.Interfaces.Fachada
{
    public interface IFachadaConfiguracaoNFSe : IObjetoRemoto
    {
        IConfiguracaoNFSe ObterConfiguracaoNFSe(long empresa);
    }
}
