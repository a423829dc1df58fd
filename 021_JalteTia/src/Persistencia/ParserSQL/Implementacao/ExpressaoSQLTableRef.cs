/*
 * A node of the parsed SQL tree for one table reference. It takes one of two forms: an identifier
 * with its alias clause, or a parenthesized SELECT followed by an alias clause. Aceite walks the
 * node before its children, and ToSql concatenates the SQL text of whichever form is present.
 */
using System.Linq;
using JalteTia.Persistencia.ParserSQL;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    public class ExpressaoSQLTableRef : IExpressaoSQLTableRef
    {
        private IExpressaoSQLIdAsClause _ExpIdAsClause;
        private IExpressaoSQLAsClause _ExpAsClause;
        private IExpressaoSQLTerminal _ExpParEsquerdo;
        private IExpressaoSQLSelectStm _ExpSelectStm;
        private IExpressaoSQLTerminal _ExpParDireito;

        /// <summary>
        /// The identifier form; the subquery fields stay null.
        /// </summary>
        public ExpressaoSQLTableRef(IExpressaoSQLIdAsClause ExpIdAsClause)
        {
            _ExpIdAsClause = ExpIdAsClause;
        }

        public ExpressaoSQLTableRef(IExpressaoSQLTerminal ExpParEsquerdo, IExpressaoSQLSelectStm ExpSelectStm, IExpressaoSQLTerminal ExpParDireito, IExpressaoSQLAsClause ExpAsClause)
            : this((IExpressaoSQLIdAsClause)null)
        {
            _ExpParEsquerdo = ExpParEsquerdo;
            _ExpSelectStm = ExpSelectStm;
            _ExpParDireito = ExpParDireito;
            _ExpAsClause = ExpAsClause;
        }

        /// <summary>
        /// Pre-order walk: the visitor sees this node first, then each non-null child in source
        /// order.
        /// </summary>
        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            Visitante.Visite(this);
            if (_ExpIdAsClause != null)
                _ExpIdAsClause.Aceite(Visitante);
            if (_ExpParEsquerdo != null)
                _ExpParEsquerdo.Aceite(Visitante);
            if (_ExpSelectStm != null)
                _ExpSelectStm.Aceite(Visitante);
            if (_ExpParDireito != null)
                _ExpParDireito.Aceite(Visitante);
            if (_ExpAsClause != null)
                _ExpAsClause.Aceite(Visitante);
        }

        public SqlStringBuilder ToSql()
        {
            SqlStringBuilder builder = new SqlStringBuilder();

            // The form is chosen by whether an identifier clause exists; the subquery parts are
            // appended in order: (, SELECT, ), alias.
            if (_ExpIdAsClause != null)
            {
                builder.Append(_ExpIdAsClause);
            }
            else
            {
                builder.Append(_ExpParEsquerdo);
                builder.Append(_ExpSelectStm);
                builder.Append(_ExpParDireito);
                builder.Append(_ExpAsClause);
            }
            return builder;
        }

        /// <summary>
        /// Null for the subquery form.
        /// </summary>
        public IExpressaoSQLIdAsClause ExpressaoIdAsClause { get { return _ExpIdAsClause; } }
    }
}
