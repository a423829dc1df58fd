/*
 * Print data for a DRE report: the standard report header, the structure name, layout and display
 * flags, and the result groups.
 */
namespace GalraRex.DominioProblema.Relatorios.DRE {
    using Cadastros.EstruturasResultados;
    using JalteTia.DominioProblema.Relatorio;
    using System.Collections.Generic;

    /// <summary>
    /// Representa os dados que serão impressos no relatório de Demostrativo de Resultados.
    /// </summary>
    public class ImpressaoRelatorioDRE {
        public RelatorioPadrao RelatorioPadrao { get; set; }
        public string Estrutura { get; set; }
        public bool Paisagem { get; set; }
        public bool MostrarDebitosCreditos { get; set; }
        public bool MostrarMedia { get; set; }
        public List<GrupoResultados> Grupos { get; set; }

        /// <summary>
        /// Creates RelatorioPadrao and an empty Grupos list so both can be filled without null
        /// checks; Estrutura stays null and every flag starts false.
        /// </summary>
        public ImpressaoRelatorioDRE() {
            RelatorioPadrao = new RelatorioPadrao();
            Grupos = new List<GrupoResultados>();
        }
    }
}
