/*
 * Holds the column part of a SELECT: an optional restriction node, such as a modifier before the
 * list, followed by the column list. ToSql emits both in order, and Aceite visits them in
 * pre-order.
 */
using JalteTia.Persistencia.ParserSQL;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    public class ExpressaoSQLColumns : IExpressaoSQLColumns
    {
        private IExpressaoSQL _ExpressaoRestricao;
        private IExpressaoSQL _ExpressaoListaColunas;

        public ExpressaoSQLColumns(IExpressaoSQL ExpressaoRestricao, IExpressaoSQL ExpressaoListaColunas)
        {
            _ExpressaoRestricao = ExpressaoRestricao;
            _ExpressaoListaColunas = ExpressaoListaColunas;
        }

        /// <summary>
        /// A null restriction adds nothing, so the output is then just the column list's SQL.
        /// </summary>
        public SqlStringBuilder ToSql()
        {
            SqlStringBuilder sb = new SqlStringBuilder();
            sb.Append(_ExpressaoRestricao);
            sb.Append(_ExpressaoListaColunas);
            return sb;
        }

        /// <summary>
        /// The optional restriction is visited only when present; the column list must be non-null.
        /// </summary>
        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            Visitante.Visite(this);
            if (_ExpressaoRestricao != null)
                _ExpressaoRestricao.Aceite(Visitante);
            _ExpressaoListaColunas.Aceite(Visitante);
        }
    }
}
