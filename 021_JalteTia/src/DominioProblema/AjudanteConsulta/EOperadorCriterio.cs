/*
 * Defines the comparison operators for query criteria as an enumeration-style class; each one has
 * a numeric id, a description and the SQL operator text. Every static property builds a new
 * instance on each access. ObjetoValorCriterio chooses how to lay out values by the id, so ids 5
 * to 8 must keep their numbers.
 */
using JalteTia.Enumeradores;

namespace JalteTia.DominioProblema.AjudanteConsulta
{
    public class EOperadorCriterio : EnumeradorAbstrato<EOperadorCriterio>
    {
        #region Atributos
        private  string _operador;
        #endregion

        /// <summary>
        /// Only this constructor sets Operador. The other two leave it null, so expressions built
        /// from them carry no operator text.
        /// </summary>
        public EOperadorCriterio(object id, string descricao, string operador) : base(id, descricao)
        {
            Operador = operador;
        }
        public EOperadorCriterio(object id, string descricao) : base(id, descricao)
        {
        }
        public EOperadorCriterio(object id) : base(id)
        {
        }

        /// <summary>
        /// Igual a
        /// </summary>
        public static EOperadorCriterio Igual
        {
            get { return new EOperadorCriterio(1, "IGUAL", "="); }
        }

        /// <summary>
        /// Maior ou igual a
        /// </summary>
        public static EOperadorCriterio MaiorIgual
        {
            get { return new EOperadorCriterio(2, "MAIOR IGUAL", ">="); }
        }

        /// <summary>
        /// Menor ou igual a
        /// </summary>
        public static EOperadorCriterio MenorIgual
        {
            get { return new EOperadorCriterio(3, "MENOR IGUAL", "<="); }
        }

        /// <summary>
        /// Diferente de
        /// </summary>
        public static EOperadorCriterio Diferente
        {
            get { return new EOperadorCriterio(4, "DIFERENTE", "<>"); }
        }

        /// <summary>
        /// Contido em
        /// </summary>
        public static EOperadorCriterio Contido
        {
            get { return new EOperadorCriterio(5, "CONTIDO", "IN"); }
        }

        /// <summary>
        /// Entre dois valores
        /// </summary>
        public static EOperadorCriterio EntreDoisValores
        {
            get { return new EOperadorCriterio(6, "ENTRE DOIS VALORES", "BETWEEN"); }
        }

        /// <summary>
        /// Inicia com
        /// </summary>
        public static EOperadorCriterio IniciaCom
        {
            get { return new EOperadorCriterio(7, "INICIA COM", "LIKE"); }
        }

        /// <summary>
        /// Termina com
        /// </summary>
        public static EOperadorCriterio TerminaCom
        {
            // Shares LIKE with IniciaCom, and the two differ only by id. ObjetoValorCriterio uses
            // the id to put the percent wildcard after the value for 7 and before it for 8.
            get { return new EOperadorCriterio(8, "TERMINA COM", "LIKE"); }
        }

        public string Operador
        {
            get { return _operador; }
            set { _operador = value; }
        }
    }
}
