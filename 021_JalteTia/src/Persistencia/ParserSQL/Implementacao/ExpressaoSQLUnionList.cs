/*
 * A node for the tail of a UNION chain: a left part ending in UNION, followed by a parenthesized
 * SELECT, a simple SELECT, or another union list. Nesting union lists lets one chain hold any
 * number of UNIONs.
 */
using System.Linq;
using JalteTia.Persistencia.ParserSQL;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    public class ExpressaoSQLUnionList : IExpressaoSQLUnionList
    {
        /// <summary>
        /// Always set; exactly one of the next three fields is set by the constructor that was
        /// used.
        /// </summary>
        private IExpressaoSQLUnionStmLeft _UnionStmLeft;
        private IExpressaoSQLSelectStmPar _SelectStmPar;
        private IExpressaoSQLSimpleSelectStm _SimpleSelectStm;
        private IExpressaoSQLUnionList _UnionList;

        public ExpressaoSQLUnionList(IExpressaoSQLUnionStmLeft UnionStmLeft, IExpressaoSQLSelectStmPar SelectStmPar)
        {
            _UnionStmLeft = UnionStmLeft;
            _SelectStmPar = SelectStmPar;
        }

        public ExpressaoSQLUnionList(IExpressaoSQLUnionStmLeft UnionStmLeft, IExpressaoSQLSimpleSelectStm SimpleSelectStm)
        {
            _UnionStmLeft = UnionStmLeft;
            _SimpleSelectStm = SimpleSelectStm;
        }

        /// <summary>
        /// Recursive form; for example, A UNION (B UNION C) nests a second list here.
        /// </summary>
        public ExpressaoSQLUnionList(IExpressaoSQLUnionStmLeft UnionStmLeft, IExpressaoSQLUnionList UnionList)
        {
            _UnionStmLeft = UnionStmLeft;
            _UnionList = UnionList;
        }

        /// <summary>
        /// Left part first, then whichever right side is present, so a walk follows the statements
        /// in textual order.
        /// </summary>
        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            Visitante.Visite(this);
            if (_UnionStmLeft != null)
                _UnionStmLeft.Aceite(Visitante);
            if (_SelectStmPar != null)
                _SelectStmPar.Aceite(Visitante);
            if (_SimpleSelectStm != null)
                _SimpleSelectStm.Aceite(Visitante);
            if (_UnionList != null)
                _UnionList.Aceite(Visitante);
        }

        /// <summary>
        /// Unused slots are null and are passed to Append as they are.
        /// </summary>
        public SqlStringBuilder ToSql()
        {
            SqlStringBuilder builder = new SqlStringBuilder();
            builder.Append(_UnionStmLeft);
            builder.Append(_SelectStmPar);
            builder.Append(_SimpleSelectStm);
            builder.Append(_UnionList);
            return builder;
        }
    }
}
