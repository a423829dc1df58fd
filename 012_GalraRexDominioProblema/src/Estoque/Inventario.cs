/*
 * Represents a stock inventory for a company: its date, the way it closes, and the lists of items,
 * item changes and stock adjustments. The lists are only held, not created, so each stays null
 * until assigned. Equality, hashing and both operators all come down to comparing Identificador.
 */
using System;
using System.Collections.Generic;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Utilitários;

namespace GalraRex.DominioProblema.Estoque
{
    [Serializable()]
    public class Inventario : IInventario
    {

        #region Atributos
        private long _identificador;
        private IEmpresa _empresa;
        private EFechamentoInventario _tipoFechamentoInventario;
        private DateTime _dataInventario;
        private IList<IItemInventario> _itemInventario;
        private IList<IItemAlteracaoInventario> _itemAlteracaoInventario;
        private IList<IAcertaEstoque> _acertoEstoque;

        #endregion

        #region Construtores

        #endregion
        #region Propriedades Get; Set;
        public long Identificador
        {
            get { return _identificador; }
            set { _identificador = value; }
        }

        public IEmpresa Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
       

        public EFechamentoInventario TipoFechamentoInventario
        {
            get { return _tipoFechamentoInventario; }
            set { _tipoFechamentoInventario = value; }
        }

        public DateTime DataInventario
        {
            get { return _dataInventario; }
            set { _dataInventario = value; }
        }

        public IList<IItemInventario> ItemInventario
        {
            get { return _itemInventario; }
            set { _itemInventario = value; }
        }

        public IList<IItemAlteracaoInventario> ItemAlteracaoInventario
        {
            get { return _itemAlteracaoInventario; }
            set { _itemAlteracaoInventario = value; }
        }

        public IList<IAcertaEstoque> AcertoEstoque
        {
            get
            {
                return _acertoEstoque;
            }
            set
            {
                _acertoEstoque = value;
            }
        }

        #endregion
        #region Sobrescrições

        /// <summary>
        /// The first operand is tested with ReferenceEquals rather than == so the check does not
        /// call this operator again; a null inventory equals only null, and otherwise the call
        /// falls through to Equals.
        /// </summary>
        public static bool operator ==(Inventario inventario,Object obj)            
        {
            if (ReferenceEquals(inventario, null))
                return ReferenceEquals(obj, null);
            return inventario.Equals(obj);
        }

        /// <summary>
        /// Defined as the negation of == so the two operators cannot disagree.
        /// </summary>
        public static bool operator !=(Inventario inventario, Object obj)
        {
            return !(inventario == obj);
        }

        /// <summary>
        /// Accepts any IInventario, not only this class, so an Inventario and another
        /// implementation with Identificador 7 compare equal; any other object, null included,
        /// gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is IInventario)
            {
                return (obj as IInventario).Identificador == Identificador;
                
            }
            return false;
        }

        /// <summary>
        /// Matches Equals because both use only Identificador.
        /// </summary>
        public override int GetHashCode()
        {
            return Identificador.GetHashCode();
        }

        #endregion
    }
}
