/*
 * Top-level node of a parsed statement, holding one select, insert, delete or update. Each
 * constructor fills only its own field. ToSql and Aceite test all four fields in the same fixed
 * order, so text generation and visiting both pass through to whichever statement the node holds.
 */
namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    class ExpressaoSQLQuery : IExpressaoSQLQuery
    {
        /// <summary>
        /// Each constructor sets exactly one of these four fields; the other three stay null.
        /// </summary>
        IExpressaoSQLSelectStm _ExpressaoSelectStm;
        IExpressaoSQLInsertStm _ExpressaoInsertStm;
        IExpressaoSQLDeleteStm _ExpressaoDeleteStm;
        IExpressaoSQLUpdateStm _ExpressaoUpdateStm;

        #region Construtores
        public ExpressaoSQLQuery(IExpressaoSQLSelectStm ExpressaoSelectStm)
        {
            _ExpressaoSelectStm = ExpressaoSelectStm;
        }

        public ExpressaoSQLQuery(IExpressaoSQLInsertStm ExpressaoInsertStm)
        {
            _ExpressaoInsertStm = ExpressaoInsertStm;
        }

        public ExpressaoSQLQuery(IExpressaoSQLDeleteStm ExpressaoDeleteStm)
        {
            _ExpressaoDeleteStm = ExpressaoDeleteStm;
        }

        public ExpressaoSQLQuery(IExpressaoSQLUpdateStm ExpressaoUpdateStm)
        {
            _ExpressaoUpdateStm = ExpressaoUpdateStm;
        }
        #endregion

        #region Métodos principais

        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            Visitante.Visite(this);

            // The checks are independent rather than else-if, so if the setters fill more than one
            // field, all of them are visited, select first and update last.
            if (_ExpressaoSelectStm != null) _ExpressaoSelectStm.Aceite(Visitante);
            if (_ExpressaoInsertStm != null) _ExpressaoInsertStm.Aceite(Visitante);
            if (_ExpressaoDeleteStm != null) _ExpressaoDeleteStm.Aceite(Visitante);
            if (_ExpressaoUpdateStm != null) _ExpressaoUpdateStm.Aceite(Visitante);
        }
        public SqlStringBuilder ToSql()
        {
            SqlStringBuilder ret = new SqlStringBuilder();
            // Uses the same independent checks as Aceite, so the text follows the same select,
            // insert, delete, update order.
            if (_ExpressaoSelectStm != null) ret.Append(_ExpressaoSelectStm);
            if (_ExpressaoInsertStm != null) ret.Append(_ExpressaoInsertStm);
            if (_ExpressaoDeleteStm != null) ret.Append(_ExpressaoDeleteStm);
            if (_ExpressaoUpdateStm != null) ret.Append(_ExpressaoUpdateStm);
            return ret;
        }
        #endregion

        #region Propriedades Acessíveis
        /// <summary>
        /// Setters allow the statement to be swapped after parsing; the change shows on the next
        /// ToSql or Aceite call.
        /// </summary>
        public IExpressaoSQLSelectStm ExpressaoSelectStm
        {
            get { return _ExpressaoSelectStm; }
            set { _ExpressaoSelectStm = value; }
        }

        public IExpressaoSQLInsertStm ExpressaoInsertStm
        {
            get { return _ExpressaoInsertStm; }
            set { _ExpressaoInsertStm = value; }
        }

        public IExpressaoSQLDeleteStm ExpressaoDeleteStm
        {
            get { return _ExpressaoDeleteStm; }
            set { _ExpressaoDeleteStm = value; }
        }

        public IExpressaoSQLUpdateStm ExpressaoUpdateStm
        {
            get { return _ExpressaoUpdateStm; }
            set { _ExpressaoUpdateStm = value; }
        }

        #endregion

    }
}
