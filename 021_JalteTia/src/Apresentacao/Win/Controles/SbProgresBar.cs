using System;
using System.Drawing;
using System.Windows.Forms;
using JalteTia.Apresentacao.Interfaces;

namespace JalteTia.Apresentacao.Win.Controles
{
    /// <summary>
    /// The progress of a long task run by a controller: a message and a bar counting up to the
    /// maximum it is given. Each update repaints at once, since the task runs on the screen's
    /// thread; an update from another thread is passed to the screen's.
    /// </summary>
    public class SbProgresBar : UserControl, IBarraDeProgresso
    {
        private readonly Label lblMensagem = new Label { Dock = DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleCenter };
        private readonly ProgressBar pgbProgresso = new ProgressBar { Dock = DockStyle.Fill };

        public SbProgresBar()
        {
            Controls.Add(pgbProgresso);
            Controls.Add(lblMensagem);
        }

        private void Execute(Action acao)
        {
            if (InvokeRequired)
                Invoke(acao);
            else
            {
                acao();
                Refresh();
            }
        }

        public void Apresentar()
        {
            Execute(() => { pgbProgresso.Value = 0; Visible = true; BringToFront(); });
        }

        public void Fechar()
        {
            Execute(() => Visible = false);
        }

        public void AtribuaValorMaximo(int valor)
        {
            Execute(() => { pgbProgresso.Maximum = Math.Max(valor, 0); pgbProgresso.Value = 0; });
        }

        public void AtualizeMensagem(string mensagem)
        {
            Execute(() => lblMensagem.Text = mensagem);
        }

        public void AtualizeContagem(int valor)
        {
            Execute(() => pgbProgresso.Value = Math.Max(0, Math.Min(valor, pgbProgresso.Maximum)));
        }
    }
}
