/*
 * Models one join: an optional direction terminal, the JOIN terminal, the joined table, the ON
 * terminal and the join condition. The four-argument constructor passes a null direction. The
 * five-argument one takes the direction explicitly. ToSql emits the parts in written order. Aceite
 * visits the join node and then its parts in the same order, skipping only an unset direction. All
 * parts are read-write properties.
 */
using System.Linq;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    /// <summary>
    /// Class: Join
    /// </summary>
    class ExpressaoSQLJoin : IExpressaoSQLJoin
    {

        #region PROPRIEDADES

        private IExpressaoSQLTerminal _ExpressaoDirecaoJoin;

        private IExpressaoSQLTerminal _ExpressaoJoin;

        private IExpressaoSQLTableJoin _ExpressaoTableJoin;

        private IExpressaoSQLTerminal _ExpressaoOn;

        private IExpressaoSQLExpression _ExpressaoExpression;

        #endregion

        #region CONSTRUTOR

        /// <summary>
        /// Forwards null as the direction, so the node has no direction terminal and both walks
        /// begin at JOIN.
        /// </summary>
        public ExpressaoSQLJoin(
            IExpressaoSQLTerminal ExpressaoJoin,
            IExpressaoSQLTableJoin ExpressaoTableJoin,
            IExpressaoSQLTerminal ExpressaoOn,
            IExpressaoSQLExpression ExpressaoExpression
        ) : this(null, ExpressaoJoin, ExpressaoTableJoin, ExpressaoOn, ExpressaoExpression) { }

        /// <summary>
        /// EXPERSSÃO JOIN
        /// </summary>
        /// <param name="ExpressaoDirecaoJoin">DIREÇÃO</param>
        /// <param name="ExpressaoJoin">JOIN</param>
        /// <param name="ExpressaoTableJoin">TABELA</param>
        /// <param name="ExpressaoOn">REFERÊNCIA</param>
        /// <param name="ExpressaoExpression">CONTEÚDO</param>
        public ExpressaoSQLJoin(
            IExpressaoSQLTerminal ExpressaoDirecaoJoin,
            IExpressaoSQLTerminal ExpressaoJoin,
            IExpressaoSQLTableJoin ExpressaoTableJoin,
            IExpressaoSQLTerminal ExpressaoOn,
            IExpressaoSQLExpression ExpressaoExpression
        ) {
            // Stores each part as given. Only the direction may be null, because Aceite checks no
            // other part.
            _ExpressaoDirecaoJoin = ExpressaoDirecaoJoin;
            _ExpressaoJoin = ExpressaoJoin;
            _ExpressaoTableJoin = ExpressaoTableJoin;
            _ExpressaoOn = ExpressaoOn;
            _ExpressaoExpression = ExpressaoExpression;
        }

        #endregion

        #region ACEITE

        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            Visitante.Visite(this);
            // The direction is the one optional part; the other four are visited without checks.
            if (_ExpressaoDirecaoJoin != null) _ExpressaoDirecaoJoin.Aceite(Visitante);
            _ExpressaoJoin.Aceite(Visitante);
            _ExpressaoTableJoin.Aceite(Visitante);
            _ExpressaoOn.Aceite(Visitante);
            _ExpressaoExpression.Aceite(Visitante);
        }

        #endregion

        #region TO SQL

        public SqlStringBuilder ToSql()
        {
            // The direction is appended even when null. When set, it comes before JOIN, matching
            // the written order.
            SqlStringBuilder Result = new SqlStringBuilder();
            Result.Append(_ExpressaoDirecaoJoin);
            Result.Append(_ExpressaoJoin);
            Result.Append(_ExpressaoTableJoin);
            Result.Append(_ExpressaoOn);
            Result.Append(_ExpressaoExpression);
            return Result;
        }

        #endregion

        #region GET/SET

        /// <summary>
        /// Setters replace parts directly. Setting a part other than the direction to null makes
        /// the next Aceite dereference a null part.
        /// </summary>
        public IExpressaoSQLTerminal ExpressaoDirecaoJoin
        {
            get { return _ExpressaoDirecaoJoin; }
            set { _ExpressaoDirecaoJoin = value; }
        }

        public IExpressaoSQLTerminal ExpressaoJoin
        {
            get { return _ExpressaoJoin; }
            set { _ExpressaoJoin = value; }
        }

        public IExpressaoSQLTableJoin ExpressaoTableJoin
        {
            get { return _ExpressaoTableJoin; }
            set { _ExpressaoTableJoin = value; }
        }

        public IExpressaoSQLTerminal ExpressaoOn
        {
            get { return _ExpressaoOn; }
            set { _ExpressaoOn = value; }
        }

        public IExpressaoSQLExpression ExpressaoExpression
        {
            get { return _ExpressaoExpression; }
            set { _ExpressaoExpression = value; }
        }

        #endregion

    }
}
