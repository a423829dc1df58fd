
/*
 * Numbers the movement directions: entry 0, exit 1, transfer 2.
 */
namespace GalraRex.DominioProblema.Enumeradores
{
    public enum EStatusMovimentoCaracteristica
    {
        Entrada = 0,
        Saida = 1,
        Transferencia = 2
    }
}
