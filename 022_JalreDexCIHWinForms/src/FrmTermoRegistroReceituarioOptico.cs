/*
 * A Windows Forms screen collects a responsible technician and a period, then emits the opening or
 * closing term of the optical prescription register. The constructor builds the controller around
 * this form, and the controller reads and writes the form through the interface properties
 * CodigoRT, NomeRT and TipoTermo. The controller also calls EmitirTermoRegistroReceituarioOptico
 * back to produce the report. Technician and period lookups start from the search button, the
 * period picker or the handlers registered on the two code boxes. Emission runs only after the
 * controller's validation passes.
 */
using System;
using System.Windows.Forms;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Apresentacao.Win;
using JalteTia.Apresentacao.Win.Controles;
using JalteTia.Apresentacao.Win.Controles.Agrupadores;
using JalreDex.CIH_WinForms.Relatorios;
using JalreDex.Controle.Criadores;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.CIH_WinForms
{
    public class FrmTermoRegistroReceituarioOptico : FormBaseWin, IFrmTermoRegistroReceituarioOptico
    {
        #region Definições

        /// <summary>
        /// Created in the constructor with this form as its view. The form hands searches,
        /// validation and emission to it.
        /// </summary>
        private JalreDex.Controle.Interfaces.Controladores.IControladorFrmTermoRegistroReceituarioOptico _ctrl = null;
        /// <summary>
        /// Replaced by a new search screen on every technician lookup, so no search state carries
        /// over between lookups.
        /// </summary>
        private JalreDex.Controle.Interfaces.CIH.IPesquisaResponsavelTecnico _telaPesquisaRT = null;
        #endregion

        #region Controles da Tela
        private GroupBox groupBox2;
        private TextBox txtNomeRT;
        private TextBox txtCodigoRT;
        private Button btnPesquisaRT;
        private Label label1;
        private Label label3;
        private Button btnEmitir;
        private SbGroupBox sbGroupBox1;
        private SbLabel sbLabel2;
        private SbLabel sbLabel1;
        private SbLabel sbLabel3;
        private SbTextEdit dtTermino;
        private SbTextEdit dtInicial;
        private SbPesquisador psqPeriodo;
        private SbTextEdit txtCodPeriodo;
        private SbLabel sbLabel4;
        private SbTextEdit txtDescricao;
        private SbRadioButtom rdbAbertura;
        private SbRadioButtom rdbFechamento;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Construtor
        public FrmTermoRegistroReceituarioOptico()
        {
            // Must run first, because psqPeriodo and the code boxes used below are only created
            // inside InitializeComponent.
            InitializeComponent();
            // Created before it is assigned to psqPeriodo.Controlador, so the picker never
            // receives a null controller once construction ends.
            _ctrl = CriadorControladorFrmTermoRegistroReceituarioOptico.Crie(this);
            psqPeriodo.Owner = this;
            psqPeriodo.Controlador = _ctrl;
            MontaDicionarioEventos();
            
        }
        #endregion

        #region Implementação de Interface IFrmTermoRegistroReceituarioOptico

        #region Propriedades

        public string CodigoRT
        {
            get
            {
                return txtCodigoRT.Text;
            }
            set
            {
                txtCodigoRT.Text = value;
            }
        }

        public string NomeRT
        {
            get
            {
                return txtNomeRT.Text;
            }
            set
            {
                txtNomeRT.Text = value;
            }
        }

        /// <summary>
        /// Takes the company stored in the current session under the logged-company key and returns
        /// only its Codigo.
        /// </summary>
        public long ObtenhaCodigoEmpresa()
        {
            return JalteTia.Seguranca.Contexto.ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(JalteTia.DominioProblema.Constantes.ConstantesSessao.ObtenhaInstancia().EmpresaLogada).Codigo;
        }

        public ETipoTermoRegistroReceituarioOptico TipoTermo
        {
            get
            {
                // Both radios start unchecked in the designer. If neither is checked, the getter
                // reports Encerramento.
                return rdbAbertura.Checked ? ETipoTermoRegistroReceituarioOptico.Abertura : ETipoTermoRegistroReceituarioOptico.Encerramento;
            }
            set
            {
                // Any value other than Abertura checks rdbFechamento. Checking one radio in the
                // shared group unchecks the other.
                if (value.Equals(ETipoTermoRegistroReceituarioOptico.Abertura))
                    rdbAbertura.Checked = true;
                else
                    rdbFechamento.Checked = true;
            }
        }

        #endregion

        #region Métodos

        public void EmitirTermoRegistroReceituarioOptico(IEmpresa empresa, IResponsavelTecnico responsavelTecnico, ETipoTermoRegistroReceituarioOptico tipoTermo, EReferenciaTermoRegistroReceituarioOptico referencia, long numeroPaginas,  DateTime dataInicial, DateTime dataFinal)
        {
            // A new report object is built on each call, and every argument is passed to
            // EmitirTermo unchanged.
            ITermoAberturaEncerramentoRegistroReceituarioOptico test = new TermoAberturaEncerramentoRegistroReceituarioOptico();
            test.EmitirTermo(empresa, responsavelTecnico, tipoTermo, referencia, numeroPaginas, dataInicial, dataFinal);
        }

        #endregion
        #endregion

        #region Métodos

        private void ExecutaPesquisaResponsavelTecnico()
        {
            // The controller's BuscaRT receives the fresh search screen and drives the lookup
            // through it.
            _telaPesquisaRT = new PesquisaResponsavelTecnico();
            _ctrl.BuscaRT(_telaPesquisaRT);
        }

        private void ExecutaPesquisaPeriodo()
        {
            // With no code typed, the period picker opens instead. Otherwise the typed text is
            // searched only when it reads as a whole number that fits in a long.
            long codigoPeriodo;
            if (string.IsNullOrEmpty(txtCodPeriodo.Text))
                psqPeriodo.PerformClick();
            else if (long.TryParse(txtCodPeriodo.Text, out codigoPeriodo))
                _ctrl.BuscaPeriodo(codigoPeriodo);
        }
        #endregion

        #region EventHandlers
        private void btnPesquisaRT_Click(object sender, EventArgs e)
        {
            ExecutaPesquisaResponsavelTecnico();
        }

        private void btnEmitir_Click(object sender, EventArgs e)
        {
            // When the controller rejects the data, the method returns before the wait cursor is
            // shown.
            if (!_ctrl.ValidaDadosEmissaoTermo())
                return;

            // The wait cursor covers the whole presentation call and is set back to Default
            // afterwards.
            this.Cursor = Cursors.WaitCursor;
            _ctrl.ApresentarTermoRegistroReceituario();
            this.Cursor = Cursors.Default;

        }
        #endregion

        private void txtCodigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keeps digits and backspace (char 8). Every other key is marked handled and
            // discarded, so '7' is typed but 'a' or '-' is dropped.
            if (!char.IsDigit(e.KeyChar)
                && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        #region Eventos da Tela
        private void MontaDicionarioEventos()
        {
            // Hands each code box and its handler to the base form's AdicioneEvento. Controls must
            // already exist, which the constructor ensures by calling InitializeComponent first.
            AdicioneEvento(txtCodigoRT, ExecuteTratamentoEventoKeyPressRT);
            AdicioneEvento(txtCodPeriodo, ExecuteTratamentoEventoKeyPressPR);
        }

        private void ExecuteTratamentoEventoKeyPressRT()
        {
            ExecutaPesquisaResponsavelTecnico();
            // Focus moves on only after the search call has returned.
            FocarProximoControle();
        }

        private void ExecuteTratamentoEventoKeyPressPR()
        {
            // An empty code opens the picker, and a numeric code searches directly. In both cases
            // focus then advances.
            ExecutaPesquisaPeriodo();
            FocarProximoControle();
        }
        #endregion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose, not when disposing
            // is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTermoRegistroReceituarioOptico));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtNomeRT = new System.Windows.Forms.TextBox();
            this.txtCodigoRT = new System.Windows.Forms.TextBox();
            this.btnPesquisaRT = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnEmitir = new System.Windows.Forms.Button();
            this.sbGroupBox1 = new JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox();
            this.rdbFechamento = new JalteTia.Apresentacao.Win.Controles.SbRadioButtom();
            this.rdbAbertura = new JalteTia.Apresentacao.Win.Controles.SbRadioButtom();
            this.psqPeriodo = new JalteTia.Apresentacao.Win.Controles.SbPesquisador();
            this.txtCodPeriodo = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.sbLabel4 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.txtDescricao = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.sbLabel3 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.dtTermino = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.dtInicial = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.sbLabel2 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbLabel1 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.groupBox2.SuspendLayout();
            this.sbGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtNomeRT);
            this.groupBox2.Controls.Add(this.txtCodigoRT);
            this.groupBox2.Controls.Add(this.btnPesquisaRT);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(570, 60);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Responsável Técnico";
            // 
            // txtNomeRT
            // 
            this.txtNomeRT.BackColor = System.Drawing.SystemColors.Window;
            this.txtNomeRT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNomeRT.Enabled = false;
            this.txtNomeRT.Location = new System.Drawing.Point(105, 32);
            this.txtNomeRT.Name = "txtNomeRT";
            this.txtNomeRT.ReadOnly = true;
            this.txtNomeRT.Size = new System.Drawing.Size(454, 20);
            this.txtNomeRT.TabIndex = 1;
            // 
            // txtCodigoRT
            // 
            this.txtCodigoRT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoRT.Location = new System.Drawing.Point(9, 32);
            this.txtCodigoRT.MaxLength = 19;
            this.txtCodigoRT.Name = "txtCodigoRT";
            this.txtCodigoRT.Size = new System.Drawing.Size(63, 20);
            this.txtCodigoRT.TabIndex = 0;
            this.txtCodigoRT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnPesquisaRT
            // 
            this.btnPesquisaRT.AutoSize = true;
            this.btnPesquisaRT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPesquisaRT.FlatAppearance.BorderSize = 0;
            this.btnPesquisaRT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPesquisaRT.Image = global::JalreDex.CIH_WinForms.Properties.Resources.Pesquisa;
            this.btnPesquisaRT.Location = new System.Drawing.Point(76, 30);
            this.btnPesquisaRT.Name = "btnPesquisaRT";
            this.btnPesquisaRT.Size = new System.Drawing.Size(22, 22);
            this.btnPesquisaRT.TabIndex = 3;
            this.btnPesquisaRT.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPesquisaRT.UseVisualStyleBackColor = true;
            this.btnPesquisaRT.Click += new System.EventHandler(this.btnPesquisaRT_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(102, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Nome";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Código";
            // 
            // btnEmitir
            // 
            this.btnEmitir.Location = new System.Drawing.Point(490, 199);
            this.btnEmitir.Name = "btnEmitir";
            this.btnEmitir.Size = new System.Drawing.Size(75, 23);
            this.btnEmitir.TabIndex = 2;
            this.btnEmitir.Text = "Emitir";
            this.btnEmitir.UseVisualStyleBackColor = true;
            this.btnEmitir.Click += new System.EventHandler(this.btnEmitir_Click);
            // 
            // sbGroupBox1
            // 
            this.sbGroupBox1.Bloqueavel = false;
            this.sbGroupBox1.Controls.Add(this.rdbFechamento);
            this.sbGroupBox1.Controls.Add(this.rdbAbertura);
            this.sbGroupBox1.Controls.Add(this.psqPeriodo);
            this.sbGroupBox1.Controls.Add(this.txtCodPeriodo);
            this.sbGroupBox1.Controls.Add(this.sbLabel4);
            this.sbGroupBox1.Controls.Add(this.txtDescricao);
            this.sbGroupBox1.Controls.Add(this.sbLabel3);
            this.sbGroupBox1.Controls.Add(this.dtTermino);
            this.sbGroupBox1.Controls.Add(this.dtInicial);
            this.sbGroupBox1.Controls.Add(this.sbLabel2);
            this.sbGroupBox1.Controls.Add(this.sbLabel1);
            this.sbGroupBox1.Habilitavel = true;
            this.sbGroupBox1.ID = null;
            this.sbGroupBox1.Indice = null;
            this.sbGroupBox1.Location = new System.Drawing.Point(0, 66);
            this.sbGroupBox1.Marcado = false;
            this.sbGroupBox1.Name = "sbGroupBox1";
            this.sbGroupBox1.Nome = "sbGroupBox1";
            this.sbGroupBox1.Sabre.IndiceGlobalizacao = null;
            this.sbGroupBox1.Size = new System.Drawing.Size(570, 97);
            this.sbGroupBox1.TabIndex = 1;
            this.sbGroupBox1.TabStop = false;
            this.sbGroupBox1.Text = "Dados do Período";
            this.sbGroupBox1.Valor = "Dados do Período";
            this.sbGroupBox1.ValorInteiro = 0;
            // 
            // rdbFechamento
            // 
            this.rdbFechamento.AutoSize = true;
            this.rdbFechamento.ID = null;
            this.rdbFechamento.Location = new System.Drawing.Point(425, 70);
            this.rdbFechamento.Marcado = false;
            this.rdbFechamento.Name = "rdbFechamento";
            this.rdbFechamento.Nome = "rdbFechamento";
            this.rdbFechamento.Sabre.IndiceGlobalizacao = "48";
            this.rdbFechamento.Size = new System.Drawing.Size(84, 17);
            this.rdbFechamento.TabIndex = 6;
            this.rdbFechamento.TabStop = true;
            this.rdbFechamento.Text = "Fechamento";
            this.rdbFechamento.UseVisualStyleBackColor = true;
            this.rdbFechamento.Valor = "False";
            this.rdbFechamento.ValorInteiro = 0;
            // 
            // rdbAbertura
            // 
            this.rdbAbertura.AutoSize = true;
            this.rdbAbertura.ID = null;
            this.rdbAbertura.Location = new System.Drawing.Point(69, 70);
            this.rdbAbertura.Marcado = false;
            this.rdbAbertura.Name = "rdbAbertura";
            this.rdbAbertura.Nome = "rdbAbertura";
            this.rdbAbertura.Sabre.IndiceGlobalizacao = "47";
            this.rdbAbertura.Size = new System.Drawing.Size(65, 17);
            this.rdbAbertura.TabIndex = 5;
            this.rdbAbertura.TabStop = true;
            this.rdbAbertura.Text = "Abertura";
            this.rdbAbertura.UseVisualStyleBackColor = true;
            this.rdbAbertura.Valor = "False";
            this.rdbAbertura.ValorInteiro = 0;
            // 
            // psqPeriodo
            // 
            this.psqPeriodo.AcaoInicial = "Interfaces.Acoes.IActPesquisaPeriodo";
            this.psqPeriodo.AutoSize = true;
            this.psqPeriodo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.psqPeriodo.Cabecalho = null;
            this.psqPeriodo.ComponenteLigacao = null;
            this.psqPeriodo.Controlador = null;
            this.psqPeriodo.FlatAppearance.BorderSize = 0;
            this.psqPeriodo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.psqPeriodo.ID = "121811400000001000";
            this.psqPeriodo.Image = ((System.Drawing.Image)(resources.GetObject("psqPeriodo.Image")));
            this.psqPeriodo.Location = new System.Drawing.Point(69, 29);
            this.psqPeriodo.Marcado = false;
            this.psqPeriodo.MetodoRetornoControlador = "SetPeriodo";
            this.psqPeriodo.Name = "psqPeriodo";
            this.psqPeriodo.Nome = "psqPeriodo";
            this.psqPeriodo.Owner = null;
            this.psqPeriodo.ProjetoAcaoInicial = "JalreDex.PrototipoCriador";
            this.psqPeriodo.Size = new System.Drawing.Size(30, 30);
            this.psqPeriodo.TabIndex = 1;
            this.psqPeriodo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.psqPeriodo.UseVisualStyleBackColor = true;
            this.psqPeriodo.ValorInteiro = 0;
            // 
            // txtCodPeriodo
            // 
            this.txtCodPeriodo.Conteudo = null;
            this.txtCodPeriodo.Habilitavel = false;
            this.txtCodPeriodo.ID = null;
            this.txtCodPeriodo.Location = new System.Drawing.Point(9, 35);
            this.txtCodPeriodo.Marcado = false;
            this.txtCodPeriodo.Name = "txtCodPeriodo";
            this.txtCodPeriodo.Nome = "txtCodPeriodo";
            this.txtCodPeriodo.Size = new System.Drawing.Size(63, 20);
            this.txtCodPeriodo.TabIndex = 0;
            this.txtCodPeriodo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCodPeriodo.Valor = "";
            this.txtCodPeriodo.ValorInteiro = 0;
            // 
            // sbLabel4
            // 
            this.sbLabel4.AutoSize = true;
            this.sbLabel4.ID = null;
            this.sbLabel4.Indice = "8";
            this.sbLabel4.Location = new System.Drawing.Point(9, 21);
            this.sbLabel4.Marcado = false;
            this.sbLabel4.Name = "sbLabel4";
            this.sbLabel4.Nome = "sbLabel4";
            this.sbLabel4.Sabre.IndiceGlobalizacao = "8";
            this.sbLabel4.Size = new System.Drawing.Size(40, 13);
            this.sbLabel4.TabIndex = 7;
            this.sbLabel4.Text = "Código";
            this.sbLabel4.Valor = "Código";
            this.sbLabel4.ValorInteiro = 0;
            // 
            // txtDescricao
            // 
            this.txtDescricao.Conteudo = null;
            this.txtDescricao.Habilitavel = false;
            this.txtDescricao.ID = null;
            this.txtDescricao.Location = new System.Drawing.Point(105, 36);
            this.txtDescricao.Marcado = false;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Nome = "txtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(289, 20);
            this.txtDescricao.TabIndex = 2;
            this.txtDescricao.Valor = "";
            this.txtDescricao.ValorInteiro = 0;
            // 
            // sbLabel3
            // 
            this.sbLabel3.AutoSize = true;
            this.sbLabel3.ID = null;
            this.sbLabel3.Indice = "0";
            this.sbLabel3.Location = new System.Drawing.Point(103, 21);
            this.sbLabel3.Marcado = false;
            this.sbLabel3.Name = "sbLabel3";
            this.sbLabel3.Nome = "sbLabel3";
            this.sbLabel3.Sabre.IndiceGlobalizacao = "0";
            this.sbLabel3.Size = new System.Drawing.Size(55, 13);
            this.sbLabel3.TabIndex = 5;
            this.sbLabel3.Text = "Descrição";
            this.sbLabel3.Valor = "Descrição";
            this.sbLabel3.ValorInteiro = 0;
            // 
            // dtTermino
            // 
            this.dtTermino.Conteudo = null;
            this.dtTermino.Habilitavel = false;
            this.dtTermino.ID = null;
            this.dtTermino.Location = new System.Drawing.Point(490, 36);
            this.dtTermino.Marcado = false;
            this.dtTermino.Name = "dtTermino";
            this.dtTermino.Nome = "dtTermino";
            this.dtTermino.Size = new System.Drawing.Size(72, 20);
            this.dtTermino.TabIndex = 4;
            this.dtTermino.Valor = "";
            this.dtTermino.ValorInteiro = 0;
            // 
            // dtInicial
            // 
            this.dtInicial.Conteudo = null;
            this.dtInicial.Habilitavel = false;
            this.dtInicial.ID = null;
            this.dtInicial.Location = new System.Drawing.Point(400, 36);
            this.dtInicial.Marcado = false;
            this.dtInicial.Name = "dtInicial";
            this.dtInicial.Nome = "dtInicial";
            this.dtInicial.Size = new System.Drawing.Size(72, 20);
            this.dtInicial.TabIndex = 3;
            this.dtInicial.Valor = "";
            this.dtInicial.ValorInteiro = 0;
            // 
            // sbLabel2
            // 
            this.sbLabel2.AutoSize = true;
            this.sbLabel2.ID = null;
            this.sbLabel2.Indice = "15";
            this.sbLabel2.Location = new System.Drawing.Point(487, 20);
            this.sbLabel2.Marcado = false;
            this.sbLabel2.Name = "sbLabel2";
            this.sbLabel2.Nome = "sbLabel2";
            this.sbLabel2.Sabre.IndiceGlobalizacao = "15";
            this.sbLabel2.Size = new System.Drawing.Size(45, 13);
            this.sbLabel2.TabIndex = 2;
            this.sbLabel2.Text = "Término";
            this.sbLabel2.Valor = "Término";
            this.sbLabel2.ValorInteiro = 0;
            // 
            // sbLabel1
            // 
            this.sbLabel1.AutoSize = true;
            this.sbLabel1.ID = null;
            this.sbLabel1.Indice = "14";
            this.sbLabel1.Location = new System.Drawing.Point(397, 20);
            this.sbLabel1.Marcado = false;
            this.sbLabel1.Name = "sbLabel1";
            this.sbLabel1.Nome = "sbLabel1";
            this.sbLabel1.Sabre.IndiceGlobalizacao = "14";
            this.sbLabel1.Size = new System.Drawing.Size(34, 13);
            this.sbLabel1.TabIndex = 1;
            this.sbLabel1.Text = "Início";
            this.sbLabel1.Valor = "Início";
            this.sbLabel1.ValorInteiro = 0;
            // 
            // FrmTermoRegistroReceituarioOptico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 233);
            this.Controls.Add(this.sbGroupBox1);
            this.Controls.Add(this.btnEmitir);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmTermoRegistroReceituarioOptico";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Termo de Abertura e Encerramento do Registro de Receituário Óptico";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.sbGroupBox1.ResumeLayout(false);
            this.sbGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
