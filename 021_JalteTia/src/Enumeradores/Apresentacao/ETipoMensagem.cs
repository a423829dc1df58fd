/*
 * Four message kinds; ADVERTENCIA is zero and therefore the default.
 */
namespace JalteTia.Enumeradores.Apresentacao
{
    public enum ETipoMensagem
    {
        ADVERTENCIA,
        FALHA,
        INFORMATIVA,
        INTERROGATIVA
    }
}
