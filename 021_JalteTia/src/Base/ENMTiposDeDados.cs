/*
 * Four data type kinds; TIPO_STRING is zero and therefore the default.
 */
namespace JalteTia.Base
{
    public enum ENMTiposDeDados {TIPO_STRING,TIPO_DATA,TIPO_NUMERICO,TIPO_BOOLEANO}
}
