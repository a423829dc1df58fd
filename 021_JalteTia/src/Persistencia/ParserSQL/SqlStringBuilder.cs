/*
 * Joins the SQL text of expression nodes. A null node is ignored, which lets optional grammar
 * parts stay null without special cases in each ToSql.
 */
using System.Linq;
using System.Text;
using JalteTia.Persistencia.ParserSQL.Implementacao;
using JalteTia.Persistencia.ParserSQL;

namespace JalteTia.Persistencia.ParserSQL
{
    public class SqlStringBuilder
    {
        private StringBuilder sb = new StringBuilder();

        public void Append(IExpressaoSQL Expressao)
        {
            if (Expressao != null)
                sb.Append(Expressao.ToSql().ToString());
        }
        /// <summary>
        /// Each string value is followed by a space, so Append("a") then Append("b") gives "a b ",
        /// including the trailing space.
        /// </summary>
        public void Append(string Valor)
        {
            sb.Append(Valor); sb.Append(" ");
        }

        public override string ToString()
        {
            return sb.ToString();
        }
    }
}
