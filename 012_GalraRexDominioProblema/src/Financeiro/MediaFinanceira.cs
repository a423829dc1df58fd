/*
 * Holds one MediaFinanceira simulation: its date, description, interest figures, total, debit and
 * term. It also keeps two separate lists of IItemMediaFinanceira entries for payment and due
 * items. Nothing is computed here, and every value is set from outside. Equality and hash rest on
 * Identificador alone.
 */
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;

namespace GalraRex.DominioProblema.Financeiro
{
    public class MediaFinanceira : IMediaFinanceira
    {
        #region IMediaFinanceira Members

        private long _identificador;

        private DateTime _dataMediaFinanceira;
        private string _decricao;
        private decimal _juros;
        private decimal _jurosAoDia;
        private decimal _jurosTotal;
        private decimal _valorTotal;
        private decimal _debito;
        private decimal _prazo;
		/// <summary>
		/// Both lists start empty, so the getters return a usable list until a setter replaces it.
		/// </summary>
		private IList<IItemMediaFinanceira> _itensPagamento = new List<IItemMediaFinanceira>();
        private IList<IItemMediaFinanceira> _itensVencimento = new List<IItemMediaFinanceira>();
  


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

        public DateTime DataSimualacaoMediaFinanceira
        {
            get
            {
                return _dataMediaFinanceira;
            }
            set
            {
                _dataMediaFinanceira = value;
            }
        }

        public string Decricao
        {
            get
            {
                return _decricao;
            }
            set
            {
                _decricao = value;
            }
        }

        public decimal Juros
        {
            get
            {
                return _juros;
            }
            set
            {
                _juros = value;
            }
        }

        public decimal JurosAoDia
        {
            get
            {
                return _jurosAoDia;
            }
            set
            {
                _jurosAoDia = value;
            }
        }

        public decimal JurosTotal
        {
            get
            {
                return _jurosTotal;
            }
            set
            {
                _jurosTotal = value;
            }
        }

        public decimal ValorTotal
        {
            get
            {
                return _valorTotal;
            }
            set
            {
                _valorTotal = value;
            }
        }

        public decimal Debito
        {
            get
            {
                return _debito;
            }
            set
            {
                _debito = value;
            }
        }

        public List<IItemMediaFinanceira> ItensPagamento
        {
            get
            {
                // The cast holds because the field only receives a List, either from the
                // initializer or from the List-typed setter. Callers get the stored list itself,
                // so adding to it changes this object. Setting null makes the getter return null.
                return (List<IItemMediaFinanceira>)_itensPagamento;
            }
            set
            {
                _itensPagamento = value;
            }
        }

        public List<IItemMediaFinanceira> ItensVencimento
        {
            get
            {
                // Same cast and list sharing as ItensPagamento.
                return (List<IItemMediaFinanceira>)_itensVencimento;
            }
            set
            {
                _itensVencimento = value;
            }
        }

        public decimal Prazo
        {
            get
            {
                return _prazo;
            }
            set
            {
                _prazo = value;
            }
        }
        #endregion

        /// <summary>
        /// Consistent with Equals, which also looks only at Identificador.
        /// </summary>
        public override int GetHashCode()
        {
            return Identificador.GetHashCode();
        }

        /// <summary>
        /// Any IMediaFinanceira with the same Identificador counts as equal, whatever its other
        /// values. Two instances both at Identificador 0 compare equal, and null fails the is test
        /// and returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool retorno = false;
            if (obj is IMediaFinanceira)
                retorno = (((obj as IMediaFinanceira).Identificador.Equals(Identificador)));
            return retorno;
        }

        public override string ToString()
        {
            // The trailing empty string adds nothing, so the result is the label and
            // Identificador, e.g. "Simulação: 7".
            return "Simulação: " + Identificador + "";
        }
    }
}
