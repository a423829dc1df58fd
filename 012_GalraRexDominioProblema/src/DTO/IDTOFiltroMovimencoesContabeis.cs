/*
 * Declares a filter for accounting movements, with the date range and movement number as strings
 * and flags for the previous balance and an analytic trial balance.
 */
namespace GalraRex.DominioProblema.DTO
{
    public interface IDTOFiltroMovimencoesContabeis
    {
        string DataInicial { get; set; }
        string DataFinal { get; set; }
        int TipoMovimento { get; set; }
        string ContaContabil { get; set; }
        string NumeroMovimento { get; set; }
        string TipoConta { get; set; }
        bool ExibirSaldoAnterior { get; set; }
        bool BalanceteAnalitico { get; set; }
    }
}
