/*
 * Screen states, with Neutro as the zero default.
 */
namespace JalteTia.Enumeradores.Apresentacao
{
    public enum EnumeradorEstadosTela
    {
        Neutro,
        Insercao,
        Observacao,
        Exclusao
    }
}
