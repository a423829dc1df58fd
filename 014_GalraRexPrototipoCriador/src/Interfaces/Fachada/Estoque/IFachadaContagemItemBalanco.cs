/*
 * Remote contract for item-level count entries: list the entries for one item within a balance,
 * save a selected list, and post a single count.
 */
namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Estoque
{
    using System.Collections.Generic;
    using DominioProblema.Estoque;
    using JalteTia.Anotadores.Distribuicao;
    using JalteTia.Distribuicao.Interfaces;

    [ObjetoRemoto]
    public interface IFachadaContagemItemBalanco : IObjetoRemoto
    {
        IList<IContagemItemBalanco> RetornaListaContagem(IBalancoEstoque balancoEstoque, IItemBalanco idItembalanco);
        void SalvarListaItemSelecionado(IList<IContagemItemBalanco> listacontagem);
        void LancarContagem(IContagemItemBalanco contagemitembalanco);
    }
}
