namespace GalraRex.DominioProblema.Relatorios {
    using GalraRex.DominioProblema.Relatorios.MovimentoContabil;
    using JalteTia.DominioProblema.Relatorio;
    using System.Collections.Generic;

    /// <summary>
    /// Representa o relatório de Movimento Contábil.
    /// </summary>
    public class ImpressaoMovimentoContabil {
        /// <summary>
        /// Propriedades
        /// </summary>
        public RelatorioPadrao RelatorioPadrao { get; set; }
        /// <summary>
        /// RelatorioPadrao is not created by the constructor and starts null. Only this list starts
        /// out empty.
        /// </summary>
        public List<LancamentosContabeis> LancamentosContabeis { get; set; }

        /// <summary>
        /// Construtor
        /// </summary>
        public ImpressaoMovimentoContabil() {
            LancamentosContabeis = new List<LancamentosContabeis>();
        }
    }
}
