/*
 * Wraps a list of items, each paired with an ESituacao value, for any ObjetoPersistente type.
 * Dados begins as an empty list but its setter accepts any list, null included. ItemFonteDados
 * only stores the pair and applies no rules of its own.
 */
using System.Collections.Generic;
using ForcaDeVendas.DominioProblema.Enumeradores;
using ForcaDeVendas.DominioProblema.Interfaces;
using JalteTia.DominioProblema;

namespace ForcaDeVendas.DominioProblema.Servicos
{
    public class FonteDados<T> : IFonteDados<T> where T : ObjetoPersistente
    {
        private IList<IItemFonteDados<T>> _dados = new List<IItemFonteDados<T>>();
        public IList<IItemFonteDados<T>> Dados { get { return _dados; } set { _dados = value; } }
    }

    public class ItemFonteDados<T> : IItemFonteDados<T> where T : ObjetoPersistente
    {
        private T _item;
        private ESituacao _situacao;
        public T Item { get { return _item; } set { _item = value; } }
        public ESituacao Situacao { get { return _situacao; } set { _situacao = value; } }
    }
}
