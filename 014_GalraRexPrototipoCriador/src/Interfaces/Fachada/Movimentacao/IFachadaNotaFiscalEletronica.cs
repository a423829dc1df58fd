/*
 * Remote contract that fetches an electronic invoice by a string id, unlike the long ids used by
 * the other invoice contract.
 */
namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao
{
    using DominioProblema.Movimentacao;
    using JalteTia.Anotadores.Distribuicao;
    using JalteTia.Distribuicao.Interfaces;

    [ObjetoRemoto]
    public interface IFachadaNotaFiscalEletronica :IObjetoRemoto
    {
        INotaFiscalEletronica ObtenhaNotaFiscal(string id);
    }
}
