/*
 * Print data for a chart of accounts listing: the standard report header and the ContaContabil
 * list, both created empty by the constructor.
 */
namespace GalraRex.DominioProblema.Relatorios {
    using Cadastros;
    using JalteTia.DominioProblema.Relatorio;
    using System.Collections.Generic;

    public class ImpressaoPlanoContas {
        // Propriedades
        public RelatorioPadrao RelatorioPadrao { get; set; }
        public List<ContaContabil> Contas { get; set; }

        // Construtor
        public ImpressaoPlanoContas() {
            RelatorioPadrao = new RelatorioPadrao();
            Contas = new List<ContaContabil>();
        }
    }
}
