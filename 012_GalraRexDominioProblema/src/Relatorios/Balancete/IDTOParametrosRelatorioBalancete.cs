/*
 * Declares the Balancete report's parameters: IdFechamentoContabil, start and end dates held as
 * strings rather than DateTime, and six boolean flags choosing layout and content.
 */
namespace GalraRex.DominioProblema.Relatorios.Balancete
{
    public interface IDTOParametrosRelatorioBalancete
    {
        string IdFechamentoContabil { get; set; }
        string DataInicial { get; set; }
        string DataFinal { get; set; }
        bool Sintetico { get; set; }
        bool Paisagem { get; set; }
        bool MostrarCreditoDebitos { get; set; }
        bool AcumularSaldoContasDeResultado { get; set; }
        bool RelatorioPorMovimentacao { get; set; }
        bool ExibirSaldoAnterior { get; set; }
    }
}
