/*
 * Each value is the period's approximate length in days; Semestral, for example, is 180.
 */
namespace GalraRex.DominioProblema.Cadastros.MetasVendas
{
    public enum ETipoSazonalidadeMetas
    {
        Anual = 365,
        Semestral = 180,
        Trimestral = 90,
        Bimestral = 60,
        Mensal = 30,
        Semanal = 7
    }
}
