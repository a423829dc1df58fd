/*
 * Options for the Balancete report: closing id and date range as strings, plus flags for synthetic
 * view, landscape layout, credits and debits, accumulated result balances, per-movement mode and
 * prior balance.
 */
namespace GalraRex.DominioProblema.Relatorios.Balancete {
    public class DTOParametrosRelatorioBalancete : IDTOParametrosRelatorioBalancete {
        public string IdFechamentoContabil { get; set; }
        /// <summary>
        /// Dates are kept as strings; nothing here parses or checks them.
        /// </summary>
        public string DataInicial { get; set; }
        public string DataFinal { get; set; }
        public bool Sintetico { get; set; }
        public bool Paisagem { get; set; }
        public bool MostrarCreditoDebitos { get; set; }
        public bool AcumularSaldoContasDeResultado { get; set; }
        public bool RelatorioPorMovimentacao { get; set; }
        public bool ExibirSaldoAnterior { get; set; }
    }
}
