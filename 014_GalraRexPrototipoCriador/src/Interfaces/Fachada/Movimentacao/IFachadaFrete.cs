/*
 * Remote contract for freight records: fetch by code, save returning a long, and alter or delete
 * each returning a boolean.
 */
namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao
{
    using DominioProblema;
    using JalteTia.Anotadores.Distribuicao;
    using JalteTia.Distribuicao.Interfaces;

    [ObjetoRemoto]
    public interface IFachadaFrete : IObjetoRemoto
    {
        IFrete ObtenhaFrete(long codigo);

        long SalvarFrete(IFrete frete);

        bool AlterarFrete(IFrete frete);

        bool ExcluirFrete(IFrete frete);

    }
}
