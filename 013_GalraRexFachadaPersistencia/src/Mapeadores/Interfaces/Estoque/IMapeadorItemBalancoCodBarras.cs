/*
 * Contract to list the IContagemPorCodigoBarras entries of one IItemBalanco and to save a list of
 * them.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Estoque
{
    public interface IMapeadorItemBalancoCodBarras
    {
        IList<IContagemPorCodigoBarras> RetornaListaContagemCodigoBaras(IItemBalanco itemBalanco);
        void Salvar(IList<IContagemPorCodigoBarras> listaimpcodigobarras);
    }
}
