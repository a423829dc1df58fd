
/*
 * Codes for balance log entries, which start at 1, not 0.
 */
namespace GalraRex.DominioProblema.Enumeradores
{
    public enum ETipoCodigoLogBalanco
    {
        NaoLocalizado = 1,
        JaInserido = 2,
        Movimentacao = 3,
        ProdutoEmBalanco = 4
    }
}
