/*
 * Represents one predicate of a condition, built in one of seven grammar forms: EXISTS subquery,
 * IS [NOT] NULL, a bare AddExp, AddExp IN tuple, AddExp LIKE literal, AddExp operator AddExp, and
 * AddExp [NOT] BETWEEN AddExp AND AddExp. Each constructor fills only the fields of its form and
 * leaves the rest null. ToSql and Aceite recover the form by testing which fields are set, in a
 * fixed order: Exists, then Value, then Between, Like, In and finally the operator form. Because
 * the public setters can fill fields after construction, that order decides which form wins when
 * several marker fields are set.
 */
using System;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    public class ExpressaoSQLPredExp : IExpressaoSQLPredExp
    {
        /// <summary>
        /// Left operand shared by every AddExp form; it is null only in the EXISTS and IS NULL
        /// forms.
        /// </summary>
        private IExpressaoSQLAddExp _ExpressaoAddExpEsquerda;
        private IExpressaoSQLTerminal _ExpressaoAddExpOperador;
        private IExpressaoSQLAddExp _ExpressaoAddExpDireita;
        private IExpressaoSQLTerminal _ExpressaoIn;
        private IExpressaoSQLTuple _ExpressaoTuple;
        private IExpressaoSQLTerminal _ExpressaoLike;
        private IExpressaoSQLTerminal _ExpressaoStringLiteral;
        /// <summary>
        /// Operand of the IS [NOT] NULL form; a non-null value selects that form in ToSql and
        /// Aceite unless Exists is also set.
        /// </summary>
        private IExpressaoSQLValue _ExpressaoValue;
        /// <summary>
        /// Shared by IS NOT NULL and NOT BETWEEN; its presence only adds the word and never chooses
        /// a form by itself.
        /// </summary>
        private IExpressaoSQLTerminal _ExpressaoNot;
        private IExpressaoSQLTerminal _ExpressaoIs;
        private IExpressaoSQLTerminal _ExpressaoNull;
        private IExpressaoSQLTerminal _ExpressaoBetween;
        private IExpressaoSQLAddExp _ExpressaoAddExp1;
        private IExpressaoSQLTerminal _ExpressaoAnd;
        private IExpressaoSQLAddExp _ExpressaoAddExp2;
        /// <summary>
        /// Tested first: when set, the EXISTS form is emitted regardless of any other field.
        /// </summary>
        private IExpressaoSQLTerminal _ExpressaoExists;
        private IExpressaoSQLTerminal _ExpressaoParEsquerdo;
        private IExpressaoSQLSelectStm _ExpressaoSelect;
        private IExpressaoSQLTerminal _ExpressaoParDireito;

        #region Criando a Expressões de Exists
        /// <summary>
        /// PredExp : | EXISTS ( SelectStm )
        /// </summary>
        public ExpressaoSQLPredExp(IExpressaoSQLTerminal ExpressaoExists, IExpressaoSQLTerminal ExpressaoParEsquerdo, IExpressaoSQLSelectStm ExpressaoSelect, IExpressaoSQLTerminal ExpressaoParDireito)
        {
            // Once EXISTS is set, all four parts are visited without null checks, so the
            // parentheses and the select must be given.
            _ExpressaoExists = ExpressaoExists;
            _ExpressaoParEsquerdo = ExpressaoParEsquerdo;
            _ExpressaoSelect = ExpressaoSelect;
            _ExpressaoParDireito = ExpressaoParDireito;
        }
        #endregion

        #region Criando a Expressão Single

        /// <summary>
        /// PredExp : | AddExp
        /// </summary>
        public ExpressaoSQLPredExp(IExpressaoSQLAddExp ExpressaoAddExpEsquerda)
        {
            // The bare form. The In, Like, operator and Between constructors chain here to store
            // the left operand before adding their own fields.
            _ExpressaoAddExpEsquerda = ExpressaoAddExpEsquerda;
        }
        #endregion

        #region Criando Expressões de IsNull e IsNotNull
        /// <summary>
        /// PredExp : | ScalarExp IS NULL
        /// </summary>
        public ExpressaoSQLPredExp(IExpressaoSQLValue ExpressaoValue, IExpressaoSQLTerminal ExpressaoIs, IExpressaoSQLTerminal ExpressaoNull):this(ExpressaoValue, ExpressaoIs, null, ExpressaoNull)
        {
        }

        /// <summary>
        /// PredExp : | ScalarExp IS NOT NULL
        /// </summary>
        public ExpressaoSQLPredExp(IExpressaoSQLValue ExpressaoValue, IExpressaoSQLTerminal ExpressaoIs, IExpressaoSQLTerminal ExpressaoNot, IExpressaoSQLTerminal ExpressaoNull)
        {
            // The IS NULL constructor routes here with null in the Not slot, so x IS NULL and x IS
            // NOT NULL differ only in _ExpressaoNot. Is and Null must be set, because Aceite
            // visits them unchecked.
            _ExpressaoValue = ExpressaoValue;
            _ExpressaoNot = ExpressaoNot;
            _ExpressaoIs = ExpressaoIs;
            _ExpressaoNull = ExpressaoNull;
        }
        #endregion

        #region Criando Expressões de In
        /// <summary>
        /// PredExp : | AddExp In Tuple
        /// </summary>
        public ExpressaoSQLPredExp(IExpressaoSQLAddExp ExpressaoAddExpEsquerda, IExpressaoSQLTerminal ExpressaoIn, IExpressaoSQLTuple ExpressaoTuple)
            : this(ExpressaoAddExpEsquerda)
        {
            // Three constructors share the shape AddExp, terminal, third argument. The static type
            // of the third argument (tuple, terminal or AddExp) picks the In, Like or operator
            // form.
            _ExpressaoIn = ExpressaoIn;
            _ExpressaoTuple = ExpressaoTuple;
        }
        #endregion

        #region Criando Expressões de Like
        /// <summary>
        /// PredExp : | AddExp Like string_literal
        /// </summary>
        public ExpressaoSQLPredExp(IExpressaoSQLAddExp ExpressaoAddExpEsquerda, IExpressaoSQLTerminal ExpressaoLike, IExpressaoSQLTerminal ExpressaoStringLiteral)
            : this(ExpressaoAddExpEsquerda)
        {
            // In the Like form the right side is a single terminal holding the literal, not an
            // AddExp.
            _ExpressaoLike = ExpressaoLike;
            _ExpressaoStringLiteral = ExpressaoStringLiteral;
        }
        #endregion

        #region Criando Expressões com Operadores
        /// <summary>
        /// PredExp : | AddExp BoolOp AddExp
        /// </summary>
        public ExpressaoSQLPredExp(IExpressaoSQLAddExp ExpressaoAddExpEsquerda, IExpressaoSQLTerminal ExpressaoAddExpOperador, IExpressaoSQLAddExp ExpressaoAddExpDireita)
            : this(ExpressaoAddExpEsquerda)
        {
            //Atribui o operador
            _ExpressaoAddExpOperador = ExpressaoAddExpOperador;

            //Atribui expressão da direita
            _ExpressaoAddExpDireita = ExpressaoAddExpDireita;
        }
        #endregion

        #region Criando Expressões de Between
        /// <summary>
        /// PredExp : | AddExp Not Between AddExp And AddExp
        /// </summary>
        public ExpressaoSQLPredExp(IExpressaoSQLAddExp ExpressaoAddExpEsquerda, IExpressaoSQLTerminal ExpressaoNot, IExpressaoSQLTerminal ExpressaoBetween, IExpressaoSQLAddExp ExpressaoAddExp1, IExpressaoSQLTerminal ExpressaoAnd, IExpressaoSQLAddExp ExpressaoAddExp2)
            : this(ExpressaoAddExpEsquerda)
        {
            // Builds the NOT BETWEEN form. The plain BETWEEN constructor chains here with null for
            // Not, so the two differ only in _ExpressaoNot.
            _ExpressaoNot = ExpressaoNot;
            _ExpressaoBetween = ExpressaoBetween;
            _ExpressaoAddExp1 = ExpressaoAddExp1;
            _ExpressaoAnd = ExpressaoAnd;
            _ExpressaoAddExp2 = ExpressaoAddExp2;
        }

        /// <summary>
        /// PredExp : | AddExp Between AddExp And AddExp
        /// </summary>
        public ExpressaoSQLPredExp(IExpressaoSQLAddExp ExpressaoAddExpEsquerda, IExpressaoSQLTerminal ExpressaoBetween, IExpressaoSQLAddExp ExpressaoAddExp1, IExpressaoSQLTerminal ExpressaoAnd, IExpressaoSQLAddExp ExpressaoAddExp2) : this (ExpressaoAddExpEsquerda, null, ExpressaoBetween, ExpressaoAddExp1, ExpressaoAnd, ExpressaoAddExp2)
        {
        }
        #endregion
        /// <summary>
        /// Emits the text of whichever form is stored, testing the marker fields in priority order
        /// and returning from the first match. For x NOT BETWEEN 1 AND 5, Exists and Value are
        /// null, so x is appended; Between is set, so NOT, BETWEEN, 1, AND and 5 follow.
        /// </summary>
        public SqlStringBuilder ToSql()
        {
            SqlStringBuilder ret = new SqlStringBuilder();

            #region Exists
            if (_ExpressaoExists != null)
            {
                ret.Append(_ExpressaoExists);
                ret.Append(_ExpressaoParEsquerdo);
                ret.Append(_ExpressaoSelect);
                ret.Append(_ExpressaoParDireito);
                return ret;
            }
            #endregion

            #region IsNull e IsNotNull
            else if (_ExpressaoValue != null)
            {
                ret.Append(_ExpressaoValue);
                ret.Append(_ExpressaoIs);
                // Null in the plain IS NULL form, so the output there depends on how
                // SqlStringBuilder.Append treats a null node.
                ret.Append(_ExpressaoNot);
                ret.Append(_ExpressaoNull);
                return ret;
            }
            #endregion
            #region Comum
            else
            {
                // Every remaining form starts with the left operand, so it is appended once before
                // the branch chooses the tail.
                ret.Append(_ExpressaoAddExpEsquerda);

                #region Between
                // Between is tested before Like and In. Only the Between constructors set it, so
                // right after construction at most one of Between, Like and In is non-null.
                if (_ExpressaoBetween != null)
                {
                    ret.Append(_ExpressaoNot);
                    ret.Append(_ExpressaoBetween);
                    ret.Append(_ExpressaoAddExp1);
                    ret.Append(_ExpressaoAnd);
                    ret.Append(_ExpressaoAddExp2);
                    return ret;
                }
                #endregion

                #region Like
                else if (_ExpressaoLike != null)
                {
                    ret.Append(_ExpressaoLike);
                    ret.Append(_ExpressaoStringLiteral);
                    return ret;
                }
                #endregion

                #region In
                else if (_ExpressaoIn != null)
                {
                    ret.Append(_ExpressaoIn);
                    ret.Append(_ExpressaoTuple);
                    return ret;
                }
                #endregion

                #region Operador
                else
                {
                    // Also reached by the bare AddExp form, where the operator and right operand
                    // are both null; Aceite guards them, but this branch appends them as they are.
                    ret.Append(_ExpressaoAddExpOperador);
                    ret.Append(_ExpressaoAddExpDireita);
                    return ret;
                }
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// Aceita um visitante
        /// </summary>
        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            //Informa o visitante sobre essa expressão
            Visitante.Visite(this);

            #region Exists
            // Follows ToSql's branch order, so after this predicate node itself the visitor sees
            // the parts in the order they appear in the text.
            if (_ExpressaoExists != null)
            {
                _ExpressaoExists.Aceite(Visitante);
                _ExpressaoParEsquerdo.Aceite(Visitante);
                _ExpressaoSelect.Aceite(Visitante);
                _ExpressaoParDireito.Aceite(Visitante);
            }
            #endregion

            #region IsNull e IsNotNull
            else if (_ExpressaoValue != null)
            {
                // The operand is visited before the IS, NOT and NULL keywords, matching its
                // position in the text.
                _ExpressaoValue.Aceite(Visitante);
                _ExpressaoIs.Aceite(Visitante);
                // Optional, so it is visited only in the NOT form.
                if (_ExpressaoNot != null) _ExpressaoNot.Aceite(Visitante);
                _ExpressaoNull.Aceite(Visitante);
            }
            #endregion

            #region Expressões Comuns
            else
            {
                //Pede o visitante para visitar a expressão da esquerda que é obrigatória
                _ExpressaoAddExpEsquerda.Aceite(Visitante);

                #region Between
                if (_ExpressaoBetween != null)
                {
                    if (_ExpressaoNot != null) _ExpressaoNot.Aceite(Visitante);
                    _ExpressaoBetween.Aceite(Visitante);
                    _ExpressaoAddExp1.Aceite(Visitante);
                    _ExpressaoAnd.Aceite(Visitante);
                    _ExpressaoAddExp2.Aceite(Visitante);
                }
                #endregion

                #region Like
                else if (_ExpressaoLike != null)
                {
                    _ExpressaoLike.Aceite(Visitante);
                    _ExpressaoStringLiteral.Aceite(Visitante);
                }
                #endregion

                #region In
                else if (_ExpressaoIn != null)
                {
                    _ExpressaoIn.Aceite(Visitante);
                    _ExpressaoTuple.Aceite(Visitante);
                }
                #endregion

                #region Operador
                else
                {
                    //Pede o visitante para visitar o operador caso exista
                    if (_ExpressaoAddExpOperador != null) _ExpressaoAddExpOperador.Aceite(Visitante);

                    //Pede o visitante para visitar a expressão da direita caso exista
                    if (_ExpressaoAddExpDireita != null) _ExpressaoAddExpDireita.Aceite(Visitante);
                }
                #endregion
            }
            #endregion
        }

        #region Propriedades acessíveis
        /// <summary>
        /// Setters replace parts after construction without re-checking the form, so assigning a
        /// marker field on an existing node can change which branch ToSql and Aceite take.
        /// </summary>
        public IExpressaoSQLAddExp ExpressaoAddExpEsquerda
        {
            get { return _ExpressaoAddExpEsquerda; }
            set { _ExpressaoAddExpEsquerda = value; }
        }

        public IExpressaoSQLTerminal ExpressaoAddExpOperador
        {
            get { return _ExpressaoAddExpOperador; }
            set { _ExpressaoAddExpOperador = value; }
        }

        public IExpressaoSQLAddExp ExpressaoAddExpDireita
        {
            get { return _ExpressaoAddExpDireita; }
            set { _ExpressaoAddExpDireita = value; }
        }

        public IExpressaoSQLTerminal ExpressaoIn
        {
            get { return _ExpressaoIn; }
            set { _ExpressaoIn = value; }
        }

        public IExpressaoSQLTuple ExpressaoTuple
        {
            get { return _ExpressaoTuple; }
            set { _ExpressaoTuple = value; }
        }

        public IExpressaoSQLTerminal ExpressaoLike
        {
            get { return _ExpressaoLike; }
            set { _ExpressaoLike = value; }
        }

        public IExpressaoSQLTerminal ExpressaoStringLiteral
        {
            get { return _ExpressaoStringLiteral; }
            set { _ExpressaoStringLiteral = value; }
        }

        /// <summary>
        /// Assigning a non-null value here switches the node to the IS NULL form unless Exists is
        /// set, whatever AddExp fields it holds.
        /// </summary>
        public IExpressaoSQLValue ExpressaoValue
        {
            get { return _ExpressaoValue; }
            set { _ExpressaoValue = value; }
        }

        public IExpressaoSQLTerminal ExpressaoNot
        {
            get { return _ExpressaoNot; }
            set { _ExpressaoNot = value; }
        }

        public IExpressaoSQLTerminal ExpressaoIs
        {
            get { return _ExpressaoIs; }
            set { _ExpressaoIs = value; }
        }

        public IExpressaoSQLTerminal ExpressaoNull
        {
            get { return _ExpressaoNull; }
            set { _ExpressaoNull = value; }
        }

        /// <summary>
        /// Setting this on a node built in another AddExp form makes it render as BETWEEN, since
        /// Between is tested before Like, In and the operator form.
        /// </summary>
        public IExpressaoSQLTerminal ExpressaoBetween
        {
            get { return _ExpressaoBetween; }
            set { _ExpressaoBetween = value; }
        }

        public IExpressaoSQLAddExp ExpressaoAddExp1
        {
            get { return _ExpressaoAddExp1; }
            set { _ExpressaoAddExp1 = value; }
        }

        public IExpressaoSQLTerminal ExpressaoAnd
        {
            get { return _ExpressaoAnd; }
            set { _ExpressaoAnd = value; }
        }

        public IExpressaoSQLAddExp ExpressaoAddExp2
        {
            get { return _ExpressaoAddExp2; }
            set { _ExpressaoAddExp2 = value; }
        }
        #endregion
    }
}
