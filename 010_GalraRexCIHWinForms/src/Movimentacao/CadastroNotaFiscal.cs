/*
 * A data-entry form that collects, shows and locks the fields of one fiscal note: number, dates,
 * payment and receipt methods, carrier, driver, vehicle and freight. All business logic lives in a
 * controller, which the constructor creates with this form and which then reads and writes the
 * fields through the public properties. Toolbar commands arrive through the toolbar interface and
 * are forwarded to that controller, while the toolbar itself only gets the form in Load. Each
 * coded field can be filled in two ways: pressing Enter on a typed code asks the controller to
 * resolve it, and pressing Enter on an empty box or clicking the search button opens a search
 * screen instead. Key-up handling then moves focus with Enter and Escape.
 */
using DevExpress.XtraGrid.Columns;
using GalraRex.Controle.Criadores;
using GalraRex.Controle.Interfaces.CIH.Movimentacao;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Win;
using JalteTia.Apresentacao.Win.Controles.BarraFerramentas;
using JalteTia.Apresentacao.Win.Controles.BarraFerramentas.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GalraRex.CIH_WinForms.Movimentacao.Venda;

namespace GalraRex.CIH_WinForms.Movimentacao
{
    /// <summary>
    /// Implements the view interface the controller talks to and the toolbar-controllable
    /// interface. The form keeps no record state outside its controls.
    /// </summary>
    public class CadastroNotaFiscal : FormBaseWin, ICadastroNotaFiscal, IControlavelPorBarraFerramentas
    {
        /// <summary>
        /// Assigned once in the constructor. Every toolbar command and code lookup below goes
        /// through it.
        /// </summary>
        private readonly IControladorCadastroNotaFiscal _controlador;
        /// <summary>
        /// Stays null until Load runs, so the toolbar is only linked once the form is loading.
        /// </summary>
        private IBarraFerramentas _barraFerramentas;

        private TextBox txtCodigoFormaRecebimento;
        private Button btnPesquisaFormaRecebimento;
        private TextBox txtDescricaoFormaRecebimento;
        private Label lblFormaRecebimento;
        private TextBox txtCodigoFormaPagamento;
        private Button btnPesquisaFormaPagamento;
        private TextBox txtDescricaoFormaPagamento;
        private Label lblFormaPagamento;
        private TextBox txtNumero;
        private Label lblNumero;
        private GroupBox grpTransportadora;
        private TextBox txtCodigoTransportadora;
        private Button btnPesquisaTransportadora;
        private TextBox txtNomeTransportadora;
        private Label lblUF;
        private TextBox txtPlaca;
        private Label lblPlaca;
        private TextBox txtRedespacho;
        private Label lblRedespacho;
        private GroupBox grpFrete;
        private Label lblTipoFrete;
        private RadioButton rdoRemetente;
        private RadioButton rdoDestinatario;
        private Label lblValor;
        private Label lblDataDespacho;
        private Label lblDataEmissao;

        private BarraFerramentas barra;

        private TextBox txtId;
        private Label lblId;

        private DevExpress.XtraEditors.DateEdit dteDataEmissao;
        private DevExpress.XtraEditors.DateEdit dteDataDespacho;
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label label2;
        private Label lblMotorista;
        private TextBox txtCodigoMotorista;
        private Button btnPesquisaMotorista;
        private TextBox txtNomeMotorista;
        private GroupBox grpPagamento;
        private ComboBox cmbUF;
        private DevExpress.XtraEditors.CalcEdit cleValor;

        /// <summary>
        /// txtId is read-only and not a tab stop, so only code sets the identifier through this
        /// setter.
        /// </summary>
        public string Identificador
        {
            get { return txtId.Text; }
            set { txtId.Text = value; }
        }

        public string Numero
        {
            get { return txtNumero.Text; }
            set { txtNumero.Text = value; }
        }

        public DateTime DataEmissao
        {
            // An empty editor reads back as DateTime.MinValue instead of null. Because the
            // constructor makes MinValue the editor's NullDate, writing MinValue back shows a
            // blank date, so the two directions agree.
            get { return (dteDataEmissao.EditValue != null) ? (DateTime)dteDataEmissao.EditValue : DateTime.MinValue; }
            set { dteDataEmissao.EditValue = value; }
        }

        public DateTime DataDespacho
        {
            get { return (dteDataDespacho.EditValue != null) ? (DateTime)dteDataDespacho.EditValue : DateTime.MinValue; }
            set { dteDataDespacho.EditValue = value; }
        }

        public string CodigoFormaPagamento
        {
            get { return txtCodigoFormaPagamento.Text; }
            set { txtCodigoFormaPagamento.Text = value; }
        }

        /// <summary>
        /// Write-only because the description box is read-only and only displays what the
        /// controller resolved from the code.
        /// </summary>
        public string DescricaoFormaPagamento
        {
            set { txtDescricaoFormaPagamento.Text = value; }
        }

        public string CodigoFormaRecebimento
        {
            get { return txtCodigoFormaRecebimento.Text; }
            set { txtCodigoFormaRecebimento.Text = value; }
        }

        public string DescricaoFormaRecebimento
        {
            set { txtDescricaoFormaRecebimento.Text = value; }
        }

        public string CodigoTransportadora
        {
            get { return txtCodigoTransportadora.Text; }
            set { txtCodigoTransportadora.Text = value; }
        }

        public string NomeTransportadora
        {
            set { txtNomeTransportadora.Text = value; }
        }

        public string CodigoMotorista
        {
            get { return txtCodigoMotorista.Text; }
            set { txtCodigoMotorista.Text = value; }
        }

        public string NomeMotorista
        {
            set { txtNomeMotorista.Text = value; }
        }

        public string Placa
        {
            get { return txtPlaca.Text; }
            set { txtPlaca.Text = value; }
        }

        public string UF
        {
            // The combo is a sorted DropDownList holding an empty entry and the state codes. An
            // empty value means no state is chosen.
            get { return cmbUF.Text; }
            set { cmbUF.Text = value; }
        }

        public string Redespacho
        {
            get { return txtRedespacho.Text; }
            set { txtRedespacho.Text = value; }
        }

        public decimal Valor
        {
            // Comes from the calculator editor, whose mask is "c" and so displays the value in
            // currency format.
            get { return cleValor.Value; }
            set { cleValor.Value = value; }
        }

        public bool FretePorContaDoEmitente
        {
            get { return rdoRemetente.Checked; }
            // Both radios are set explicitly so they never disagree. For example, false checks
            // Destinatário and unchecks Remetente, and the getter then returns false.
            set { rdoRemetente.Checked = value; rdoDestinatario.Checked = !value; }
        }

        /// <summary>
        /// Builds a numbered list from the messages. For example, ["A", "B"] gives "1 - A\r\n2 -
        /// B\r\n\r\n" under the fixed heading. An empty list still shows the warning box, with only
        /// the heading.
        /// </summary>
        public void ExibaInconsistencias(IList<string> inconsistencias)
        {
            var mensagem = "";
            short contador = 0;

            if (inconsistencias.Count > 0)
            {
                foreach (var inconsistencia in inconsistencias)
                {
                    mensagem = mensagem + (++contador) + " - " + inconsistencia + "\r\n";
                }

                mensagem += "\r\n";
            }

            MessageBox.Show("Foram encontradas as seguintes inconsistências:\r\n\r\n" + mensagem, "Alerta",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Resets every entry and description box. The freight radios are left as they were.
        /// </summary>
        public void LimparCampos()
        {
            txtId.Clear();

            txtNumero.Clear();
            dteDataEmissao.EditValue = null;
            dteDataDespacho.EditValue = null;

            txtCodigoFormaPagamento.Clear();
            txtDescricaoFormaPagamento.Clear();

            txtCodigoFormaRecebimento.Clear();
            txtDescricaoFormaRecebimento.Clear();

            txtCodigoTransportadora.Clear();
            txtNomeTransportadora.Clear();

            txtCodigoMotorista.Clear();
            txtNomeMotorista.Clear();

            txtPlaca.Clear();

            txtRedespacho.Clear();

            // The list is sorted, so the empty string sorts first and Items[0] is the blank state
            // entry.
            cmbUF.SelectedItem = cmbUF.Items[0];
            cleValor.Value = decimal.Zero;
        }

        public void Mostrar()
        {
            Show();
        }

        public void MostrarComoSubTela()
        {
            // Modal, so the caller waits here until the form closes.
            ShowDialog();
        }

        /// <summary>
        /// A date editor has no read-only mode here, so the whole editor is enabled or disabled.
        /// </summary>
        public void HabilitarEdicaoDataEmissao(bool habilitar)
        {
            dteDataEmissao.Enabled = habilitar;
        }

        public void HabilitarEdicaoFormaPagamento(bool habilitar)
        {
            // The code box becomes read-only instead of disabled, so its text stays visible. The
            // search button is disabled so no lookup can replace the code.
            txtCodigoFormaPagamento.ReadOnly = !habilitar;
            btnPesquisaFormaPagamento.Enabled = habilitar;
        }

        public void HabilitarEdicaoFormaRecebimento(bool habilitar)
        {
            txtCodigoFormaRecebimento.ReadOnly = !habilitar;
            btnPesquisaFormaRecebimento.Enabled = habilitar;
        }

        /// <summary>
        /// Locks every editable field and every search button. The description and name boxes are
        /// already read-only from the designer, so they are not touched. Mirrors
        /// LiberarEdicaoCampos field for field.
        /// </summary>
        public void TravarEdicaoCampos()
        {
            txtNumero.ReadOnly = true;
            dteDataEmissao.Enabled = false;
            dteDataDespacho.Enabled = false;
            txtCodigoFormaPagamento.ReadOnly = true;
            txtCodigoFormaRecebimento.ReadOnly = true;
            txtCodigoTransportadora.ReadOnly = true;
            txtPlaca.ReadOnly = true;
            cmbUF.Enabled = false;
            txtRedespacho.ReadOnly = true;
            cleValor.Enabled = false;
            rdoRemetente.Enabled = false;
            rdoDestinatario.Enabled = false;

            btnPesquisaFormaPagamento.Enabled = false;
            btnPesquisaFormaRecebimento.Enabled = false;
            btnPesquisaTransportadora.Enabled = false;

            txtCodigoMotorista.ReadOnly = true;
            btnPesquisaMotorista.Enabled = false;
        }

        /// <summary>
        /// Exact mirror of TravarEdicaoCampos. Any field added to one must also be added to the
        /// other.
        /// </summary>
        public void LiberarEdicaoCampos()
        {
            txtNumero.ReadOnly = false;
            dteDataEmissao.Enabled = true;
            dteDataDespacho.Enabled = true;
            txtCodigoFormaPagamento.ReadOnly = false;
            txtCodigoFormaRecebimento.ReadOnly = false;
            txtCodigoTransportadora.ReadOnly = false;
            txtPlaca.ReadOnly = false;
            cmbUF.Enabled = true;
            txtRedespacho.ReadOnly = false;
            cleValor.Enabled = true;
            rdoRemetente.Enabled = true;
            rdoDestinatario.Enabled = true;

            btnPesquisaFormaPagamento.Enabled = true;
            btnPesquisaFormaRecebimento.Enabled = true;
            btnPesquisaTransportadora.Enabled = true;

            txtCodigoMotorista.ReadOnly = false;
            btnPesquisaMotorista.Enabled = true;
        }

        /// <summary>
        /// This and the following toolbar commands forward to the controller, and the bool results
        /// are passed back unchanged.
        /// </summary>
        public void Limpar()
        {
            _controlador.Limpar();
        }

        public void SomenteLeitura()
        {
            _controlador.SomenteLeitura();
        }

        public void Edicao()
        {
            _controlador.Edicao();
        }

        public void Recarregar()
        {
            _controlador.Recarregar();
        }

        public bool Salvar()
        {
            return _controlador.SalvarNotaFiscal();
        }

        public bool Pesquisa()
        {
            // A new search screen is created on each call and handed to the controller, which
            // decides how to show it and whether a note was chosen.
            IPesquisaNotaFiscal tela = new PesquisaNotaFiscal();

            return _controlador.PesquisaNotaFiscal(tela);
        }

        public bool Excluir()
        {
            return _controlador.ExcluirNotaFiscal();
        }

        public void PrepararCopia()
        {
            _controlador.PrepararCopia();
        }

        public void Sair()
        {
            Close();
        }

        public CadastroNotaFiscal()
        {
            // InitializeComponent runs first so that every control exists before the controller is
            // created with this form.
            InitializeComponent();

            _controlador = CriadorControladorCadastroNotaFiscal.Crie(this);

            // Makes MinValue count as "no date", matching the property getters, which return
            // MinValue for an empty editor.
            dteDataEmissao.Properties.NullDate = DateTime.MinValue;
            dteDataDespacho.Properties.NullDate = DateTime.MinValue;
        }

        private void CadastroNotaFiscal_Load(object sender, EventArgs e)
        {
            // The designer-created toolbar gets this form as its target screen, which is how
            // toolbar buttons reach Salvar, Excluir and the other commands.
            _barraFerramentas = barra;
            _barraFerramentas.Tela = this;
        }

        private void txtNumero_KeyPress(object sender, KeyPressEventArgs e)
        {
            PermitaApenasDigitosNumericos(e);
        }

        private void txtCodigoFormaPagamento_KeyPress(object sender, KeyPressEventArgs e)
        {
            PermitaApenasDigitosNumericos(e);
        }

        /// <summary>
        /// Only Enter matters. A code of only spaces counts as empty after Trim, so "  " opens the
        /// search screen, while "12" asks the controller to resolve the typed code.
        /// </summary>
        private void txtCodigoFormaPagamento_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;

            if (String.IsNullOrEmpty(txtCodigoFormaPagamento.Text.Trim()))
                ChameTelaPesquisaFormaPagamento();
            else
            {
                _controlador.PesquisarFormaPagamento();
            }
        }

        private void btnPesquisaFormaPagamento_Click(object sender, EventArgs e)
        {
            ChameTelaPesquisaFormaPagamento();
        }

        private void ChameTelaPesquisaFormaPagamento()
        {
            // Builds a payment-method search screen and hands it to the controller, which reads
            // the chosen entry from it.
            Controle.Interfaces.CIH.Tesouraria.IPesquisaFormaPagamento
                tela = new Pedidos.PesquisaFormaPagamento();
            _controlador.PesquisarFormaPagamento(tela);
        }

        private void PermitaApenasDigitosNumericos(KeyPressEventArgs e)
        {
            // Lets through digits and control characters such as Backspace, and drops everything
            // else by marking the key handled. '\r' is also a control character, so it already
            // passes the first test.
            if ((!char.IsControl(e.KeyChar)) && (!char.IsDigit(e.KeyChar)) && e.KeyChar != '\r')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees key-ups from its child controls. The code boxes react
        /// to Enter on KeyDown, so the lookup runs before focus moves here on KeyUp.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                // Enter moves focus forward, and Shift+Enter moves it backward.
                ProcessTabKey(!e.Shift);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                // Escape moves focus backward, and Shift+Escape moves it forward.
                ProcessTabKey(e.Shift);
            }
            else
            {
                e.Handled = false;
                base.OnKeyUp(e);
            }
        }

        private void txtCodigoFormaRecebimento_KeyPress(object sender, KeyPressEventArgs e)
        {
            PermitaApenasDigitosNumericos(e);
        }

        private void txtCodigoFormaRecebimento_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;

            if (String.IsNullOrEmpty(txtCodigoFormaRecebimento.Text.Trim()))
                ChameTelaPesquisaFormaRecebimento();
            else
            {
                _controlador.PesquisarFormaRecebimento();
            }
        }

        private void ChameTelaPesquisaFormaRecebimento()
        {
            // The receipt-method lookup reuses the same payment-method search screen type but
            // passes it to the receipt lookup on the controller.
            Controle.Interfaces.CIH.Tesouraria.IPesquisaFormaPagamento
                tela = new Pedidos.PesquisaFormaPagamento();
            _controlador.PesquisarFormaRecebimento(tela);
        }

        private void btnPesquisaFormaRecebimento_Click(object sender, EventArgs e)
        {
            ChameTelaPesquisaFormaRecebimento();
        }

        private void txtCodigoTransportadora_KeyPress(object sender, KeyPressEventArgs e)
        {
            PermitaApenasDigitosNumericos(e);
        }

        private void txtCodigoTransportadora_KeyDown(object sender, KeyEventArgs e)
        {
            // Same Enter rule as the payment code: an empty or blank code opens the carrier
            // search, otherwise the controller resolves the typed code.
            if (e.KeyCode != Keys.Return) return;

            if (String.IsNullOrEmpty(txtCodigoTransportadora.Text.Trim()))
                ChameTelaPesquisaTransportadora();
            else
            {
                _controlador.PesquisarTransportadora();
            }
        }

        private void ChameTelaPesquisaTransportadora()
        {
            Controle.Interfaces.CIH.Papel.Pesquisa.IPesquisaTransportadora
                tela = new Papel.PesquisaTransportadora();
            _controlador.PesquisarTransportadora(tela);
        }

        private void btnPesquisaTransportadora_Click(object sender, EventArgs e)
        {
            ChameTelaPesquisaTransportadora();
        }

        private void txtCodigoMotorista_KeyPress(object sender, KeyPressEventArgs e)
        {
            PermitaApenasDigitosNumericos(e);
        }

        private void txtCodigoMotorista_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;

            // Same Enter rule as the other code boxes, applied to the driver code.
            if (String.IsNullOrEmpty(txtCodigoMotorista.Text.Trim()))
                ChameTelaPesquisaMotorista();
            else
            {
                _controlador.PesquisarMotorista();
            }
        }

        private void btnPesquisaMotorista_Click(object sender, EventArgs e)
        {
            ChameTelaPesquisaMotorista();
        }

        private void ChameTelaPesquisaMotorista()
        {
            // The driver is picked from an employee search screen, not a separate driver list.
            Controle.Interfaces.CIH.Papel.Pesquisa.IPesquisaFuncionario tela = new Papel.PesquisaFuncionario();
            _controlador.PesquisarMotorista(tela);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on an explicit dispose. The base class always gets the
            // call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CadastroNotaFiscal));
            this.txtCodigoFormaRecebimento = new System.Windows.Forms.TextBox();
            this.btnPesquisaFormaRecebimento = new System.Windows.Forms.Button();
            this.txtDescricaoFormaRecebimento = new System.Windows.Forms.TextBox();
            this.lblFormaRecebimento = new System.Windows.Forms.Label();
            this.txtCodigoFormaPagamento = new System.Windows.Forms.TextBox();
            this.btnPesquisaFormaPagamento = new System.Windows.Forms.Button();
            this.txtDescricaoFormaPagamento = new System.Windows.Forms.TextBox();
            this.lblFormaPagamento = new System.Windows.Forms.Label();
            this.txtNumero = new System.Windows.Forms.TextBox();
            this.lblNumero = new System.Windows.Forms.Label();
            this.grpTransportadora = new System.Windows.Forms.GroupBox();
            this.cmbUF = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblMotorista = new System.Windows.Forms.Label();
            this.txtCodigoMotorista = new System.Windows.Forms.TextBox();
            this.btnPesquisaMotorista = new System.Windows.Forms.Button();
            this.txtNomeMotorista = new System.Windows.Forms.TextBox();
            this.txtCodigoTransportadora = new System.Windows.Forms.TextBox();
            this.btnPesquisaTransportadora = new System.Windows.Forms.Button();
            this.txtNomeTransportadora = new System.Windows.Forms.TextBox();
            this.lblUF = new System.Windows.Forms.Label();
            this.txtPlaca = new System.Windows.Forms.TextBox();
            this.lblPlaca = new System.Windows.Forms.Label();
            this.txtRedespacho = new System.Windows.Forms.TextBox();
            this.lblRedespacho = new System.Windows.Forms.Label();
            this.grpFrete = new System.Windows.Forms.GroupBox();
            this.cleValor = new DevExpress.XtraEditors.CalcEdit();
            this.lblTipoFrete = new System.Windows.Forms.Label();
            this.rdoRemetente = new System.Windows.Forms.RadioButton();
            this.rdoDestinatario = new System.Windows.Forms.RadioButton();
            this.lblValor = new System.Windows.Forms.Label();
            this.lblDataDespacho = new System.Windows.Forms.Label();
            this.lblDataEmissao = new System.Windows.Forms.Label();
            this.barra = new JalteTia.Apresentacao.Win.Controles.BarraFerramentas.BarraFerramentas();
            this.txtId = new System.Windows.Forms.TextBox();
            this.lblId = new System.Windows.Forms.Label();
            this.dteDataEmissao = new DevExpress.XtraEditors.DateEdit();
            this.dteDataDespacho = new DevExpress.XtraEditors.DateEdit();
            this.grpPagamento = new System.Windows.Forms.GroupBox();
            this.grpTransportadora.SuspendLayout();
            this.grpFrete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cleValor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataEmissao.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataEmissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataDespacho.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataDespacho.Properties)).BeginInit();
            this.grpPagamento.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtCodigoFormaRecebimento
            // 
            this.txtCodigoFormaRecebimento.Location = new System.Drawing.Point(130, 51);
            this.txtCodigoFormaRecebimento.Name = "txtCodigoFormaRecebimento";
            this.txtCodigoFormaRecebimento.Size = new System.Drawing.Size(63, 20);
            this.txtCodigoFormaRecebimento.TabIndex = 10;
            this.txtCodigoFormaRecebimento.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigoFormaRecebimento_KeyDown);
            this.txtCodigoFormaRecebimento.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCodigoFormaRecebimento_KeyPress);
            // 
            // btnPesquisaFormaRecebimento
            // 
            this.btnPesquisaFormaRecebimento.Image = ((System.Drawing.Image)(resources.GetObject("btnPesquisaFormaRecebimento.Image")));
            this.btnPesquisaFormaRecebimento.Location = new System.Drawing.Point(193, 51);
            this.btnPesquisaFormaRecebimento.Name = "btnPesquisaFormaRecebimento";
            this.btnPesquisaFormaRecebimento.Size = new System.Drawing.Size(20, 20);
            this.btnPesquisaFormaRecebimento.TabIndex = 12;
            this.btnPesquisaFormaRecebimento.TabStop = false;
            this.btnPesquisaFormaRecebimento.UseVisualStyleBackColor = true;
            this.btnPesquisaFormaRecebimento.Click += new System.EventHandler(this.btnPesquisaFormaRecebimento_Click);
            // 
            // txtDescricaoFormaRecebimento
            // 
            this.txtDescricaoFormaRecebimento.Location = new System.Drawing.Point(212, 51);
            this.txtDescricaoFormaRecebimento.Name = "txtDescricaoFormaRecebimento";
            this.txtDescricaoFormaRecebimento.ReadOnly = true;
            this.txtDescricaoFormaRecebimento.Size = new System.Drawing.Size(382, 20);
            this.txtDescricaoFormaRecebimento.TabIndex = 54;
            this.txtDescricaoFormaRecebimento.TabStop = false;
            // 
            // lblFormaRecebimento
            // 
            this.lblFormaRecebimento.AutoSize = true;
            this.lblFormaRecebimento.Location = new System.Drawing.Point(6, 55);
            this.lblFormaRecebimento.Name = "lblFormaRecebimento";
            this.lblFormaRecebimento.Size = new System.Drawing.Size(120, 13);
            this.lblFormaRecebimento.TabIndex = 51;
            this.lblFormaRecebimento.Text = "Forma de Recebimento:";
            // 
            // txtCodigoFormaPagamento
            // 
            this.txtCodigoFormaPagamento.Location = new System.Drawing.Point(130, 16);
            this.txtCodigoFormaPagamento.Name = "txtCodigoFormaPagamento";
            this.txtCodigoFormaPagamento.Size = new System.Drawing.Size(63, 20);
            this.txtCodigoFormaPagamento.TabIndex = 6;
            this.txtCodigoFormaPagamento.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigoFormaPagamento_KeyDown);
            this.txtCodigoFormaPagamento.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCodigoFormaPagamento_KeyPress);
            // 
            // btnPesquisaFormaPagamento
            // 
            this.btnPesquisaFormaPagamento.Image = ((System.Drawing.Image)(resources.GetObject("btnPesquisaFormaPagamento.Image")));
            this.btnPesquisaFormaPagamento.Location = new System.Drawing.Point(193, 15);
            this.btnPesquisaFormaPagamento.Name = "btnPesquisaFormaPagamento";
            this.btnPesquisaFormaPagamento.Size = new System.Drawing.Size(20, 20);
            this.btnPesquisaFormaPagamento.TabIndex = 8;
            this.btnPesquisaFormaPagamento.TabStop = false;
            this.btnPesquisaFormaPagamento.UseVisualStyleBackColor = true;
            this.btnPesquisaFormaPagamento.Click += new System.EventHandler(this.btnPesquisaFormaPagamento_Click);
            // 
            // txtDescricaoFormaPagamento
            // 
            this.txtDescricaoFormaPagamento.Location = new System.Drawing.Point(212, 15);
            this.txtDescricaoFormaPagamento.Name = "txtDescricaoFormaPagamento";
            this.txtDescricaoFormaPagamento.ReadOnly = true;
            this.txtDescricaoFormaPagamento.Size = new System.Drawing.Size(382, 20);
            this.txtDescricaoFormaPagamento.TabIndex = 58;
            this.txtDescricaoFormaPagamento.TabStop = false;
            // 
            // lblFormaPagamento
            // 
            this.lblFormaPagamento.AutoSize = true;
            this.lblFormaPagamento.Location = new System.Drawing.Point(6, 16);
            this.lblFormaPagamento.Name = "lblFormaPagamento";
            this.lblFormaPagamento.Size = new System.Drawing.Size(111, 13);
            this.lblFormaPagamento.TabIndex = 55;
            this.lblFormaPagamento.Text = "Forma de Pagamento:";
            // 
            // txtNumero
            // 
            this.txtNumero.Location = new System.Drawing.Point(136, 97);
            this.txtNumero.Name = "txtNumero";
            this.txtNumero.Size = new System.Drawing.Size(150, 20);
            this.txtNumero.TabIndex = 0;
            this.txtNumero.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumero_KeyPress);
            // 
            // lblNumero
            // 
            this.lblNumero.AutoSize = true;
            this.lblNumero.Location = new System.Drawing.Point(12, 100);
            this.lblNumero.Name = "lblNumero";
            this.lblNumero.Size = new System.Drawing.Size(47, 13);
            this.lblNumero.TabIndex = 68;
            this.lblNumero.Text = "Número:";
            // 
            // grpTransportadora
            // 
            this.grpTransportadora.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpTransportadora.Controls.Add(this.cmbUF);
            this.grpTransportadora.Controls.Add(this.label2);
            this.grpTransportadora.Controls.Add(this.lblMotorista);
            this.grpTransportadora.Controls.Add(this.txtCodigoMotorista);
            this.grpTransportadora.Controls.Add(this.btnPesquisaMotorista);
            this.grpTransportadora.Controls.Add(this.txtNomeMotorista);
            this.grpTransportadora.Controls.Add(this.txtCodigoTransportadora);
            this.grpTransportadora.Controls.Add(this.btnPesquisaTransportadora);
            this.grpTransportadora.Controls.Add(this.txtNomeTransportadora);
            this.grpTransportadora.Controls.Add(this.lblUF);
            this.grpTransportadora.Controls.Add(this.txtPlaca);
            this.grpTransportadora.Controls.Add(this.lblPlaca);
            this.grpTransportadora.Controls.Add(this.txtRedespacho);
            this.grpTransportadora.Controls.Add(this.lblRedespacho);
            this.grpTransportadora.Location = new System.Drawing.Point(15, 246);
            this.grpTransportadora.Name = "grpTransportadora";
            this.grpTransportadora.Size = new System.Drawing.Size(612, 119);
            this.grpTransportadora.TabIndex = 13;
            this.grpTransportadora.TabStop = false;
            // 
            // cmbUF
            // 
            this.cmbUF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUF.FormattingEnabled = true;
            this.cmbUF.Items.AddRange(new object[] {
            "",
            "AC",
            "AL",
            "AM",
            "AP",
            "BA",
            "CE",
            "DF",
            "ES",
            "GO",
            "MA",
            "MG",
            "MS",
            "MT",
            "PA",
            "PB",
            "PE",
            "PI",
            "PR",
            "RJ",
            "RN",
            "RO",
            "RR",
            "RS",
            "SC",
            "SE",
            "SP",
            "TO"});
            this.cmbUF.Location = new System.Drawing.Point(239, 88);
            this.cmbUF.Name = "cmbUF";
            this.cmbUF.Size = new System.Drawing.Size(44, 21);
            this.cmbUF.Sorted = true;
            this.cmbUF.TabIndex = 24;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 76;
            this.label2.Text = "Transportadora:";
            // 
            // lblMotorista
            // 
            this.lblMotorista.AutoSize = true;
            this.lblMotorista.Location = new System.Drawing.Point(6, 54);
            this.lblMotorista.Name = "lblMotorista";
            this.lblMotorista.Size = new System.Drawing.Size(53, 13);
            this.lblMotorista.TabIndex = 75;
            this.lblMotorista.Text = "Motorista:";
            // 
            // txtCodigoMotorista
            // 
            this.txtCodigoMotorista.Location = new System.Drawing.Point(93, 51);
            this.txtCodigoMotorista.Name = "txtCodigoMotorista";
            this.txtCodigoMotorista.Size = new System.Drawing.Size(63, 20);
            this.txtCodigoMotorista.TabIndex = 18;
            this.txtCodigoMotorista.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigoMotorista_KeyDown);
            this.txtCodigoMotorista.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCodigoMotorista_KeyPress);
            // 
            // btnPesquisaMotorista
            // 
            this.btnPesquisaMotorista.Image = ((System.Drawing.Image)(resources.GetObject("btnPesquisaMotorista.Image")));
            this.btnPesquisaMotorista.Location = new System.Drawing.Point(156, 51);
            this.btnPesquisaMotorista.Name = "btnPesquisaMotorista";
            this.btnPesquisaMotorista.Size = new System.Drawing.Size(20, 20);
            this.btnPesquisaMotorista.TabIndex = 20;
            this.btnPesquisaMotorista.TabStop = false;
            this.btnPesquisaMotorista.UseVisualStyleBackColor = true;
            this.btnPesquisaMotorista.Click += new System.EventHandler(this.btnPesquisaMotorista_Click);
            // 
            // txtNomeMotorista
            // 
            this.txtNomeMotorista.Location = new System.Drawing.Point(176, 51);
            this.txtNomeMotorista.Name = "txtNomeMotorista";
            this.txtNomeMotorista.ReadOnly = true;
            this.txtNomeMotorista.Size = new System.Drawing.Size(418, 20);
            this.txtNomeMotorista.TabIndex = 74;
            this.txtNomeMotorista.TabStop = false;
            // 
            // txtCodigoTransportadora
            // 
            this.txtCodigoTransportadora.Location = new System.Drawing.Point(93, 13);
            this.txtCodigoTransportadora.Name = "txtCodigoTransportadora";
            this.txtCodigoTransportadora.Size = new System.Drawing.Size(63, 20);
            this.txtCodigoTransportadora.TabIndex = 14;
            this.txtCodigoTransportadora.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigoTransportadora_KeyDown);
            this.txtCodigoTransportadora.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCodigoTransportadora_KeyPress);
            // 
            // btnPesquisaTransportadora
            // 
            this.btnPesquisaTransportadora.Image = ((System.Drawing.Image)(resources.GetObject("btnPesquisaTransportadora.Image")));
            this.btnPesquisaTransportadora.Location = new System.Drawing.Point(156, 13);
            this.btnPesquisaTransportadora.Name = "btnPesquisaTransportadora";
            this.btnPesquisaTransportadora.Size = new System.Drawing.Size(20, 20);
            this.btnPesquisaTransportadora.TabIndex = 16;
            this.btnPesquisaTransportadora.TabStop = false;
            this.btnPesquisaTransportadora.UseVisualStyleBackColor = true;
            this.btnPesquisaTransportadora.Click += new System.EventHandler(this.btnPesquisaTransportadora_Click);
            // 
            // txtNomeTransportadora
            // 
            this.txtNomeTransportadora.Location = new System.Drawing.Point(176, 13);
            this.txtNomeTransportadora.Name = "txtNomeTransportadora";
            this.txtNomeTransportadora.ReadOnly = true;
            this.txtNomeTransportadora.Size = new System.Drawing.Size(418, 20);
            this.txtNomeTransportadora.TabIndex = 63;
            this.txtNomeTransportadora.TabStop = false;
            // 
            // lblUF
            // 
            this.lblUF.AutoSize = true;
            this.lblUF.Location = new System.Drawing.Point(209, 89);
            this.lblUF.Name = "lblUF";
            this.lblUF.Size = new System.Drawing.Size(24, 13);
            this.lblUF.TabIndex = 59;
            this.lblUF.Text = "UF:";
            // 
            // txtPlaca
            // 
            this.txtPlaca.Location = new System.Drawing.Point(93, 89);
            this.txtPlaca.Name = "txtPlaca";
            this.txtPlaca.Size = new System.Drawing.Size(97, 20);
            this.txtPlaca.TabIndex = 22;
            // 
            // lblPlaca
            // 
            this.lblPlaca.AutoSize = true;
            this.lblPlaca.Location = new System.Drawing.Point(6, 89);
            this.lblPlaca.Name = "lblPlaca";
            this.lblPlaca.Size = new System.Drawing.Size(37, 13);
            this.lblPlaca.TabIndex = 57;
            this.lblPlaca.Text = "Placa:";
            // 
            // txtRedespacho
            // 
            this.txtRedespacho.Location = new System.Drawing.Point(374, 86);
            this.txtRedespacho.Name = "txtRedespacho";
            this.txtRedespacho.Size = new System.Drawing.Size(220, 20);
            this.txtRedespacho.TabIndex = 26;
            // 
            // lblRedespacho
            // 
            this.lblRedespacho.AutoSize = true;
            this.lblRedespacho.Location = new System.Drawing.Point(297, 89);
            this.lblRedespacho.Name = "lblRedespacho";
            this.lblRedespacho.Size = new System.Drawing.Size(71, 13);
            this.lblRedespacho.TabIndex = 43;
            this.lblRedespacho.Text = "Redespacho:";
            // 
            // grpFrete
            // 
            this.grpFrete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpFrete.Controls.Add(this.cleValor);
            this.grpFrete.Controls.Add(this.lblTipoFrete);
            this.grpFrete.Controls.Add(this.rdoRemetente);
            this.grpFrete.Controls.Add(this.rdoDestinatario);
            this.grpFrete.Controls.Add(this.lblValor);
            this.grpFrete.Location = new System.Drawing.Point(15, 371);
            this.grpFrete.Name = "grpFrete";
            this.grpFrete.Size = new System.Drawing.Size(612, 59);
            this.grpFrete.TabIndex = 27;
            this.grpFrete.TabStop = false;
            this.grpFrete.Text = "Frete";
            // 
            // cleValor
            // 
            this.cleValor.Location = new System.Drawing.Point(50, 26);
            this.cleValor.Name = "cleValor";
            this.cleValor.Properties.AppearanceDisabled.BackColor = System.Drawing.SystemColors.Control;
            this.cleValor.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cleValor.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.cleValor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OK)});
            this.cleValor.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.cleValor.Properties.Mask.EditMask = "c";
            this.cleValor.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.cleValor.Size = new System.Drawing.Size(96, 22);
            this.cleValor.TabIndex = 28;
            // 
            // lblTipoFrete
            // 
            this.lblTipoFrete.AutoSize = true;
            this.lblTipoFrete.Location = new System.Drawing.Point(159, 28);
            this.lblTipoFrete.Name = "lblTipoFrete";
            this.lblTipoFrete.Size = new System.Drawing.Size(71, 13);
            this.lblTipoFrete.TabIndex = 64;
            this.lblTipoFrete.Text = "Por conta do:";
            // 
            // rdoRemetente
            // 
            this.rdoRemetente.AutoSize = true;
            this.rdoRemetente.Checked = true;
            this.rdoRemetente.Location = new System.Drawing.Point(236, 26);
            this.rdoRemetente.Name = "rdoRemetente";
            this.rdoRemetente.Size = new System.Drawing.Size(77, 17);
            this.rdoRemetente.TabIndex = 30;
            this.rdoRemetente.TabStop = true;
            this.rdoRemetente.Text = "Remetente";
            this.rdoRemetente.UseVisualStyleBackColor = true;
            // 
            // rdoDestinatario
            // 
            this.rdoDestinatario.AutoSize = true;
            this.rdoDestinatario.Location = new System.Drawing.Point(319, 26);
            this.rdoDestinatario.Name = "rdoDestinatario";
            this.rdoDestinatario.Size = new System.Drawing.Size(81, 17);
            this.rdoDestinatario.TabIndex = 32;
            this.rdoDestinatario.TabStop = true;
            this.rdoDestinatario.Text = "Destinatário";
            this.rdoDestinatario.UseVisualStyleBackColor = true;
            // 
            // lblValor
            // 
            this.lblValor.AutoSize = true;
            this.lblValor.Location = new System.Drawing.Point(10, 28);
            this.lblValor.Name = "lblValor";
            this.lblValor.Size = new System.Drawing.Size(34, 13);
            this.lblValor.TabIndex = 55;
            this.lblValor.Text = "Valor:";
            // 
            // lblDataDespacho
            // 
            this.lblDataDespacho.AutoSize = true;
            this.lblDataDespacho.Location = new System.Drawing.Point(268, 130);
            this.lblDataDespacho.Name = "lblDataDespacho";
            this.lblDataDespacho.Size = new System.Drawing.Size(100, 13);
            this.lblDataDespacho.TabIndex = 74;
            this.lblDataDespacho.Text = "Data de Despacho:";
            // 
            // lblDataEmissao
            // 
            this.lblDataEmissao.AutoSize = true;
            this.lblDataEmissao.Location = new System.Drawing.Point(12, 130);
            this.lblDataEmissao.Name = "lblDataEmissao";
            this.lblDataEmissao.Size = new System.Drawing.Size(90, 13);
            this.lblDataEmissao.TabIndex = 72;
            this.lblDataEmissao.Text = "Data de Emissão:";
            // 
            // barra
            // 
            this.barra.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.barra.AutoSize = true;
            this.barra.Estado = null;
            this.barra.Location = new System.Drawing.Point(-1, 0);
            this.barra.Name = "barra";
            this.barra.Size = new System.Drawing.Size(639, 48);
            this.barra.TabIndex = 76;
            this.barra.TabStop = false;
            // 
            // txtId
            // 
            this.txtId.BackColor = System.Drawing.SystemColors.Control;
            this.txtId.Location = new System.Drawing.Point(136, 67);
            this.txtId.Name = "txtId";
            this.txtId.ReadOnly = true;
            this.txtId.Size = new System.Drawing.Size(109, 20);
            this.txtId.TabIndex = 0;
            this.txtId.TabStop = false;
            // 
            // lblId
            // 
            this.lblId.AutoSize = true;
            this.lblId.Location = new System.Drawing.Point(12, 67);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(68, 13);
            this.lblId.TabIndex = 77;
            this.lblId.Text = "Identificador:";
            // 
            // dteDataEmissao
            // 
            this.dteDataEmissao.EditValue = null;
            this.dteDataEmissao.Location = new System.Drawing.Point(136, 128);
            this.dteDataEmissao.Name = "dteDataEmissao";
            this.dteDataEmissao.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.dteDataEmissao.Properties.Appearance.Options.UseForeColor = true;
            this.dteDataEmissao.Properties.AppearanceDisabled.BackColor = System.Drawing.SystemColors.Control;
            this.dteDataEmissao.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.dteDataEmissao.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.dteDataEmissao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OK)});
            this.dteDataEmissao.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.dteDataEmissao.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteDataEmissao.Size = new System.Drawing.Size(97, 22);
            this.dteDataEmissao.TabIndex = 2;
            // 
            // dteDataDespacho
            // 
            this.dteDataDespacho.EditValue = null;
            this.dteDataDespacho.Location = new System.Drawing.Point(392, 128);
            this.dteDataDespacho.Name = "dteDataDespacho";
            this.dteDataDespacho.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.dteDataDespacho.Properties.Appearance.Options.UseForeColor = true;
            this.dteDataDespacho.Properties.AppearanceDisabled.BackColor = System.Drawing.SystemColors.Control;
            this.dteDataDespacho.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.dteDataDespacho.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.dteDataDespacho.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OK)});
            this.dteDataDespacho.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.dteDataDespacho.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteDataDespacho.Size = new System.Drawing.Size(97, 22);
            this.dteDataDespacho.TabIndex = 4;
            // 
            // grpPagamento
            // 
            this.grpPagamento.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPagamento.Controls.Add(this.lblFormaPagamento);
            this.grpPagamento.Controls.Add(this.lblFormaRecebimento);
            this.grpPagamento.Controls.Add(this.txtDescricaoFormaRecebimento);
            this.grpPagamento.Controls.Add(this.btnPesquisaFormaRecebimento);
            this.grpPagamento.Controls.Add(this.txtCodigoFormaRecebimento);
            this.grpPagamento.Controls.Add(this.txtDescricaoFormaPagamento);
            this.grpPagamento.Controls.Add(this.btnPesquisaFormaPagamento);
            this.grpPagamento.Controls.Add(this.txtCodigoFormaPagamento);
            this.grpPagamento.Location = new System.Drawing.Point(15, 156);
            this.grpPagamento.Name = "grpPagamento";
            this.grpPagamento.Size = new System.Drawing.Size(611, 84);
            this.grpPagamento.TabIndex = 5;
            this.grpPagamento.TabStop = false;
            // 
            // CadastroNotaFiscal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 440);
            this.Controls.Add(this.grpPagamento);
            this.Controls.Add(this.dteDataDespacho);
            this.Controls.Add(this.dteDataEmissao);
            this.Controls.Add(this.txtId);
            this.Controls.Add(this.lblId);
            this.Controls.Add(this.barra);
            this.Controls.Add(this.lblDataDespacho);
            this.Controls.Add(this.lblDataEmissao);
            this.Controls.Add(this.grpTransportadora);
            this.Controls.Add(this.txtNumero);
            this.Controls.Add(this.lblNumero);
            this.Controls.Add(this.grpFrete);
            this.Enter2Tab = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(647, 467);
            this.Name = "CadastroNotaFiscal";
            this.Text = " :: Cadastro de Notas Fiscais";
            this.Load += new System.EventHandler(this.CadastroNotaFiscal_Load);
            this.grpTransportadora.ResumeLayout(false);
            this.grpTransportadora.PerformLayout();
            this.grpFrete.ResumeLayout(false);
            this.grpFrete.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cleValor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataEmissao.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataEmissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataDespacho.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataDespacho.Properties)).EndInit();
            this.grpPagamento.ResumeLayout(false);
            this.grpPagamento.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
