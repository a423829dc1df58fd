/*
 * Holds an aggregate call parsed from SQL as four child nodes: the aggregate name, a parenthesis
 * token, the inner expression and the other parenthesis token. The parser creates it with exactly
 * the four symbols of its grammar rule. ToSql and Aceite both process the children in
 * constructor-argument order.
 */
using JalteTia.Persistencia.ParserSQL;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
        public class ExpressaoSQLAggregate : IExpressaoSQLAggregate
    {
        private IExpressaoSQL _ExpressaoAgregada;
        private IExpressaoSQL _ExpressaoParenteseDireita;
        private IExpressaoSQL _ExpressaoExpressao;
        private IExpressaoSQL _ExpressaoParenteseEsquerda;

        public ExpressaoSQLAggregate(IExpressaoSQL ExpressaoAgregada, IExpressaoSQL ExpressaoParenteseDireita, IExpressaoSQL ExpressaoExpressao, IExpressaoSQL ExpressaoParenteseEsquerda)
        {
            _ExpressaoAgregada = ExpressaoAgregada;
            _ExpressaoParenteseDireita = ExpressaoParenteseDireita;
            _ExpressaoExpressao = ExpressaoExpressao;
            _ExpressaoParenteseEsquerda = ExpressaoParenteseEsquerda;
        }

        /// <summary>
        /// Parts are emitted in constructor order, so the output follows the order of symbols in
        /// the grammar rule.
        /// </summary>
        public SqlStringBuilder ToSql()
        {
            SqlStringBuilder sb = new SqlStringBuilder();
            sb.Append(_ExpressaoAgregada);
            sb.Append(_ExpressaoParenteseDireita);
            sb.Append(_ExpressaoExpressao);
            sb.Append(_ExpressaoParenteseEsquerda);
            return sb;
        }


        /// <summary>
        /// Pre-order: the visitor sees the aggregate before its parts. All four parts are required
        /// here because none is null-checked.
        /// </summary>
        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
        	Visitante.Visite(this);
            _ExpressaoAgregada.Aceite(Visitante);
            _ExpressaoParenteseDireita.Aceite(Visitante);
            _ExpressaoExpressao.Aceite(Visitante);
            _ExpressaoParenteseEsquerda.Aceite(Visitante);
        }
    }
}
