/*
 * Cash register kind: general (0) or daily (1).
 */
namespace GalraRex.DominioProblema.Financeiro
{
    public enum ETipoCaixa
    {
        Geral = 0,
        Diario = 1
    }
}
