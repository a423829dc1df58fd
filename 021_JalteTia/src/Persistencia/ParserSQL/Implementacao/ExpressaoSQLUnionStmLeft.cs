/*
 * The left operand of a UNION: either a parenthesized SELECT or a simple SELECT, followed by the
 * UNION keyword terminal. ExpressaoSQLUnionList places it before the right operand.
 */
using System.Linq;
using JalteTia.Persistencia.ParserSQL;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    public class ExpressaoSQLUnionStmLeft : IExpressaoSQLUnionStmLeft
    {
        /// <summary>
        /// Exactly one of these two fields is set, depending on the constructor used.
        /// </summary>
        private IExpressaoSQLSelectStmPar _SelectStmPar;
        private IExpressaoSQLSimpleSelectStm _SimpleSelectStm;
        private IExpressaoSQLTerminal _TerminalUNION;

        public ExpressaoSQLUnionStmLeft(IExpressaoSQLSelectStmPar SelectStmPar, IExpressaoSQLTerminal TerminalUNION)
        {
            _SelectStmPar = SelectStmPar;
            _TerminalUNION = TerminalUNION;
        }

        public ExpressaoSQLUnionStmLeft(IExpressaoSQLSimpleSelectStm SimpleSelectStm, IExpressaoSQLTerminal TerminalUNION)
        {
            _SimpleSelectStm = SimpleSelectStm;
            _TerminalUNION = TerminalUNION;
        }

        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            // The node is visited first, then the statement, then the UNION token.
            Visitante.Visite(this);
            if (_SelectStmPar != null)
                _SelectStmPar.Aceite(Visitante);
            if (_SimpleSelectStm != null)
                _SimpleSelectStm.Aceite(Visitante);
            if (_TerminalUNION != null)
                _TerminalUNION.Aceite(Visitante);
        }

        public SqlStringBuilder ToSql()
        {
            SqlStringBuilder builder = new SqlStringBuilder();
            // One of the first two appends receives null.
            builder.Append(_SelectStmPar);
            builder.Append(_SimpleSelectStm);
            builder.Append(_TerminalUNION);
            return builder;
        }

    }
}
