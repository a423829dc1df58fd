namespace GalraRex.DominioProblema.Relatorios.ResumoMovimentacoes {
    using JalteTia.DominioProblema.Relatorio;
    using System.Collections.Generic;

    /// <summary>
    /// Classe responsável pelos dados que serão impressos no relatório Resumo de Movimentações.
    /// </summary>
    public class ImpressaoResumoMovimentacoes {
        // Propriedades
        public RelatorioPadrao RelatorioPadrao { get; set; }
        /// <summary>
        /// The constructor fills both properties, so the list starts empty and RelatorioPadrao is
        /// already set.
        /// </summary>
        public List<ResumoMovimentacao> Movimentacoes { get; set; }

        // Construtor
        public ImpressaoResumoMovimentacoes() {
            RelatorioPadrao = new RelatorioPadrao();
            Movimentacoes = new List<ResumoMovimentacao>();
        }
    }
}
