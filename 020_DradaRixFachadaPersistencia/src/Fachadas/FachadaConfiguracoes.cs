/*
 * Reads and saves per-company configuration through a file serializer rather than a database
 * mapper. Each call builds a new SerializadorConfiguracoes, so every read and every save loads the
 * stored configuration set again.
 */
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.FachadaPersistencia.Mapeadores.Interfaces;
using Npgsql;
using DradaRix.FachadaPersistencia.Mapeadores;

namespace DradaRix.FachadaPersistencia.Fachadas
{
    public class FachadaConfiguracoes : ObjetoRemotoAbstrato, IFachadaConfiguracoes
    {
        public IConfiguracao ObtenhaConfiguracao(long codEmpresa)
        {   
            return GetSerializador().ObtenhaConfiguracao(codEmpresa);
        }

        public void SalveConfiguracoes(IConfiguracao configuracoes)
        {
            GetSerializador().SalveConfiguracoes(configuracoes);
        }

        /// <summary>
        /// A fresh serializer per call, so nothing is cached between a save and a later read.
        /// </summary>
        private ISerializadorConfiguracoes GetSerializador()
        {
            return new SerializadorConfiguracoes();
        }
    }
}
