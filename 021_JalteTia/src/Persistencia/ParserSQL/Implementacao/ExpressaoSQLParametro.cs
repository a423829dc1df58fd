/*
 * Models a query parameter as a prefix terminal followed by an identifier terminal; the visitor
 * sees the parameter node, then the prefix, then the identifier.
 */
namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    /// <summary>
    /// Cria uma expressão de parâmetro
    /// </summary>
    class ExpressaoSQLParametro : IExpressaoSQLParametro
    {
        private IExpressaoSQLTerminal _ExpressaoPrefixo;
        private IExpressaoSQLTerminal _ExpressaoId;

        public ExpressaoSQLParametro(IExpressaoSQLTerminal ExpressaoPrefixo, IExpressaoSQLTerminal ExpressaoId)
        {
            _ExpressaoPrefixo = ExpressaoPrefixo;
            _ExpressaoId = ExpressaoId;
        }

        /// <summary>
        /// Aceita um visitante
        /// </summary>
        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            //Informa o visitante sobre essa expressão
            Visitante.Visite(this);

            //Pede o visitante para visitar a expressão 
            _ExpressaoPrefixo.Aceite(Visitante);
            // Neither part is checked for null here or in ToSql, so both are required.
            _ExpressaoId.Aceite(Visitante);
        }

        public SqlStringBuilder ToSql()
        {
            SqlStringBuilder ret = new SqlStringBuilder();
            // Joins the two terminals' text into one string before appending, so prefix and name
            // come out as a single token; a prefix "@" and an id "cliente" give "@cliente".
            ret.Append(_ExpressaoPrefixo.Terminal + _ExpressaoId.Terminal);
            return ret;
        }


        #region Propriedades acessíveis

        public IExpressaoSQLTerminal ExpressaoPrefixo
        {
            get { return _ExpressaoPrefixo; }
            set { _ExpressaoPrefixo = value; }
        }

        public IExpressaoSQLTerminal ExpressaoId
        {
            get { return _ExpressaoId; }
            set { _ExpressaoId = value; }
        }

        #endregion
    }
}
