/*
 * Message kinds from error to debug; MENSAGEM_ERRO is the zero default.
 */
namespace JalteTia.Base
{
    public enum ENMTiposDeMensagem
    {
        MENSAGEM_ERRO,
        MENSAGEM_ADVERTENCIA,
        MENSAGEM_INFORMACAO,
        MENSAGEM_DEBUG
    }
}
