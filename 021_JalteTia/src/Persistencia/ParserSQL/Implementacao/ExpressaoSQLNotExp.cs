/*
 * Wraps a predicate node with an optional leading terminal, following the rule NotExp : |
 * ExpTerminal PredExp. ToSql and Aceite both handle the terminal first and the predicate second,
 * so the emitted text and the visit order match the source order.
 */
namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    class ExpressaoSQLNotExp : IExpressaoSQLNotExp, IExpressaoSQL
    {
        private IExpressaoSQLTerminal _ExpressaoTerminal;
        private IExpressaoSQLPredExp _ExpressaoPredExp;

        /// <summary>
        /// NotExp : | ExpTerminal PredExp
        /// </summary>
        public ExpressaoSQLNotExp(IExpressaoSQLPredExp ExpressaoPredExp):this(null, ExpressaoPredExp)
        {
        }

        /// <summary>
        /// The terminal may be null, which is how the one-argument constructor builds the bare
        /// PredExp form. The predicate is required, because Aceite calls it without a check.
        /// </summary>
        public ExpressaoSQLNotExp(IExpressaoSQLTerminal ExpressaoTerminal, IExpressaoSQLPredExp ExpressaoPredExp)
        {
            _ExpressaoTerminal = ExpressaoTerminal;
            _ExpressaoPredExp = ExpressaoPredExp;
        }

        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            Visitante.Visite(this);
            // Skipped when null, so a bare predicate still reaches the visitor.
            if (_ExpressaoTerminal != null)
                _ExpressaoTerminal.Aceite(Visitante);
            _ExpressaoPredExp.Aceite(Visitante);
        }

        public SqlStringBuilder ToSql()
        {
            SqlStringBuilder ret = new SqlStringBuilder();
            ret.Append(_ExpressaoTerminal);
            ret.Append(_ExpressaoPredExp);
            return ret;
        }

        #region Propriedades de Leitura e Escrita
        /// <summary>
        /// !
        /// </summary>
        public IExpressaoSQLTerminal ExpressaoTerminal
        {
            get { return _ExpressaoTerminal; }
            set { _ExpressaoTerminal = value; }
        }

        /// <summary>
        /// PredExp
        /// </summary>
        public IExpressaoSQLPredExp ExpressaoPredExp
        {
            get { return _ExpressaoPredExp; }
            set { _ExpressaoPredExp = value; }
        }

        #endregion
    }
}
