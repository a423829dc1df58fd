/*
 * Records a change made to a product during an inventory: when it happened, which product, and its
 * situation as an enum value. Equality and hashing rely on Identificador alone, so two records
 * with the same identifier count as the same change whatever their date or product.
 */
using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
namespace GalraRex.DominioProblema.Estoque
{
    [Serializable()]
    public class ItemAlteracaoInventario : IItemAlteracaoInventario
    {
        #region Atributos
        private long _identificador;
        private DateTime _dataAlteracao;
        private IProduto _produto;
        private ETipoSituacaoAlteracaoItemInventario _tipoSituacaoAlteracaoItem;
        #endregion
        #region Propriedades Get; Set;
        public long Identificador
        {
            get
            {
                return _identificador;
            }
            set
            {
                _identificador = value;
            }
        }

        public DateTime DataAlteracao
        {
            get
            {
                return _dataAlteracao;
            }
            set
            {
                _dataAlteracao = value;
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

        public ETipoSituacaoAlteracaoItemInventario TipoSituacaoAlteracaoItem
        {
            get
            {
                return _tipoSituacaoAlteracaoItem;
            }
            set
            {
                _tipoSituacaoAlteracaoItem = value;
            }
        }
        #endregion
        #region Sobrescrições
        /// <summary>
        /// Consistent with Equals since both read Identificador only.
        /// </summary>
        public override int GetHashCode()
        {
            return Identificador.GetHashCode();
        }
        /// <summary>
        /// Only ItemAlteracaoInventario instances or subclasses can match; another
        /// IItemAlteracaoInventario implementation with the same Identificador compares unequal,
        /// unlike the classes here that test against their interface.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is ItemAlteracaoInventario && (obj as ItemAlteracaoInventario).Identificador.Equals(Identificador);
        }
        #endregion
    }
}
