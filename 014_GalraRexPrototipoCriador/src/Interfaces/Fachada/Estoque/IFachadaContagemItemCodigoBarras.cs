/*
 * Remote contract for barcode-based counts of a balance item: fetch the list recorded for one item
 * and save a list back in one call.
 */
namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Estoque
{
    using System.Collections.Generic;
    using DominioProblema.Estoque;
    using JalteTia.Anotadores.Distribuicao;
    using JalteTia.Distribuicao.Interfaces;

    [ObjetoRemoto]
    public interface IFachadaContagemItemCodigoBarras : IObjetoRemoto
    {
        IList<IContagemPorCodigoBarras> RetornaListaContagemCodigoBaras(IItemBalanco itemBalanco);
        void Salvar(IList<IContagemPorCodigoBarras> listaimpcodigobarras);
    }
}
