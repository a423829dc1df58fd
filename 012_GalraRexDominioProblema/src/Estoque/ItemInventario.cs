/*
 * Holds one product's line in an inventory: quantity, cost, purchase price and a change flag, with
 * links to the product and the inventory. Its identity is the pair of inventory Identificador and
 * product Codigo, which Equals, GetHashCode and ToString all read, so Inventario and Produto must
 * be set before the item is compared, hashed or printed.
 */
using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;

namespace GalraRex.DominioProblema.Estoque
{
    [Serializable()]
    public class ItemInventario : IItemInventario
    {
        #region Atributos
        private decimal _quantidade;
        private decimal _custo;
        private decimal _precoCompra;
        private bool _alterado;
        private IProduto _produto;
        private IInventario _inventario;
        #endregion
        #region Propriedades Get; Set;
        public decimal Quantidade
        {
            get
            {
                return _quantidade;
            }
            set
            {
                _quantidade = value;
            }
        }

        public decimal Custo
        {
            get
            {
                return _custo;
            }
            set
            {
                _custo = value;
            }
        }

        public decimal PrecoCompra
        {
            get
            {
                return _precoCompra;
            }
            set
            {
                _precoCompra = value;
            }
        }

        public bool Alterado
        {
            get
            {
                return _alterado;
            }
            set
            {
                _alterado = value;
            }
        }

        public IProduto Produto
        {
            get
            {
                return _produto;
            }
            set
            {
                _produto = value;
            }
        }

        public IInventario Inventario
        {
            get
            {
                return _inventario;
            }
            set
            {
                _inventario = value;
            }
        }
        #endregion
        #region Sobrescrigões
        public override int GetHashCode()
        {
            // Adds the two hash codes; the sum stays stable only while neither the inventory
            // identifier nor the product code changes during the item's stay in a hash-based
            // collection.
            return this.Inventario.Identificador.GetHashCode() + this.Produto.Codigo.GetHashCode() ; 
        }
        public override bool Equals(object obj)
        {
            bool retorno = false;
            if (obj is IItemInventario)
            {
                // Starts from the inventory match and then &= requires the product code to match
                // too, so the same product in inventories 1 and 2 gives two distinct items. Any
                // IItemInventario can match, not only this class.
                retorno = (obj as IItemInventario).Inventario.Identificador.Equals(this.Inventario.Identificador);
                retorno &= (obj as IItemInventario).Produto.Codigo.Equals(this.Produto.Codigo);
            }

            return retorno;
        }
        public override string ToString()
        {
            return Produto.Codigo;
        }
        #endregion
    }
}
