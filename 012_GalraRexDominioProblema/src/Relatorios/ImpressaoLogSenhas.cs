/*
 * Print data for a password log report: standard header, date range as strings, a general grouping
 * flag and the log rows.
 */
namespace GalraRex.DominioProblema.Relatorios {
    using GalraRex.DominioProblema.DTO;
    using JalteTia.DominioProblema.Relatorio;
    using System.Collections.Generic;

    public class ImpressaoLogSenhas {
        // Propriedades
        public RelatorioPadrao RelatorioPadrao { get; set; }
        public string DataInicial { get; set; }
        public string DataFinal {get; set;}
        public bool AgrupamentoGeral { get; set; }
        public List<DTOLogSenhas> Logs { get; set; }

        // Construtor
        public ImpressaoLogSenhas() {
            // Both start non-null; DataInicial and DataFinal stay null until set.
            RelatorioPadrao = new RelatorioPadrao();
            Logs = new List<DTOLogSenhas>();
        }
    }
}
