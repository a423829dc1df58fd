/*
 * Work-area control for dynamic forms that extends the basic operations control and turns on
 * automatic scrolling.
 */
using System.Windows.Forms;

namespace JalteTia.Apresentacao.Win.Dinamica
{
    public class SbControleOperacoesBasicasDinamicas : SbControleOperacoesBasicas
    {
        public SbControleOperacoesBasicasDinamicas()
        {
            InitializeComponent();

        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SbControleOperacoesBasicasDinamicas
            // 

            this.AutoScroll = true;
            this.Name = "SbControleOperacoesBasicasDinamicas";
            this.Size = new System.Drawing.Size(487, 150);
            this.ResumeLayout(false);

        }
    }
}
