/*
 * Contract for IContagemItemBalanco entries: list them for an IBalancoEstoque and IItemBalanco
 * pair, save a selected list, post a single count, and save a list imported from barcodes.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Estoque
{
    public interface IMapeadorContagemItemBalanco
    {
        IList<IContagemItemBalanco> RetornaListaContagem(IBalancoEstoque balancoEstoque, IItemBalanco idItembalanco);

        void SalvarListaItemSelecionado(IList<IContagemItemBalanco> listacontagem);

        void LancarContagem(IContagemItemBalanco contagemitembalanco);
        void SalvarImportacaoCodigoBarras(IList<IContagemItemBalanco> listacontagem);
    }
}
