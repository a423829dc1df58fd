/*
 * Collects a data connection, a company, a date range and a set of checked branches, then has the
 * controller build the document on a worker thread while a popup shows progress. The constructor
 * creates the controller with this form and fills every picker from it. Choosing a connection
 * switches the controller's active connection and reloads the company list. The generate click
 * validates the input, sizes the progress bar, stores the selections in the public properties and
 * starts ProcessaArquivo. That thread polls progress through a timer and then hands control back
 * to the UI thread through Terminar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Apresentacao.Win.Controles;
using SPED.Controle.Interfaces.CIH;
using SPED.PrototipoCriador.Uteis.Enumeradores;
using SPED.Controle.Criadores.Controladores;
using SPED.Controle.Controladores;
using SPED.Controle.Interfaces.Controladores;
using JalteTia.Apresentacao.Win;
using JalteTia.Enumeradores.Apresentacao;
using JalteTia.Persistencia.Entidades;

namespace SPED.CIH_WinForms
{
    public partial class frmSpedPisCofins : FormBaseWin, ITelaSped
    {
        #region Atributos

        /// <summary>
        /// Created in the constructor and shared by the UI thread and the worker thread; every read
        /// or action on the document goes through it.
        /// </summary>
        private IControladorSPEDPisCofins _ctrlSPED;
        /// <summary>
        /// Set just before generation starts; Finalizar subtracts it from DateTime.Now to get the
        /// elapsed time it reports.
        /// </summary>
        private DateTime _start;
        /// <summary>
        /// Set on the worker thread when generation throws, then read and reset to false by
        /// Finalizar, so each run starts with it cleared.
        /// </summary>
        private bool houveErro;
        private System.Timers.Timer _timer;

        #endregion

        #region Construtores

        public frmSpedPisCofins()
        {
            InitializeComponent();
            // Every later call in the constructor uses _ctrlSPED, so this must stay first after
            // InitializeComponent.
            _ctrlSPED = CriadorControladores.CrieCtrlSPEDPisCofins(this);
            _ctrlSPED.PreenchaDataInicial();
            this._ctrlSPED.PreenchaOpcoesComunsSped();
            // Stays disabled until a connection is picked and CarregueEmpresasDaConexao returns at
            // least one company.
            cbxEmpresas.Enabled = false;
            this.cbxEmpresa.Items.AddRange(_ctrlSPED.ObtenhaConexoes().ToArray());
            // The same connection list, fetched a second time, is the source of the checkable
            // branch items.
            this.chkFiliais.Items.AddRange(_ctrlSPED.ObtenhaConexoes().ToArray());
            this.cbxRamoAtividade.Items.AddRange(_ctrlSPED.ObtenhaRamosAtividades().ToArray());
            this.cbxRegimeTributario.Items.AddRange(_ctrlSPED.ObtenhaRegimesTributarios().ToArray());

            // No remessa option is checked at start, so the receipt number field and its label
            // begin disabled.
            this.HabiliteTxtRecibo();
        }

        #endregion

        #region Eventos

        private void cbxEmpresa_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // Runs before the company list is reloaded, so the companies are fetched after the
            // switch.
            this._ctrlSPED.AlterarConexaoAtiva(this.cbxEmpresa.SelectedItem);
            this.CarregueEmpresasDaConexao();
            Cursor = Cursors.Default;
        }

        private void CarregueEmpresasDaConexao()
        {
            cbxEmpresas.Enabled = true;
            // Companies are sorted by Codigo; the list is enabled first and disabled again when
            // the connection has none.
            this.cbxEmpresas.DataSource = this._ctrlSPED.ObtenhaEmpresasCadastradas().OrderBy(e => e.Codigo).ToList();
            if (cbxEmpresas.Items.Count == 0)
                cbxEmpresas.Enabled = false;
        }

        private void btGerarSped_Click(object sender, EventArgs e)
        {
            // Needs a toolbar connection, a non-empty company value and both date texts; otherwise
            // only an informative message is shown.
            if (!this.InformacoesIntegras())
                GerenciadorMensagem.Instancia.PubliqueMensagem("Informações inconsistentes!", " São obrigatórias as seguintes informações: \r\n\t Selecionar a conexão utilizar; \r\n\t Definir a empresa da conexão; \r\n\t Definir o intervalo de dadas para a geração do arquivo.", EnumeradorTipoMensagem.INFORMATIVA);
            else
            {
                if (!this.ValidaData())
                    return;
                // The active connection is set again from the toolbar choice before the document
                // is created.
                this._ctrlSPED.AlterarConexaoAtiva(this.cbxEmpresa.SelectedItem);
                this._ctrlSPED.CrieDocumentoSped();
                this.popupCarregando.Visible = true;
                // The controller's record count, cast to int, becomes the bar's maximum; Atualizar
                // never sets a value above it.
                this.progressBar1.Maximum = (int)_ctrlSPED.NumeroRegistrosProcessar();
                this.progressBar1.Value = 0;
                Cursor = Cursors.WaitCursor;
                _start = DateTime.Now;
                this._identificador = this.cbxEmpresa.SelectedItem as IdentificadorDadosConexao;
                // Stored before the thread starts so ProcessaArquivo can read them; the Cast
                // throws if a checked item is not an IdentificadorDadosConexao.
                this._identificadorFilial = this.chkFiliais.CheckedItems.Cast<IdentificadorDadosConexao>().ToList();
                // Paints the popup now, because the next call still runs on the UI thread before
                // the worker starts.
                this.Refresh();
                this._ctrlSPED.PreenchaDominioSped(ETipoDocumento.PISCOFINS);
                Thread ProcessaArquivo = new Thread(new ThreadStart(this.ProcessaArquivo));
                this.progressBar1.Style = ProgressBarStyle.Continuous;
                ProcessaArquivo.Start();
            }
        }

        private bool InformacoesIntegras()
        {
            // empresaValida is true when no connection is selected, which is why the return
            // negates it.
            bool empresaValida = this.cbxEmpresa.SelectedItem == null;
            return (!empresaValida && !String.IsNullOrEmpty(this.cbxEmpresas.Valor) &&
                    !String.IsNullOrEmpty(this.txtDataInicial.Text) &&
                    !String.IsNullOrEmpty(this.txtDataFinal.Text));
        }

        public delegate void MothodDelegate();

        /// <summary>
        /// Called from the worker thread; Invoke blocks that thread until Finalizar has run on the
        /// UI thread.
        /// </summary>
        private void Terminar()
        {
            if (this.InvokeRequired)
            {
                MothodDelegate mdelegate = new MothodDelegate(this.Finalizar);
                this.Invoke(mdelegate);
            }
            else
                this.Finalizar();
        }

        private void Finalizar()
        {
            Cursor = Cursors.Default;
            this.progressBar1.Style = ProgressBarStyle.Blocks;
            this.progressBar1.Value = this.progressBar1.Maximum;
            this.progressBar1.Cursor = Cursors.Default;
            this.Refresh();
            // Blocks the UI thread for half a second so the full bar stays visible before the
            // popup hides.
            Thread.Sleep(500);
            this.popupCarregando.Visible = false;
            if (!houveErro)
            {
                var mensagem = "Arquivo gerado com sucesso!\r\n Favor validar o mesmo atraves do PVA antes de enviar!\r\n Tempo de processamento: {0}";
                var tempo = (DateTime.Now - _start).Duration();
                // Shows at most the first 9 characters of TimeSpan.ToString(). For
                // 00:01:23.4567890 it shows "00:01:23."; a duration with no fractional part, such
                // as exactly 00:01:23 (8 characters), is shown whole.
                MessageBox.Show(string.Format(mensagem, tempo.ToString().Substring(0, Math.Min(9, tempo.ToString().Length))), "Arquivo SPED ", MessageBoxButtons.OK);
            }
            houveErro = false;
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        private bool ValidaData()
        {
            DateTime d;
            // Only checks that both texts parse; d is overwritten and never used.
            if (!DateTime.TryParse(this.txtDataInicial.Text, out d) || !DateTime.TryParse(this.txtDataFinal.Text, out d))
            {
                MessageBox.Show("Data Inválida!", "Alerta!");
                return false;
            }
            return true;
        }

        private void ProcessaArquivo()
        {
            this.IniciaTimer();
            try
            {
                // Runs on the worker thread, so any exception is caught here and never reaches the
                // UI thread.
                this._ctrlSPED.GerarArquivoSPEDFiscal();
            }
            catch (Exception e)
            {
                // Shows the inner exception's message when there is one, otherwise the outer
                // message, followed by the stack trace.
                GerenciadorMensagem.Instancia.PubliqueMensagem("Erro na geração do arquivo.",
                        "Erro ocorrido devido a: \r\n" + (e.InnerException != null ? e.InnerException.Message : e.Message) +
                        "\r\n" + e.StackTrace, EnumeradorTipoMensagem.FALHA);
                this.houveErro = true;

            }

            // Reached after success or a caught failure, so the timer stops before Terminar hides
            // the popup.
            this._timer.Stop();
            this._timer.Dispose();

            this.Terminar();
        }

        private void IniciaTimer()
        {
            // Runs every 3000 ms on a thread-pool thread and is kept in a field so ProcessaArquivo
            // stops and disposes it when the run ends; each tick marshals to the UI thread through
            // Invoke.
            var t = new System.Timers.Timer(3000);
            this._timer = t;
            t.Enabled = true;
            t.Elapsed += new ElapsedEventHandler(this.OnTimerEvent);
        }

        private void OnTimerEvent(object source, ElapsedEventArgs e)
        {
            this.AtualizaProgessBar();
        }

        private void AtualizaProgessBar()
        {
            if (this.InvokeRequired)
            {
                MothodDelegate mdelegate = new MothodDelegate(this.Atualizar);
                this.Invoke(mdelegate);
            }
            else
                this.Atualizar();
        }

        private void Atualizar()
        {
            // Clamped to Maximum: with Maximum 1000 and 1200 records processed, Value becomes
            // 1000, because a Value above Maximum would throw ArgumentOutOfRangeException.
            this.progressBar1.Value = this._ctrlSPED.RegistrosProcessados() > this.progressBar1.Maximum ? this.progressBar1.Maximum : (int)this._ctrlSPED.RegistrosProcessados();
            this.progressBar1.Refresh();
        }
        #endregion

        private void cbxEmpresas_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a selection that implements IEmpresaExtendida passes its Codigo to the
            // controller; any other item is ignored.
            var empresa = this.cbxEmpresas.SelectedItem as SPED.PrototipoCriador.Interfaces.DominioProblema.IEmpresaExtendida;
            if (empresa != null)
                this._ctrlSPED.SetEmpresa(empresa.Codigo);
        }

        private void HabiliteTxtRecibo()
        {
            // Both remessa handlers call this, so the receipt field and its label are enabled only
            // while the substitute option is checked.
            this.txtNumeroRecibo.Enabled = this.optRemessaSubstituto.Checked;
            this.lblNumeroRecibo.Enabled = this.optRemessaSubstituto.Checked;
        }

        private void optRemessaOriginal_CheckedChanged(object sender, EventArgs e)
        {
            this.HabiliteTxtRecibo();
        }

        private void optRemessaSubstituto_CheckedChanged(object sender, EventArgs e)
        {
            this.HabiliteTxtRecibo();

        }

        private void frmSpedPisCofins_FormClosed(object sender, FormClosedEventArgs e)
        {
            ControladorDeInstancias.SpedPisCofinsInstanciado = null;
        }

        /// <summary>
        /// Filled from the checked branches by btGerarSped_Click just before the worker thread
        /// starts.
        /// </summary>
        public IList<IdentificadorDadosConexao> _identificadorFilial { get; set; }

        /// <summary>
        /// Set from the toolbar connection by btGerarSped_Click; it is null when the selected item
        /// is not an IdentificadorDadosConexao.
        /// </summary>
        public IdentificadorDadosConexao _identificador { get; set; }
    }
}
