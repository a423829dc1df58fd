namespace GalraRex.DominioProblema.Relatorios.DRE {
    using Cadastros.EstruturasResultados;
    using JalteTia.DominioProblema.Relatorio;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Representa o resultado do processamento das contas feito para o Demonstrativo do Resultado
    /// </summary>
    public class ResultadoDRE {
        /// <summary>
        /// RelatorioPadrao and Arvore start null. Arvore is a Windows Forms TreeNode. Only Grupos,
        /// keyed by string, is created here.
        /// </summary>
        public RelatorioPadrao RelatorioPadrao { get; set; }
        public TreeNode Arvore { get; set; }
        public Dictionary<string, GrupoResultados> Grupos { get; set; }

        public ResultadoDRE() {
            Grupos = new Dictionary<string, GrupoResultados>();
        }
    }
}
