/*
 * Holds one entry for a MediaFinanceira: its number, value, days and due date, a description, the
 * average due date and days, a total and a flag. All of these are plain properties with no
 * calculation. Equals compares Identificador, Numero and Valor, while the hash uses Identificador
 * alone.
 */
using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;

namespace GalraRex.DominioProblema.Financeiro
{
    public class ItemMediaFinanceira : IItemMediaFinanceira
    {
        #region IItemMediaFinanceira Members

        private long _identificador;
        private long _numero;
        private decimal _valor;
        /// <summary>
        /// Dias is a whole number and MediaDias a decimal. They are independent fields, and nothing
        /// here derives one from the other.
        /// </summary>
        private long _dias;
        private DateTime _dataVencimento;
        private string _descricao;
        private DateTime _mediaVencimento;
        private decimal _mediaDias;
        private decimal _valorTotal;
        private bool _ehDoFinanceiro;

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
        public long Numero {

            get
            {
                return _numero;
            }
            set
            {
                _numero = value;
            }
        }

        public decimal Valor
        {
            get
            {
                return _valor;
            }
            set
            {
                _valor = value;
            }
        }

        public DateTime DataVencimento
        {
            get
            {
                return _dataVencimento;
            }
            set
            {
                _dataVencimento = value;
            }
        }

        public string Descricao
        {
            get
            {
                return _descricao;
            }
            set
            {
                _descricao = value;
            }
        }

        public DateTime MediaVencimento
        {
            get
            {
                return _mediaVencimento;
            }
            set
            {
                _mediaVencimento = value;
            }
        }

        public decimal MediaDias
        {
            get
            {
                return _mediaDias;
            }
            set
            {
                _mediaDias = value;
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

        public bool EhDoFinanceiro
        {
            get
            {
                return _ehDoFinanceiro;
            }
            set
            {
                _ehDoFinanceiro = value;
            }
        }

        public long Dias
        {
            get
            {
                return _dias;
            }
            set
            {
                _dias = value;
            }
        }
        #endregion

        /// <summary>
        /// Hashing only Identificador stays consistent with Equals, because equal entries always
        /// share it. Changing Identificador while the entry sits in a hashed collection would lose
        /// it there.
        /// </summary>
        public override int GetHashCode()
        {
            return Identificador.GetHashCode();
        }

        /// <summary>
        /// Accepts any IItemMediaFinanceira, not just this class, and null fails the is test and
        /// returns false. Decimal equality compares value, so a Valor of 1.0 equals 1.00. Entries
        /// with the same Identificador but a different Numero or Valor are unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool retorno = false;
            if (obj is IItemMediaFinanceira)
                retorno = (
                    ((obj as IItemMediaFinanceira).Identificador.Equals(Identificador)) &&
                    ((obj as IItemMediaFinanceira).Numero.Equals(Numero))         && 
                    ((obj as IItemMediaFinanceira).Valor.Equals(Valor))
                );
            return retorno;
        }

        /// <summary>
        /// Prints only Numero, so distinct entries with the same number look alike as text.
        /// </summary>
        public override string ToString()
        {
            return "Numero do documento: " + Numero;
        }
    }
}
