/*
 * Stores one parameter value as text together with a type enumerator and converts it on demand to
 * the CLR type reported by that enumerator.
 */
using System;
using JalteTia.DominioProblema.Interfaces;
using JalteTia.Enumeradores.DominioProblema;

namespace JalteTia.DominioProblema.Sistema
{
    public class ValorParametroAplicacao : IValorParametroAplicacao
    {
        private string _identificador;
        private string _valor;
        private EnumeradorTipoValorParametro _tipoParametro;

        public ValorParametroAplicacao(string identificador, string valor, EnumeradorTipoValorParametro tipo)
        {
            _identificador = identificador;
            _valor = valor;
            _tipoParametro = tipo;
        }
                
        public Type Tipo
        {
            // Recomputed from TipoParametro on every read, so changing TipoParametro changes later
            // conversions.
            get { return _tipoParametro.ObtenhaTipo(); }
        }

        public string Valor
        {
            get { return _valor; }
            set { _valor = value; }
        }

        public string Identificador
        {
            get { return _identificador; }
            set { _identificador = value; }
        }

        public EnumeradorTipoValorParametro TipoParametro
        {
            get { return _tipoParametro; }
            set { _tipoParametro = value; }
        }


        public T Converter<T>()
        {
            // ChangeType converts to Tipo using the current culture, and the result is then cast
            // to T. When Tipo is Int32, Converter<long> throws InvalidCastException because a
            // boxed int cannot be unboxed as long.
            return (T) Convert.ChangeType(_valor, Tipo);
        }
    }
}
