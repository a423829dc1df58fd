/*
 * Declares retrieval of a company's electronic fiscal document configuration by the company's
 * numeric code.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes;

namespace DradaRix.FachadaPersistencia.Mapeadores.Interfaces
{
    public interface IMapeadorConfiguracaoDocumentoFiscalEletronico
    {
        IConfiguracaoDocumentoFiscalEletronico ObtenhaConfiguracaoDocumentoFiscalEletronico(long CodigoEmpresa);
    }
}
