/*
 * Gives each criterion-type constant a named enum member, so code can switch on a criterion's
 * Identificador; each member's value is the matching EnumeradorTipoCriterio constant.
 */
namespace JalteTia.Enumeradores.DominioProblema
{
    /// <summary>
    /// The Identificador of each EnumeradorTipoCriterio (its constants), for switches.
    /// </summary>
    public enum EnumeradorTipoCriterioIdentificador
    {
        Igual = EnumeradorTipoCriterio.IGUAL,
        Maior = EnumeradorTipoCriterio.MAIOR,
        MaiorIgual = EnumeradorTipoCriterio.MAIOR_IGUAL,
        Menor = EnumeradorTipoCriterio.MENOR,
        MenorIgual = EnumeradorTipoCriterio.MENOR_IGUAL,
        Diferente = EnumeradorTipoCriterio.DIFERENTE,
        Entre = EnumeradorTipoCriterio.ENTRE,
        /// <summary>
        /// Contem takes the CONTIDO constant even though the two names differ.
        /// </summary>
        Contem = EnumeradorTipoCriterio.CONTIDO,
        ComecaCom = EnumeradorTipoCriterio.COMECA_COM
    }
}
