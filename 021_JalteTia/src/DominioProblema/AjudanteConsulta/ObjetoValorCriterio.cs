/*
 * Holds an operator and its values and renders them as text twice, once for SQL and once plain,
 * choosing the layout by the operator id. EhLiteral decides whether the SQL values are wrapped in
 * single quotes.
 */
using System.Collections.Generic;
using System.Linq;

namespace JalteTia.DominioProblema.AjudanteConsulta
{
    public class ObjetoValorCriterio
    {
        private EOperadorCriterio _operador;
        private bool _ehLiteral;
        private int _quantidadeValores;
        private IList<object> _listaValores;

        public int QuantidadeValores
        {
            get { return _quantidadeValores; }
            set { _quantidadeValores = value; }
        }

        public IList<object> ListaValores
        {
            get { return _listaValores; }
            set { _listaValores = value; }
        }

        public EOperadorCriterio Operador
        {
            get { return _operador; }
            set { _operador = value; }
        }

        /// <summary>
        /// Quotes each value when EhLiteral is set. For example, Contido with a and b gives IN( 'a'
        /// , 'b' ), EntreDoisValores with 1 and 5 gives BETWEEN '1' AND '5', and IniciaCom with ab
        /// gives LIKE 'ab%' . The range case needs two values and the others need at least one.
        /// </summary>
        public string ExpressaoSQL
        {
            get
            {
                switch (Operador.Identificador)
                {
                    case 5:
                        return Operador.Operador + "(" + string.Join(",", ListaValores.Select(item => (EhLiteral ? " '" : " ") + EscapeValor(item) + (EhLiteral ? "' " : " "))) + ")";
                    case 6:
                        return Operador.Operador + (EhLiteral ? " '" : " ") + EscapeValor(ListaValores[0]) + (EhLiteral ? "' AND '" : " AND ") + EscapeValor(ListaValores[1]) + (EhLiteral ? "'" : "");
                    case 7:
                        return Operador.Operador + (EhLiteral ? " '" : " ") + EscapeValor(ListaValores[0]) + (EhLiteral ? "%' " : "% ");
                    case 8:
                        return Operador.Operador + (EhLiteral ? "'%" : " %") + EscapeValor(ListaValores[0]) + (EhLiteral ? "' " : " ");
                    default:
                        return Operador.Operador + (EhLiteral ? " '" : " ") + EscapeValor(ListaValores[0]) + (EhLiteral ? "' " : " ");
                }
            }
        }
        /// <summary>
        /// Builds the same shapes without quotes or escaping and writes E between the two range
        /// values, as in BETWEEN 1 E 5.
        /// </summary>
        public string Expressao
        {
            get
            {
                switch (Operador.Identificador)
                {
                    case 5:
                        return Operador.Operador + "(" + string.Join(",", ListaValores.Select(item => item?.ToString() + " ")) + ")";
                    case 6:
                        return Operador.Operador + " " + ListaValores[0]?.ToString() + " E " + ListaValores[1]?.ToString();
                    case 7:
                        return Operador.Operador + " " + ListaValores[0]?.ToString() + "%";
                    case 8:
                        return Operador.Operador + "%" + ListaValores[0]?.ToString();
                    default:
                        return Operador.Operador + " " + ListaValores[0]?.ToString();
                }
            }
        }

        public bool EhLiteral
        {
            get { return _ehLiteral; }
            set { _ehLiteral = value; }
        }

        /// <summary>
        /// Doubles each single quote, so a value such as O'Neil becomes O''Neil inside a quoted SQL
        /// literal; a null value gives null.
        /// </summary>
        private static string EscapeValor(object valor)
        {
            return valor?.ToString()?.Replace("'", "''");
        }

    }
}
