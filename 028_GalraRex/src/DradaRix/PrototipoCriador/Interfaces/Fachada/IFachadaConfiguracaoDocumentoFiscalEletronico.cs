/*
 * Remote facade returning the IConfiguracaoDocumentoFiscalEletronico for a company code; it
 * extends IObjetoRemoto but, unlike most facades here, has no ObjetoRemoto attribute.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes;
using JalteTia.Distribuicao.Interfaces;

namespace DradaRix.PrototipoCriador.Interfaces.Fachada
{
    public interface IFachadaConfiguracaoDocumentoFiscalEletronico : IObjetoRemoto
    {
        IConfiguracaoDocumentoFiscalEletronico ObtenhaConfiguracaoDocumentoFiscalEletronico(long CodigoEmpresa);
    }
}
