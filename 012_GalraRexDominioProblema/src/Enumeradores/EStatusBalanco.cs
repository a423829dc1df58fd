
/*
 * Numbers the stock count states from Aberto (0) to Cancelado (3).
 */
namespace GalraRex.DominioProblema.Enumeradores
{
    public enum EStatusBalanco
    {
        Aberto = 0,
        Iniciado = 1,
        Finalizado = 2,
        Cancelado = 3
    }
}
