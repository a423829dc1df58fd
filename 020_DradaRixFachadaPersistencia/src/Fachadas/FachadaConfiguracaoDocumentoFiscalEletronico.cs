/*
 * Returns one company's electronic fiscal document configuration by handing the company code to a
 * mapper. The mapper comes from its creator on each call, so the facade holds no state of its own
 * and does no checking of the code.
 */
using DradaRix.FachadaPersistencia.Mapeadores.Criadores;
using DradaRix.FachadaPersistencia.Mapeadores.Interfaces;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Distribuicao;
using JalteTia.Distribuicao.Interfaces;

namespace DradaRix.FachadaPersistencia.Fachadas
{
    public class FachadaConfiguracaoDocumentoFiscalEletronico:ObjetoRemotoAbstrato,IFachadaConfiguracaoDocumentoFiscalEletronico
    {
        public IConfiguracaoDocumentoFiscalEletronico ObtenhaConfiguracaoDocumentoFiscalEletronico(long CodigoEmpresa)
        {
            return this.ObtenhaMapeador().ObtenhaConfiguracaoDocumentoFiscalEletronico(CodigoEmpresa);
        }

        private IMapeadorConfiguracaoDocumentoFiscalEletronico ObtenhaMapeador()
        {
            return CriadorMapeadorConfiguracaoDocumentoFiscallEletronico.Crie();
        }
    }
}
