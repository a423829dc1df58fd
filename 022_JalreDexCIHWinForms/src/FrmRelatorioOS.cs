/*
 * Windows Forms dialog that collects report filters: an emission date range and one of two status
 * groups, sale or service order, each with its own status checkboxes. The constructor builds the
 * controls, gets a controller from a factory by passing the form itself, and then resets the
 * screen. Public properties expose the picker text and checkbox states. The Visualize button
 * validates that the selected group has at least one status checked before calling the controller.
 * ExibaOrdensServico shows either a warning or the status report for the list it receives.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Win;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.CIH_WinForms.Relatorios;
using JalreDex.Controle.Criadores;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;

namespace JalreDex.CIH_WinForms
{
    public class FrmRelatorioOS : FormBaseWin, IFrmRelatorioOS
    {
        /// <summary>
        /// Created once in the constructor; its Empresa supplies the company data and logo path for
        /// the report.
        /// </summary>
        private IControladorFrmRelatorioOS _ctrl;

        private Button btnVisualizar;
        private GroupBox grbStatusOrdemServico;
        private CheckBox chkOSFechada;
        private CheckBox chkOSCancelada;
        private CheckBox chkOSAberta;
        private GroupBox grbStatusVenda;
        private CheckBox chkVendaFaturada;
        private CheckBox chkVendaCancelada;
        private CheckBox chkVendaPendente;
        private RadioButton rdbStatusVenda;
        private RadioButton rdbStatusOS;
        private CheckBox chkVendaDevolvida;
        private Label label1;
        private Label label2;
        private GroupBox grbDtEmissaoOS;
        private DateTimePicker txtDataFinal;
        private DateTimePicker txtDataInicial;

        public FrmRelatorioOS()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the form handed to the factory already has all its
            // controls.
            _ctrl = CriadorControladorFrmRelatorioOS.Crie(this);
            // Needed because the designer checks the sale radio before attaching its
            // CheckedChanged handler, so the group enabling has not run yet at this point.
            LimpaTela();
        }

        public void ExibaOrdensServico(IList<IOrdemServico> listaOrdensServico)
        {
            // A null list and an empty list are treated alike: only the warning is shown and no
            // report is built.
            if ((listaOrdensServico == null) || (listaOrdensServico.Count == 0))
                MessageBox.Show("Nenhum registro foi encontrado.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
            {
                IRelatorioOSStatus visaoRelatorio = new RelatorioOSStatus();
                // The logo is loaded as a bitmap from the Logomarca string only when it is
                // non-empty; otherwise the report gets no image.
                if (!String.IsNullOrEmpty(_ctrl.Empresa.Logomarca))
                    visaoRelatorio.DefineImagem(new Bitmap(_ctrl.Empresa.Logomarca));

                visaoRelatorio.ApresenteOrdensServico(_ctrl.Empresa, listaOrdensServico);
            }
        }

        /// <summary>
        /// Returns the picker's displayed text in its Short format, not a DateTime.
        /// </summary>
        public string DataInicial
        {
            get { return txtDataInicial.Text; }
        }

        public string DataFinal
        {
            get { return txtDataFinal.Text; }
        }

        /// <summary>
        /// Both radios share the form as parent, so setting one to true clears the other.
        /// </summary>
        public bool StatusOS
        {
            get { return rdbStatusOS.Checked; }
            set { rdbStatusOS.Checked = value; }
        }

        public bool StatusOSAberta
        {
            get { return chkOSAberta.Checked; }
            set { chkOSAberta.Checked = value; }
        }

        public bool StatusOSCancelada
        {
            get { return chkOSCancelada.Checked; }
            set { chkOSCancelada.Checked = value; }
        }

        public bool StatusOSFechada
        {
            get { return chkOSFechada.Checked; }
            set { chkOSFechada.Checked = value; }
        }

        public bool StatusVenda
        {
            get { return rdbStatusVenda.Checked; }
            set { rdbStatusVenda.Checked = value; }
        }

        public bool StatusVendaPendente
        {
            get { return chkVendaPendente.Checked; }
            set { chkVendaPendente.Checked = value; }
        }

        public bool StatusVendaCancelada
        {
            get { return chkVendaCancelada.Checked; }
            set { chkVendaCancelada.Checked = value; }
        }

        public bool StatusVendaFaturada
        {
            get { return chkVendaFaturada.Checked; }
            set { chkVendaFaturada.Checked = value; }
        }

        public bool StatusVendaDevolvida
        {
            get { return chkVendaDevolvida.Checked; }
            set { chkVendaDevolvida.Checked = value; }
        }

        private void btnVisualizar_Click(object sender, EventArgs e)
        {
            // Each check passes automatically when its group is not the selected one, so only the
            // active group is validated. Example: with service orders selected and Aberta,
            // Cancelada and Fechada all cleared, FiltroStatusOSOK returns false and the controller
            // is not called.
            if (!FiltroStatusVendaOK() || !FiltroStatusOSOK())
            {
                MessageBox.Show("Selecione pelo menos 1 status.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
                
            // The wait cursor covers the whole synchronous controller call and is reset after it
            // returns.
            this.Cursor = Cursors.WaitCursor;
            _ctrl.ApresentarRelatorioOrdensServico();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Fires on both checking and unchecking, so switching radios raises this and the other
        /// handler.
        /// </summary>
        private void rdbStatusVenda_CheckedChanged(object sender, EventArgs e)
        {
            ExibaTelaStatusVenda();
        }

        private void rdbStatusOS_CheckedChanged(object sender, EventArgs e)
        {
            ExibaTelaStatusOrdemServico();
        }

        /// <summary>
        /// Enabling one group and disabling the other keeps only the selected status set editable.
        /// </summary>
        private void ExibaTelaStatusOrdemServico()
        {
            grbStatusOrdemServico.Enabled = true;
            grbStatusVenda.Enabled = false;

            // Every switch re-checks all seven boxes in both groups, discarding earlier choices.
            MarqueTodosStatus();
        }

        private void ExibaTelaStatusVenda()
        {
            grbStatusVenda.Enabled = true;
            grbStatusOrdemServico.Enabled = false;

            MarqueTodosStatus();
        }

        private void MarqueTodosStatus()
        {
            chkVendaPendente.Checked = true;
            chkVendaCancelada.Checked = true;
            chkVendaFaturada.Checked = true;
            chkVendaDevolvida.Checked = true;
            chkOSAberta.Checked = true;
            chkOSCancelada.Checked = true;
            chkOSFechada.Checked = true;
        }

        /// <summary>
        /// Returns false only when the sale radio is selected and all four sale boxes are cleared.
        /// </summary>
        private bool FiltroStatusVendaOK()
        {
            if (!rdbStatusVenda.Checked)
                return true;

            if (StatusVendaPendente.Equals(false) && StatusVendaCancelada.Equals(false) && StatusVendaFaturada.Equals(false) &&
                StatusVendaDevolvida.Equals(false))
                return false;

            return true;
        }

        /// <summary>
        /// Same rule as the sale check, applied to the three service order boxes.
        /// </summary>
        private bool FiltroStatusOSOK()
        {
            if (!rdbStatusOS.Checked)
                return true;

            if (StatusOSAberta.Equals(false) && StatusOSCancelada.Equals(false) && StatusOSFechada.Equals(false))
                return false;

            return true;
        }

        /// <summary>
        /// Both dates start as today's short date string, parsed back by the pickers in the current
        /// culture.
        /// </summary>
        private void LimpaTela()
        {
            txtDataInicial.Text = DateTime.Now.ToShortDateString();
            txtDataFinal.Text = DateTime.Now.ToShortDateString();

            // Starts in sale mode to match the radio the designer leaves checked.
            ExibaTelaStatusVenda();
        }

        #region Codigo gerado pelo Cih

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Container disposal happens only on an explicit dispose; the base form disposes in
            // every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRelatorioOS));
            this.btnVisualizar = new System.Windows.Forms.Button();
            this.grbStatusOrdemServico = new System.Windows.Forms.GroupBox();
            this.chkOSFechada = new System.Windows.Forms.CheckBox();
            this.chkOSCancelada = new System.Windows.Forms.CheckBox();
            this.chkOSAberta = new System.Windows.Forms.CheckBox();
            this.grbStatusVenda = new System.Windows.Forms.GroupBox();
            this.chkVendaDevolvida = new System.Windows.Forms.CheckBox();
            this.chkVendaFaturada = new System.Windows.Forms.CheckBox();
            this.chkVendaCancelada = new System.Windows.Forms.CheckBox();
            this.chkVendaPendente = new System.Windows.Forms.CheckBox();
            this.rdbStatusVenda = new System.Windows.Forms.RadioButton();
            this.rdbStatusOS = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.grbDtEmissaoOS = new System.Windows.Forms.GroupBox();
            this.txtDataFinal = new System.Windows.Forms.DateTimePicker();
            this.txtDataInicial = new System.Windows.Forms.DateTimePicker();
            this.grbStatusOrdemServico.SuspendLayout();
            this.grbStatusVenda.SuspendLayout();
            this.grbDtEmissaoOS.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnVisualizar
            // 
            this.btnVisualizar.Location = new System.Drawing.Point(248, 22);
            this.btnVisualizar.Name = "btnVisualizar";
            this.btnVisualizar.Size = new System.Drawing.Size(75, 23);
            this.btnVisualizar.TabIndex = 1;
            this.btnVisualizar.Text = "Visualizar ...";
            this.btnVisualizar.UseVisualStyleBackColor = true;
            this.btnVisualizar.Click += new System.EventHandler(this.btnVisualizar_Click);
            // 
            // grbStatusOrdemServico
            // 
            this.grbStatusOrdemServico.Controls.Add(this.chkOSFechada);
            this.grbStatusOrdemServico.Controls.Add(this.chkOSCancelada);
            this.grbStatusOrdemServico.Controls.Add(this.chkOSAberta);
            this.grbStatusOrdemServico.Location = new System.Drawing.Point(3, 147);
            this.grbStatusOrdemServico.Name = "grbStatusOrdemServico";
            this.grbStatusOrdemServico.Size = new System.Drawing.Size(324, 41);
            this.grbStatusOrdemServico.TabIndex = 5;
            this.grbStatusOrdemServico.TabStop = false;
            // 
            // chkOSFechada
            // 
            this.chkOSFechada.AutoSize = true;
            this.chkOSFechada.Checked = true;
            this.chkOSFechada.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOSFechada.Location = new System.Drawing.Point(244, 19);
            this.chkOSFechada.Name = "chkOSFechada";
            this.chkOSFechada.Size = new System.Drawing.Size(51, 14);
            this.chkOSFechada.TabIndex = 2;
            this.chkOSFechada.Text = "Fechada";
            this.chkOSFechada.UseVisualStyleBackColor = true;
            // 
            // chkOSCancelada
            // 
            this.chkOSCancelada.AutoSize = true;
            this.chkOSCancelada.Checked = true;
            this.chkOSCancelada.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOSCancelada.Location = new System.Drawing.Point(117, 19);
            this.chkOSCancelada.Name = "chkOSCancelada";
            this.chkOSCancelada.Size = new System.Drawing.Size(58, 14);
            this.chkOSCancelada.TabIndex = 1;
            this.chkOSCancelada.Text = "Cancelada";
            this.chkOSCancelada.UseVisualStyleBackColor = true;
            // 
            // chkOSAberta
            // 
            this.chkOSAberta.AutoSize = true;
            this.chkOSAberta.Checked = true;
            this.chkOSAberta.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOSAberta.Location = new System.Drawing.Point(10, 19);
            this.chkOSAberta.Name = "chkOSAberta";
            this.chkOSAberta.Size = new System.Drawing.Size(43, 14);
            this.chkOSAberta.TabIndex = 0;
            this.chkOSAberta.Text = "Aberta";
            this.chkOSAberta.UseVisualStyleBackColor = true;
            // 
            // grbStatusVenda
            // 
            this.grbStatusVenda.Controls.Add(this.chkVendaDevolvida);
            this.grbStatusVenda.Controls.Add(this.chkVendaFaturada);
            this.grbStatusVenda.Controls.Add(this.chkVendaCancelada);
            this.grbStatusVenda.Controls.Add(this.chkVendaPendente);
            this.grbStatusVenda.Location = new System.Drawing.Point(3, 83);
            this.grbStatusVenda.Name = "grbStatusVenda";
            this.grbStatusVenda.Size = new System.Drawing.Size(324, 41);
            this.grbStatusVenda.TabIndex = 3;
            this.grbStatusVenda.TabStop = false;
            // 
            // chkVendaDevolvida
            // 
            this.chkVendaDevolvida.AutoSize = true;
            this.chkVendaDevolvida.Checked = true;
            this.chkVendaDevolvida.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVendaDevolvida.Location = new System.Drawing.Point(245, 19);
            this.chkVendaDevolvida.Name = "chkVendaDevolvida";
            this.chkVendaDevolvida.Size = new System.Drawing.Size(56, 14);
            this.chkVendaDevolvida.TabIndex = 3;
            this.chkVendaDevolvida.Text = "Devolvida";
            this.chkVendaDevolvida.UseVisualStyleBackColor = true;
            // 
            // chkVendaFaturada
            // 
            this.chkVendaFaturada.AutoSize = true;
            this.chkVendaFaturada.Checked = true;
            this.chkVendaFaturada.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVendaFaturada.Location = new System.Drawing.Point(171, 19);
            this.chkVendaFaturada.Name = "chkVendaFaturada";
            this.chkVendaFaturada.Size = new System.Drawing.Size(51, 14);
            this.chkVendaFaturada.TabIndex = 2;
            this.chkVendaFaturada.Text = "Faturada";
            this.chkVendaFaturada.UseVisualStyleBackColor = true;
            // 
            // chkVendaCancelada
            // 
            this.chkVendaCancelada.AutoSize = true;
            this.chkVendaCancelada.Checked = true;
            this.chkVendaCancelada.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVendaCancelada.Location = new System.Drawing.Point(88, 19);
            this.chkVendaCancelada.Name = "chkVendaCancelada";
            this.chkVendaCancelada.Size = new System.Drawing.Size(58, 14);
            this.chkVendaCancelada.TabIndex = 1;
            this.chkVendaCancelada.Text = "Cancelada";
            this.chkVendaCancelada.UseVisualStyleBackColor = true;
            // 
            // chkVendaPendente
            // 
            this.chkVendaPendente.AutoSize = true;
            this.chkVendaPendente.Checked = true;
            this.chkVendaPendente.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVendaPendente.Location = new System.Drawing.Point(10, 19);
            this.chkVendaPendente.Name = "chkVendaPendente";
            this.chkVendaPendente.Size = new System.Drawing.Size(54, 14);
            this.chkVendaPendente.TabIndex = 0;
            this.chkVendaPendente.Text = "Pendente";
            this.chkVendaPendente.UseVisualStyleBackColor = true;
            // 
            // rdbStatusVenda
            // 
            this.rdbStatusVenda.AutoSize = true;
            this.rdbStatusVenda.Checked = true;
            this.rdbStatusVenda.Location = new System.Drawing.Point(3, 66);
            this.rdbStatusVenda.Name = "rdbStatusVenda";
            this.rdbStatusVenda.Size = new System.Drawing.Size(89, 17);
            this.rdbStatusVenda.TabIndex = 2;
            this.rdbStatusVenda.TabStop = true;
            this.rdbStatusVenda.Text = "Status Venda";
            this.rdbStatusVenda.UseVisualStyleBackColor = true;
            this.rdbStatusVenda.CheckedChanged += new System.EventHandler(this.rdbStatusVenda_CheckedChanged);
            // 
            // rdbStatusOS
            // 
            this.rdbStatusOS.AutoSize = true;
            this.rdbStatusOS.Location = new System.Drawing.Point(3, 130);
            this.rdbStatusOS.Name = "rdbStatusOS";
            this.rdbStatusOS.Size = new System.Drawing.Size(128, 17);
            this.rdbStatusOS.TabIndex = 4;
            this.rdbStatusOS.Text = "Status Ordem Serviço";
            this.rdbStatusOS.UseVisualStyleBackColor = true;
            this.rdbStatusOS.CheckedChanged += new System.EventHandler(this.rdbStatusOS_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Data Inicial";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(94, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "Data Final";
            // 
            // grbDtEmissaoOS
            // 
            this.grbDtEmissaoOS.Controls.Add(this.txtDataFinal);
            this.grbDtEmissaoOS.Controls.Add(this.txtDataInicial);
            this.grbDtEmissaoOS.Controls.Add(this.label1);
            this.grbDtEmissaoOS.Controls.Add(this.label2);
            this.grbDtEmissaoOS.Location = new System.Drawing.Point(3, 1);
            this.grbDtEmissaoOS.Name = "grbDtEmissaoOS";
            this.grbDtEmissaoOS.Size = new System.Drawing.Size(184, 59);
            this.grbDtEmissaoOS.TabIndex = 0;
            this.grbDtEmissaoOS.TabStop = false;
            this.grbDtEmissaoOS.Text = "Data de Emissão";
            // 
            // txtDataFinal
            // 
            this.txtDataFinal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtDataFinal.Location = new System.Drawing.Point(97, 32);
            this.txtDataFinal.Name = "txtDataFinal";
            this.txtDataFinal.Size = new System.Drawing.Size(81, 20);
            this.txtDataFinal.TabIndex = 1;
            // 
            // txtDataInicial
            // 
            this.txtDataInicial.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtDataInicial.Location = new System.Drawing.Point(9, 32);
            this.txtDataInicial.Name = "txtDataInicial";
            this.txtDataInicial.Size = new System.Drawing.Size(81, 20);
            this.txtDataInicial.TabIndex = 0;
            // 
            // FrmRelatorioOS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 191);
            this.Controls.Add(this.grbDtEmissaoOS);
            this.Controls.Add(this.grbStatusOrdemServico);
            this.Controls.Add(this.grbStatusVenda);
            this.Controls.Add(this.rdbStatusOS);
            this.Controls.Add(this.rdbStatusVenda);
            this.Controls.Add(this.btnVisualizar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmRelatorioOS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Relatório das Ordens de Serviço";
            this.grbStatusOrdemServico.ResumeLayout(false);
            this.grbStatusOrdemServico.PerformLayout();
            this.grbStatusVenda.ResumeLayout(false);
            this.grbStatusVenda.PerformLayout();
            this.grbDtEmissaoOS.ResumeLayout(false);
            this.grbDtEmissaoOS.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
