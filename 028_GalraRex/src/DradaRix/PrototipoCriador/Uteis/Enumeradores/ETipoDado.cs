namespace DradaRix.PrototipoCriador.Uteis.Enumeradores
{
    public enum ETipoDado
    {
        /// <summary>
        /// Starts at 1, so the default value 0 matches no member.
        /// </summary>
        ALFANUMERICO = 1,
        BOOLEANO,
        CARACTERE,
        DATA,
        ENUMERADO,
        NENHUM,
        NUMERICO,
        VALOR,

        /// <summary>
        /// The names the callers use for the same kinds; each stands for the kind above with the
        /// same value, so a kind set under one name is read under the other.
        /// </summary>
        Texto = ALFANUMERICO, String = ALFANUMERICO, TEXTO = ALFANUMERICO, PALAVRA = ALFANUMERICO,
        Data = DATA,
        Numerico = NUMERICO, INTEIRO = NUMERICO, Decimal = NUMERICO,
        Moeda = VALOR, Double = VALOR,
        Situacao = ENUMERADO, ENUMERADOR = ENUMERADO,
        LOGICO = BOOLEANO
    }
}
