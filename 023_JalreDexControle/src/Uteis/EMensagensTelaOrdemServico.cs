/*
 * Enumerates message identifiers; its single member is explicitly numbered zero.
 */
namespace JalreDex.Controle.Uteis
{
    public enum EMensagensTelaOrdemServico
    {
        SELECIONAR_PACIENTE = 0
    }
}
