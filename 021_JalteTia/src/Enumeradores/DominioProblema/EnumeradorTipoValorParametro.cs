/*
 * Enumerates parameter value kinds, each pairing a string id "1" to "5" with the Type a value of
 * that kind should have: Int64, Double, String, DateTime and Char. ObtenhaTipo returns that Type,
 * so callers can convert or check a parameter value against it.
 */
using System;
using System.Collections.Generic;

namespace JalteTia.Enumeradores.DominioProblema
{
    public class EnumeradorTipoValorParametro : EnumeradorAbstrato<EnumeradorTipoValorParametro>
    {
        /// <summary>
        /// Set only through the constructor. Since the only constructor takes a Type, every
        /// instance created here carries one.
        /// </summary>
        Type _tipo;

        public EnumeradorTipoValorParametro(string Id, string descricao, System.Type tipo) : base(Id, descricao)
        {
            _tipo = tipo;
        }

        public static EnumeradorTipoValorParametro Inteiro
        {
            get { return new EnumeradorTipoValorParametro("1","Inteiro", typeof(System.Int64)); }
        }
        public static EnumeradorTipoValorParametro PontoFlutuante
        {
            get { return new EnumeradorTipoValorParametro("2", "PontoFlutuante", typeof(System.Double)); }
        }
        public static EnumeradorTipoValorParametro String
        {
            get { return new EnumeradorTipoValorParametro("3", "String", typeof(System.String)); }
        }
        public static EnumeradorTipoValorParametro Data
        {
            get { return new EnumeradorTipoValorParametro("4", "Data", typeof(System.DateTime)); }
        }
        public static EnumeradorTipoValorParametro Caractere
        {
            get { return new EnumeradorTipoValorParametro("5", "Caractere", typeof(System.Char)); }
        }

        /// <summary>
        /// Hides the inherited ObtenhaTodos and passes this type explicitly to the base lookup.
        /// </summary>
        new public static IList<EnumeradorTipoValorParametro> ObtenhaTodos()
        {
            return EnumeradorAbstrato<EnumeradorTipoValorParametro>.ObtenhaTodos(typeof(EnumeradorTipoValorParametro));
        }

        /// <summary>
        /// Takes a string id such as "1", matching how the values are built.
        /// </summary>
        public static EnumeradorTipoValorParametro ObtenhaItem(string id)
        {
            return EnumeradorAbstrato<EnumeradorTipoValorParametro>.ObtenhaItem(typeof(EnumeradorTipoValorParametro), id);
        }

        public Type ObtenhaTipo()
        {
            return _tipo;
        }
    }
}
