/*
 * Input mask kinds; NENHUMA comes first and is therefore the zero default.
 */
namespace JalteTia.Base
{
    public enum ENMMascaras
    {
        NENHUMA,
        DATA,
        CPF,
        CEP,
        CNPJ,
        VALOR,
        LETRAS,
        ALFANUMERICO,
        FLUTUANTE,
        HORA,
        CUSTOMIZADA
    }
}
