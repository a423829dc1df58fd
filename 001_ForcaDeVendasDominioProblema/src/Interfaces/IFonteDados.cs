using System.Collections.Generic;
using ForcaDeVendas.DominioProblema.Enumeradores;
using JalteTia.DominioProblema;

namespace ForcaDeVendas.DominioProblema.Interfaces
{
    /// <summary>
    /// Items exchanged with the devices, each with its state.
    /// </summary>
    public interface IFonteDados<T> where T : ObjetoPersistente
    {
        IList<IItemFonteDados<T>> Dados { get; set; }
    }

    public interface IItemFonteDados<T> where T : ObjetoPersistente
    {
        T Item { get; set; }
        ESituacao Situacao { get; set; }
    }
}
