/*
 * Fetches a company's NFS-e configuration through a mapper it gets from its creator on every call;
 * the facade adds no logic or state of its own.
 */
using DradaRix.FachadaPersistencia.Mapeadores.Criadores;
using DradaRix.FachadaPersistencia.Mapeadores.Interfaces;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Distribuicao;
using JalteTia.Distribuicao.Interfaces;

namespace DradaRix.FachadaPersistencia.Fachadas
{
    public class FachadaConfiguracaoNFSe : ObjetoRemotoAbstrato, IFachadaConfiguracaoNFSe
    {
        public IConfiguracaoNFSe ObterConfiguracaoNFSe(long empresa)
        {
            return ObterMapeador().ObterConfiguracaoNFSe(empresa);
        }

        private IMapeadorConfiguracaoNFSe ObterMapeador()
        {
            return CriadorMapeadorConfiguracaoNFSe.Crie();
        }
    }
}
