/*
 * Lets the user pick a data connection, a company from it, a date range and options, then
 * generates the ICMS SPED file through the controller built for this form. The toolbar combo
 * selects the connection, which enables and fills the company list. Generation first checks the
 * inputs, sets up the controller and progress popup on the UI thread, then runs the slow file
 * writing on a separate thread. While it runs, a three-second timer reads the processed-record
 * count. Both the timer and the worker marshal back to the UI thread before touching controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JalteTia.Apresentacao.Win.Controles.Agrupadores;
using JalteTia.Apresentacao.Win;
using JalteTia.Enumeradores.Apresentacao;
using SPED.Controle.Controladores;
using SPED.Controle.Criadores.Controladores;
using SPED.Controle.Interfaces.CIH;
using SPED.Controle.Interfaces.Controladores;
using JalteTia.Persistencia.Entidades;
using SPED.PrototipoCriador.Interfaces.DominioProblema;
using SPED.PrototipoCriador.Uteis.Enumeradores;
using IdentificadorDadosConexao = JalteTia.Persistencia.Entidades.IdentificadorDadosConexao;
namespace SPED.CIH_WinForms
{
    public partial class frmSpedFiscal : FormBaseWin, ITelaSped
    {
        /// <summary>
        /// Created with this form as its screen; every lookup, setting and the generation itself
        /// goes through it.
        /// </summary>
        private IControladorSPEDICMS _ctrlSPED;
        public IList<IdentificadorDadosConexao> _identificadorFilial { get; set; }

        /// <summary>
        /// Set to the selected connection each time generation starts.
        /// </summary>
        public IdentificadorDadosConexao _identificador { get; set; }

        /// <summary>
        /// Start time of the current run; Finalizar subtracts it from the current time to show the
        /// elapsed time.
        /// </summary>
        private DateTime _start;

        /// <summary>
        /// Written by the worker thread and read by Finalizar on the UI thread; stays false when
        /// generation throws, so no success message is shown.
        /// </summary>
        private bool _arquivoGerado;

        /// <summary>
        /// Created for each run by IniciaTimer, stopped and disposed by the worker, and stopped
        /// again if the form closes.
        /// </summary>
        private System.Timers.Timer _timer;

        public frmSpedFiscal()
        {
            InitializeComponent();
            // The controller must exist before the fields are prefilled and the lists loaded; the
            // company combo stays disabled until a connection is chosen.
            _ctrlSPED = CriadorControladores.CrieCtrlSPEDFiscal(this);
            _ctrlSPED.PreenchaDataInicial();
            _ctrlSPED.PreenchaOpcoesComunsSped();
            cbxEmpresas.Enabled = false;
            cbxEmpresa.Items.AddRange(_ctrlSPED.ObtenhaConexoes().ToArray());

            #region Data Sources
            cbxRamoAtividade.Items.AddRange(_ctrlSPED.ObtenhaRamosAtividades().ToArray());
            cbxRegimeTributario.Items.AddRange(_ctrlSPED.ObtenhaRegimesTributarios().ToArray());
            #endregion
        }

        private void cbxEmpresa_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // The returned flag says whether the chosen connection is usable, and it decides
            // whether the company list is enabled and loaded.
            CarregueEmpresasDaConexao(_ctrlSPED.AlterarConexaoAtiva(cbxEmpresa.SelectedItem));
            Cursor = Cursors.Default;
        }

        private void CarregueEmpresasDaConexao(Boolean temConexao)
        {
            cbxEmpresas.Enabled = temConexao;
            if (temConexao == false)
                return;

            cbxEmpresas.DataSource = _ctrlSPED.ObtenhaEmpresasCadastradas().OrderBy(e=>e.Codigo).ToList();

            // An empty result disables the combo again, so its Valor stays empty and
            // InformacoesIntegras blocks generation.
            if (cbxEmpresas.Items.Count == 0)
                cbxEmpresas.Enabled = false;
        }

        private void btGerarSped_Click(object sender, EventArgs e)
        {
            if (!InformacoesIntegras())
            {
                JalteTia.Apresentacao.Gerenciadores.GerenciadorMensagem.Instancia.PubliqueMensagem("Informações inconsistentes!",
                    " São obrigatórias as seguintes informações: " + Environment.NewLine +
                    "\t Selecionar a conexão utilizar; " + Environment.NewLine +
                    "\t Definir a empresa da conexão; " + Environment.NewLine +
                    "\t Definir o intervalo de dadas para a geração do arquivo.",
                    EnumeradorTipoMensagem.INFORMATIVA);
                return;
            }
            if (!ValidaData())
            {
                return;
            }

            // The selected connection is applied again right before the document is created.
            _ctrlSPED.AlterarConexaoAtiva(cbxEmpresa.SelectedItem);
            _ctrlSPED.CrieDocumentoSped();

            popupCarregando.Visible = true;
            // The maximum comes from the controller's record count; Atualizar caps later values at
            // it.
            progressBar1.Maximum = (int)_ctrlSPED.NumeroRegistrosProcessar();
            progressBar1.Value = 0;
            Cursor = Cursors.WaitCursor;
            _start = DateTime.Now;

            _identificador = cbxEmpresa.SelectedItem as IdentificadorDadosConexao;

            // Repaints so the popup is visible before PreenchaDominioSped runs on the UI thread.
            Refresh();

            _ctrlSPED.PreenchaDominioSped(ETipoDocumento.ICMS);
            // The click handler returns once the thread starts; the rest of the run finishes in
            // ProcessaArquivo and Finalizar.
            var _thread = new System.Threading.Thread(ProcessaArquivo);
            progressBar1.Style = ProgressBarStyle.Continuous;
            _thread.Start();
        }

        private bool InformacoesIntegras()
        {
            // All four must hold: a connection is selected, a company value is set, and both date
            // texts are non-empty.
            bool camposValidados = cbxEmpresa.SelectedItem != null;
            return camposValidados 
                && !string.IsNullOrEmpty(cbxEmpresas.Valor) 
                && !string.IsNullOrEmpty(txtDataInicial.Text) 
                && !string.IsNullOrEmpty(txtDataFinal.Text);
        }

        public delegate void MothodDelegate();
        /// <summary>
        /// Called from the worker thread; Invoke blocks the worker until Finalizar has run on the
        /// UI thread.
        /// </summary>
        private void Terminar()
        {
            if (InvokeRequired)
            {
                MothodDelegate d = new MothodDelegate(Finalizar);
                Invoke(d);
            }
            else
                Finalizar();
        }

        private void Finalizar()
        {
            Cursor = Cursors.Default;
            progressBar1.Style = ProgressBarStyle.Blocks;
            progressBar1.Value = progressBar1.Maximum;
            progressBar1.Cursor = Cursors.Default;
            Refresh();
            // Keeps the full bar on screen for half a second before the popup is hidden; this runs
            // on the UI thread.
            System.Threading.Thread.Sleep(500);
            popupCarregando.Visible = false;
            var msg =
                "Arquivo gerado com sucesso!" + Environment.NewLine +
                " Favor validar o mesmo atraves do PVA antes de enviar!" + Environment.NewLine +
                " Tempo de processamento: {0}";
            var tmp = DateTime.Now - _start;
            // Duration makes the span non-negative before it is formatted.
            tmp = tmp.Duration();
            // TimeSpan.ToString() gives "hh:mm:ss.fffffff", so the first nine characters keep
            // hours, minutes, seconds and the dot. For example, 00:01:23.4567890 becomes
            // "00:01:23."; a whole-second duration (8 characters) is shown whole.
            if (_arquivoGerado)
                MessageBox.Show(string.Format(msg, tmp.ToString().Substring(0, Math.Min(9, tmp.ToString().Length))), "Arquivo SPED ", MessageBoxButtons.OK);
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        private bool ValidaData()
        {
            DateTime result;
            // Only checks that both texts parse as dates; the two dates are not compared with each
            // other.
            if (!DateTime.TryParse(txtDataInicial.Text, out result) || !DateTime.TryParse(txtDataFinal.Text, out result))
            {
                MessageBox.Show("Data Inválida!", "Alerta!");
                return false;
            }
            return true;
        }

        private void ProcessaArquivo()
        {
            // Reset at the start of each run so a previous success is not reported again.
            _arquivoGerado = false;
            IniciaTimer();
            try
            {
                _ctrlSPED.GerarArquivoSPEDFiscal();
                _arquivoGerado = true;


            }
            catch (Exception exception)
            {
                JalteTia.Apresentacao.Gerenciadores.GerenciadorMensagem.Instancia.
                    PubliqueMensagem("Erro na geração do arquivo.", 
                        "Erro ocorrido devido a: " + Environment.NewLine  +
                        (exception.InnerException != null ? exception.InnerException.Message : exception.Message ) + Environment.NewLine + exception.StackTrace,
                        EnumeradorTipoMensagem.FALHA);
            }

            // Runs after both success and failure, so the timer is always stopped before the final
            // UI update.
            _timer.Stop();
            _timer.Dispose();
            Terminar();
        }

        private void IniciaTimer()
        {
            // Ticks every 3000 ms on a thread-pool thread, which is why AtualizaProgessBar
            // marshals to the UI thread.
            var timer = new System.Timers.Timer(3000);
            _timer = timer;
            timer.Enabled = true;
            timer.Elapsed += OnTimerEvent;
        }

        private void OnTimerEvent(object source, System.Timers.ElapsedEventArgs e)
        {
            AtualizaProgessBar();
        }

        private void AtualizaProgessBar()
        {
            if (InvokeRequired)
            {
                MothodDelegate d = new MothodDelegate(Atualizar);
                Invoke(d);
            }
            else
                Atualizar();
        }

        private void Atualizar()
        {
            // Caps the processed count at the bar's maximum so Value stays in range; with Maximum
            // 1000 and 1200 processed, Value becomes 1000.
            progressBar1.Value = (int)(_ctrlSPED.RegistrosProcessados() > progressBar1.Maximum ?
                                        progressBar1.Maximum :
                                        _ctrlSPED.RegistrosProcessados());
            progressBar1.Refresh();
        }

        private void cbxEmpresa_TextChanged(object sender, EventArgs e)
        {
            cbxEmpresa_SelectedIndexChanged(sender, e);
        }

        private void cbxEmpresas_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast gives null when nothing is selected or the item is not an
            // IEmpresaExtendida, and the change is then ignored.
            var empresa = cbxEmpresas.SelectedItem as IEmpresaExtendida;
            if (empresa == null)
                return;
            _ctrlSPED.SetEmpresa(empresa.Codigo);
        }

        private void frmSpedFiscal_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the form reference held by ControladorDeInstancias and stops the timer if a
            // run is still active.
            ControladorDeInstancias.SpedFiscalInstanciado = null;
            if (_timer != null)
                _timer.Stop();
        }
    }
}
