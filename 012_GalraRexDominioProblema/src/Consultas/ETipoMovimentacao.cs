/*
 * Numbers the movement kinds from 0: NFe, MDFe and two balance kinds.
 */
namespace GalraRex.DominioProblema.Consultas
{
    public enum ETipoMovimentacao
    {
        NFe = 0,
        MDFe = 1,
        Balanco = 2,
        BalancoContagem = 3
    }
}
