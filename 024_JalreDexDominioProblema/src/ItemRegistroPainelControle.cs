/*
 * One named value inside an IRegistroPainelControle: a Codigo, a Descricao, an Identificador, the
 * value held as a string in Valor, and an ETipoDado in TipoValor. Nothing here converts Valor or
 * checks it against TipoValor; each property stores whatever is assigned. Identity is Codigo,
 * since Equals and GetHashCode use only _codigo, and ToString returns Descricao.
 */
using System;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.DominioProblema
{
    public class ItemRegistroPainelControle : IItemRegistroPainelControle
    {
        /// <summary>
        /// This is 0 until assigned. Because equality uses only this field, every item not yet
        /// given a Codigo equals every other such item.
        /// </summary>
        private long _codigo;
        private string _descricao;
        private string _identificador;
        private string _valor;
        private ETipoDado _tipoValor;
        private IRegistroPainelControle _registro;

        #region IItemRegistroPainelControle Members

        public long Codigo
        {
            get
            {
                return _codigo;
            }
            set
            {
                _codigo = value;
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

        public string Identificador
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

        public string Valor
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

        public ETipoDado TipoValor
        {
            get
            {
                return _tipoValor;
            }
            set
            {
                _tipoValor = value;
            }
        }

        public IRegistroPainelControle Registro
        {
            get
            {
                return _registro;
            }
            set
            {
                _registro = value;
            }
        }

        #endregion

        #region Object Members

        /// <summary>
        /// Matches only ItemRegistroPainelControle or a subclass, not other
        /// IItemRegistroPainelControle implementations. Descricao, Valor and Registro are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is ItemRegistroPainelControle)) return false;

            return ((ItemRegistroPainelControle)(obj)).Codigo == this._codigo;
        }

        public override int GetHashCode()
        {
            return this._codigo.GetHashCode();
        }

        /// <summary>
        /// Returns null when Descricao was never set.
        /// </summary>
        public override string ToString()
        {
            return _descricao;
        }
        #endregion
    }
}
