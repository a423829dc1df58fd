/*
 * Shows a dialog that prints stock-count reports, working in one of two modes set by the count id
 * passed to the constructor. PreencherCombosRelatorio fills the combos for that mode. Imprimir
 * reads the combos and checkboxes, builds the report header from the company logged into the
 * session, loads data through ControladorBalanco, and passes the result to one of
 * RelatorioBalanco's print methods. The checkbox handlers keep the two item filters from both
 * being checked. The print-type handler enables those filters only for the layout at index 1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRex.Controle.Controladores.Estoque;
using GalraRex.DominioProblema.Cadastros;
using GalraRex.DominioProblema.Estoque.Relatorios;
using ZalroTro.Relatorios.Estoque;
using JalteTia.Seguranca.Contexto;
using JalteTia.DominioProblema.Constantes;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.CIH_WinForms.Estoque
{
    public class TelaBalancoImpressao : MetroFramework.Forms.MetroForm
    {
        #region Propriedades da Classe

        /// <summary>
        /// Count id from the constructor. Zero selects the listing of all counts; any other value
        /// selects the reports for that one count. Both PreencherCombosRelatorio and Imprimir
        /// branch on it.
        /// </summary>
        private long balanco;
        private MetroFramework.Controls.MetroComboBox cboTipoImpressao;
        private MetroFramework.Controls.MetroLabel metroLabel9;
        private Panel panel1;
        private Button btnImprimir;
        private Panel panel2;
        private Label label2;
        private Label label1;
        private Button btnSair;
        private MetroFramework.Controls.MetroComboBox cboTipoRelatorio;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroCheckBox chkItensFinalizados;
        private MetroFramework.Controls.MetroCheckBox chkItensEmContagem;
        private MetroFramework.Controls.MetroCheckBox chkApenasComDiferenca;
        private ControladorBalanco controlador = new ControladorBalanco();
        private IContainer components = null;

        #endregion

        #region Construtor da Classe

        public TelaBalancoImpressao(long _balanco)
        {
            InitializeComponent();
            balanco = _balanco;
            // Must run after InitializeComponent, which creates the combos, and after balanco is
            // set, because the fill branches on it.
            PreencherCombosRelatorio();
        }      

        #endregion

        #region Métodos da Classe
        private void PreencherCombosRelatorio()
        {
            //Fluxo Balanco nao iniciado
            if (balanco == 0)
            {
                cboTipoImpressao.Items.Add("Sintética");
                // Moving from no selection to index 0 raises SelectedIndexChanged. That unchecks
                // and disables both item filters before they are hidden below.
                cboTipoImpressao.SelectedIndex = 0;

                cboTipoRelatorio.Items.Add("Todos os balanços");
                cboTipoRelatorio.Items.Add("Apenas balanços em aberto");
                cboTipoRelatorio.Items.Add("Apenas balanços finalizados");
                cboTipoRelatorio.Items.Add("Apenas balanços cancelados");
                cboTipoRelatorio.SelectedIndex = 0;

                chkItensEmContagem.Visible = false;
                chkItensFinalizados.Visible = false;
            }
            else
            {
                cboTipoImpressao.Items.Add("Sintética");
                cboTipoImpressao.Items.Add("Analítica");
                // Index 1 also fires the handler, which enables the item filters, so they start
                // usable in this mode.
                cboTipoImpressao.SelectedIndex = 1;

                cboTipoRelatorio.Items.Add("Por Produto");
                cboTipoRelatorio.Items.Add("Por Endereço de Estoque");

                cboTipoRelatorio.SelectedIndex = 0;
            }            
        }

        public void Imprimir()
        {
            // Reads the logged-in company's code from the session and loads the company. Its city
            // name and legal name fill the report header.
            Empresa empresa = controlador.ObterEmpresa(ContextoPrincipal.Principal.Sessao.ObtenhaItem <IEmpresa>(ConstantesSessao.ObtenhaInstancia().EmpresaLogada).Codigo);
            RelatorioBalanco relatorioBalanco = new RelatorioBalanco();
            ImpressaoBalanco impressaoBalanco = new ImpressaoBalanco();

            impressaoBalanco.RelatorioPadrao.DataEmissao = DateTime.Now;
            impressaoBalanco.RelatorioPadrao.CidadeUF = empresa.Cidade.Nome;
            impressaoBalanco.RelatorioPadrao.Empresa = empresa.RazaoSocial;

            // Stays -1 when neither item filter is checked. Otherwise it becomes 0 for items in
            // counting or 1 for finished items.
            int flagItensEmContagem = -1;

            //Muda regra de impressao para quando passar do fluxo inicial do Balanco (Segunda tela do balanco)
            if (balanco == 0)
            {
                flagItensEmContagem = cboTipoRelatorio.SelectedIndex;
                impressaoBalanco.Balancos = controlador.ObterListaBalanco(flagItensEmContagem);
                relatorioBalanco.ImprimirBalancos(impressaoBalanco);
            }
            else
            {
                if (chkItensEmContagem.Checked == true)
                    flagItensEmContagem = 0;
                if (chkItensFinalizados.Checked == true)
                    flagItensEmContagem = 1;

                // "Por Produto" (index 0) passes false to ObterRelatorioBalanco. "Por Endereço"
                // passes true and always prints the address layout, whatever the print type is.
                if (cboTipoRelatorio.SelectedIndex == 0)
                {
                    impressaoBalanco.Balancos = controlador.ObterRelatorioBalanco(balanco, false, flagItensEmContagem, chkApenasComDiferenca.Checked);
                    if (cboTipoImpressao.SelectedIndex == 0)
                        relatorioBalanco.ImprimirBalancoSintetico(impressaoBalanco);
                    else
                        relatorioBalanco.ImprimirBalanco(impressaoBalanco);
                }
                else
                {
                    impressaoBalanco.Balancos = controlador.ObterRelatorioBalanco(balanco, true, flagItensEmContagem, chkApenasComDiferenca.Checked);
                    relatorioBalanco.ImprimirBalancoEndereco(impressaoBalanco);
                }
            }
        }
        #endregion
        #region Botões e Eventos
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            this.Imprimir();
        }
        #endregion

        /// <summary>
        /// In listing mode, index 0 is the only item, so this branch always leaves the filters off.
        /// </summary>
        private void cboTipoImpressao_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is the detailed layout; the item filters are enabled only for it, and are
            // cleared when disabled, since Imprimir reads their checked state.
            if (cboTipoImpressao.SelectedIndex == 1)
            {
                chkItensFinalizados.Enabled = true;
                chkItensEmContagem.Enabled = true;
            }
            else
            {
                chkItensFinalizados.Checked = false;
                chkItensEmContagem.Checked = false;
                chkItensFinalizados.Enabled = false;
                chkItensEmContagem.Enabled = false;                
            }
        }

        private void chkItensEmContagem_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the other box raises its own handler. That handler's condition is then
            // false, so the two handlers do not loop.
            if (chkItensEmContagem.Checked == true && chkItensFinalizados.Checked == true)
                chkItensFinalizados.Checked = false;
        }

        private void chkItensFinalizados_CheckedChanged(object sender, EventArgs e)
        {
            if (chkItensFinalizados.Checked == true && chkItensEmContagem.Checked == true)
                chkItensEmContagem.Checked = false;
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            // base.Dispose() calls the virtual Dispose(true), so the override below still runs and
            // releases components.
            base.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires the click and change handlers. The handler
        /// that selecting an item raises in PreencherCombosRelatorio depends on that wiring being
        /// done first.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboTipoImpressao = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel9 = new MetroFramework.Controls.MetroLabel();
            this.panel1 = new Panel();
            this.btnImprimir = new Button();
            this.panel2 = new Panel();
            this.label2 = new Label();
            this.label1 = new Label();
            this.btnSair = new Button();
            this.cboTipoRelatorio = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.chkItensFinalizados = new MetroFramework.Controls.MetroCheckBox();
            this.chkItensEmContagem = new MetroFramework.Controls.MetroCheckBox();
            this.chkApenasComDiferenca = new MetroFramework.Controls.MetroCheckBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboTipoImpressao
            // 
            this.cboTipoImpressao.FlatStyle = FlatStyle.Flat;
            this.cboTipoImpressao.FormattingEnabled = true;
            this.cboTipoImpressao.ItemHeight = 23;
            this.cboTipoImpressao.Location = new Point(20, 99);
            this.cboTipoImpressao.Margin = new Padding(15, 3, 15, 15);
            this.cboTipoImpressao.Name = "cboTipoImpressao";
            this.cboTipoImpressao.Size = new Size(292, 29);
            this.cboTipoImpressao.TabIndex = 75;
            this.cboTipoImpressao.UseSelectable = true;
            this.cboTipoImpressao.SelectedIndexChanged += new EventHandler(this.cboTipoImpressao_SelectedIndexChanged);
            // 
            // metroLabel9
            // 
            this.metroLabel9.AutoSize = true;
            this.metroLabel9.Location = new Point(20, 66);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new Size(99, 19);
            this.metroLabel9.TabIndex = 74;
            this.metroLabel9.Text = "Tipo Impressão";
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(0, 174, 219);
            this.panel1.Controls.Add(this.btnImprimir);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.btnSair);
            this.panel1.Location = new Point(1, 210);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(686, 73);
            this.panel1.TabIndex = 143;
            // 
            // btnImprimir
            // 
            this.btnImprimir.FlatAppearance.BorderColor = Color.FromArgb(128, 255, 255);
            this.btnImprimir.FlatAppearance.BorderSize = 0;
            this.btnImprimir.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 104, 172);
            this.btnImprimir.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 104, 172);
            this.btnImprimir.FlatStyle = FlatStyle.Flat;
            this.btnImprimir.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnImprimir.ForeColor = Color.White;
            this.btnImprimir.Location = new Point(7, 0);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new Size(80, 50);
            this.btnImprimir.TabIndex = 95;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new EventHandler(this.btnImprimir_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(0, 104, 172);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new Point(0, 52);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1054, 18);
            this.panel2.TabIndex = 88;
            // 
            // label2
            // 
            this.label2.BackColor = Color.FromArgb(0, 104, 172);
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(97, 2);
            this.label2.Name = "label2";
            this.label2.Size = new Size(80, 13);
            this.label2.TabIndex = 94;
            this.label2.Text = " F7";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = Color.FromArgb(0, 104, 172);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(8, 2);
            this.label1.Name = "label1";
            this.label1.Size = new Size(80, 13);
            this.label1.TabIndex = 93;
            this.label1.Text = "F6";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnSair
            // 
            this.btnSair.FlatAppearance.BorderColor = Color.FromArgb(128, 255, 255);
            this.btnSair.FlatAppearance.BorderSize = 0;
            this.btnSair.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 104, 172);
            this.btnSair.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 104, 172);
            this.btnSair.FlatStyle = FlatStyle.Flat;
            this.btnSair.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSair.ForeColor = Color.White;
            this.btnSair.Location = new Point(97, 0);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new Size(80, 50);
            this.btnSair.TabIndex = 93;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new EventHandler(this.btnSair_Click);
            // 
            // cboTipoRelatorio
            // 
            this.cboTipoRelatorio.FlatStyle = FlatStyle.Flat;
            this.cboTipoRelatorio.FormattingEnabled = true;
            this.cboTipoRelatorio.ItemHeight = 23;
            this.cboTipoRelatorio.Location = new Point(367, 99);
            this.cboTipoRelatorio.Margin = new Padding(15, 3, 15, 15);
            this.cboTipoRelatorio.Name = "cboTipoRelatorio";
            this.cboTipoRelatorio.Size = new Size(292, 29);
            this.cboTipoRelatorio.TabIndex = 145;
            this.cboTipoRelatorio.UseSelectable = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new Point(367, 66);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new Size(92, 19);
            this.metroLabel1.TabIndex = 144;
            this.metroLabel1.Text = "Tipo Relatório";
            // 
            // chkItensFinalizados
            // 
            this.chkItensFinalizados.AutoSize = true;
            this.chkItensFinalizados.Location = new Point(20, 139);
            this.chkItensFinalizados.Margin = new Padding(2, 2, 2, 2);
            this.chkItensFinalizados.Name = "chkItensFinalizados";
            this.chkItensFinalizados.Size = new Size(151, 15);
            this.chkItensFinalizados.TabIndex = 146;
            this.chkItensFinalizados.Text = "Apenas Itens Finalizados";
            this.chkItensFinalizados.UseSelectable = true;
            this.chkItensFinalizados.CheckedChanged += new EventHandler(this.chkItensFinalizados_CheckedChanged);
            // 
            // chkItensEmContagem
            // 
            this.chkItensEmContagem.AutoSize = true;
            this.chkItensEmContagem.Location = new Point(20, 154);
            this.chkItensEmContagem.Margin = new Padding(2, 2, 2, 2);
            this.chkItensEmContagem.Name = "chkItensEmContagem";
            this.chkItensEmContagem.Size = new Size(169, 15);
            this.chkItensEmContagem.TabIndex = 147;
            this.chkItensEmContagem.Text = "Apenas Itens Em Contagem";
            this.chkItensEmContagem.UseSelectable = true;
            this.chkItensEmContagem.CheckedChanged += new EventHandler(this.chkItensEmContagem_CheckedChanged);
            // 
            // chkApenasComDiferenca
            // 
            this.chkApenasComDiferenca.AutoSize = true;
            this.chkApenasComDiferenca.Location = new Point(20, 170);
            this.chkApenasComDiferenca.Margin = new Padding(2);
            this.chkApenasComDiferenca.Name = "chkApenasComDiferenca";
            this.chkApenasComDiferenca.Size = new Size(172, 15);
            this.chkApenasComDiferenca.TabIndex = 148;
            this.chkApenasComDiferenca.Text = "Apenas Itens Com Diferença";
            this.chkApenasComDiferenca.UseSelectable = true;
            // 
            // TelaBalancoImpressao
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(683, 280);
            this.Controls.Add(this.chkApenasComDiferenca);
            this.Controls.Add(this.chkItensEmContagem);
            this.Controls.Add(this.chkItensFinalizados);
            this.Controls.Add(this.cboTipoRelatorio);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cboTipoImpressao);
            this.Controls.Add(this.metroLabel9);
            this.Name = "TelaBalancoImpressao";
            this.Text = "Relatório Balanço";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
