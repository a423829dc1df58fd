/*
 * A wrapper that gives any SQL expression the value-node role. Its text and its visit both come
 * from the wrapped expression.
 */
using System.Linq;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    public class ExpressaoSQLValue : IExpressaoSQLValue
    {
        private IExpressaoSQL _ExpressaoValor;

        public ExpressaoSQLValue(IExpressaoSQL ExpressaoValor)
        {
            _ExpressaoValor = ExpressaoValor;
        }

        public SqlStringBuilder ToSql()
        {
            SqlStringBuilder builder = new SqlStringBuilder();
            builder.Append(_ExpressaoValor);
            return builder;
        }

        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            // The wrapped expression is used without a null check, so it must be set before
            // visiting.
            Visitante.Visite(this);
            _ExpressaoValor.Aceite(Visitante);
        }

        /// <summary>
        /// Replacing the expression changes what ToSql and Aceite use from then on.
        /// </summary>
        public IExpressaoSQL ExpressaoValor
        {
            get { return _ExpressaoValor; }
            set { _ExpressaoValor = value; }
        }
    }
}
