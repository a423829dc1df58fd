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
        VALOR
    }
}
