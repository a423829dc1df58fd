namespace GalraRex.DominioProblema.Relatorios {
    using GalraRex.DominioProblema.Relatorios.Balancete;
    using JalteTia.DominioProblema.Relatorio;
    using System.Collections.Generic;

    /// <summary>
    /// Representa os dados que serão impressos no relatório Balancete.
    /// </summary>
    public class ImpressaoRelatorioBalancete {
        /// <summary>
        /// The constructor never sets this, so it stays null until the caller assigns it, unlike
        /// the other report holders here.
        /// </summary>
        public RelatorioPadrao RelatorioPadrao { get; set; }
        public bool FormatoPaisagem { get; set; }
        public bool MostrarSintetico { get; set; }
        public bool MostrarDebitosCreditos { get; set; }
        public bool ExibirSaldoAnterior { get; set; }
        public List<ItemRelatorioBalancete> ItensRelatorioBalancete { get; set; }

        /// <summary>
        /// Inicializa uma nova instância da classe <see cref="ImpressaoRelatorioBalancete"/>
        /// </summary>
        public ImpressaoRelatorioBalancete() {
            // Only the item list is created here, so the list starts empty and callers can add to
            // it without a null check.
            ItensRelatorioBalancete = new List<ItemRelatorioBalancete>();
        }
    }
}
