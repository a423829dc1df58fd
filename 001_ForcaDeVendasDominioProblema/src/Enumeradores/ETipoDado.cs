namespace ForcaDeVendas.DominioProblema.Enumeradores
{
    /// <summary>
    /// Data kind of a lookup field; decides which criteria are offered and how the value is
    /// written into the filter. The names the callers use for one kind share its value.
    /// </summary>
    public enum ETipoDado
    {
        Texto = 1,
        Numero = 2,
        Data = 3,
        DataHora = 4,
        String = Texto, STRING = Texto, EString = Texto, Alfa = Texto,
        Numerico = Numero, INTEIRO = Numero, Inteiro = Numero, ELong = Numero
    }
}
