/*
 * Provides the registration screen for Aparelho records, with code, description, model,
 * authentication key and an active flag. The constructor passes the form's own buttons,
 * function-key labels and code box to a ViewCRUD and attaches a ControladorCadAparelho; each
 * button click is forwarded to the matching inherited operation. On load, the Configuracao of the
 * company stored in the session under "EmpresaLogada" is fetched, and PreencherDominioProblema
 * attaches it to each Aparelho it builds. PreencherTela copies an Aparelho into the fields and
 * PreencherDominioProblema reads them back. Checking the active box runs a licence check and
 * unchecks the box if the check is refused.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ForcaDeVendas.CIH_WinForms.Views;
using ForcaDeVendas.Controle.Cadastros;
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.DominioProblema.Enumeradores;
using ForcaDeVendas.DominioProblema.Mobilidade;
using GalraRex.DominioProblema.Views;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Seguranca.Contexto;
using JalteTia.Utilitarios;

namespace ForcaDeVendas.CIH_WinForms.Cadastros
{
    public class FormCadAparelho : FormCadastro
    {
        #region Atributos
        /// <summary>
        /// Null until FormCadAparelho_Load runs; after that it is copied into every Aparelho that
        /// PreencherDominioProblema builds.
        /// </summary>
        private Configuracao _configuracao;
        private List<Vendedor> _vendedores;
        /// <summary>
        /// Text collected by the cboVendedor key handlers: Enter, Delete and leaving the control
        /// clear it, and Backspace drops its last character.
        /// </summary>
        private string _valorDigitado;
        #endregion
        #region Componentes

        private Panel panel1;
        private Panel panel2;
        private Label lblF8;
        private Label lblF7;
        private Label lblF6;
        private Label lblF5;
        private Label lblF4;
        private Label lblF2;
        private Label lblF3;
        private Label lblF1;
        public Button bSair;
        private Button bImprimir;
        private Button bExcluir;
        private Button bAlterar;
        private Button bInserir;
        private Button bPesquisar;
        private Button bCancelar;
        private Button bSalvar;
        private MetroFramework.Controls.MetroLabel lblCodigo;
        private MetroFramework.Controls.MetroLabel lblChaveAutenticacao;
        private MetroFramework.Controls.MetroLabel lblDescricao;
        private TextBox txtDescricao;
        private TextBox txtCodigo;
        private MetroFramework.Controls.MetroLabel lblModelo;
        private TextBox txtModelo;
        private TextBox txtChaveAutenticacao;
        private MetroFramework.Controls.MetroCheckBox chkStatus;
        private IContainer components = null;
        #endregion
        #region Construtor

        public FormCadAparelho(ETipoChamadaCadastro tipoChamada = ETipoChamadaCadastro.Normal)
        {
            // Must run before ObterView, which copies the control references; called earlier, it
            // would hand nulls to the view.
            InitializeComponent();
            TipoCadastro = ETipoCadastro.Cadastro_Aparelho;
            View = ObterView(tipoChamada);
            Controlador = new ControladorCadAparelho();
        }

        /// <summary>
        /// Builds a ViewCRUD that holds the call type plus references to this form's buttons, F1–F8
        /// labels and code box, so the view works on the same control instances shown here.
        /// </summary>
        private ViewCadastro ObterView(ETipoChamadaCadastro tipoChamada)
        {
            ViewCRUD view = new ViewCRUD();
            view.TipoChamada = tipoChamada;
            view.bPesquisar = bPesquisar;
            view.bInserir = bInserir;
            view.bAlterar = bAlterar;
            view.bExcluir = bExcluir;
            view.bCancelar = bCancelar;
            view.bSalvar = bSalvar;
            view.bSair = bSair;
            view.lblF1 = lblF1;
            view.lblF2 = lblF2;
            view.lblF3 = lblF3;
            view.lblF4 = lblF4;
            view.lblF5 = lblF5;
            view.lblF6 = lblF6;
            view.lblF7 = lblF7;
            view.lblF8 = lblF8;
            view.txtCodigo = txtCodigo;
            return view;
        }
        #endregion
        #region Metodos de eventos


        private void bPesquisar_Click(object sender, EventArgs e)
        {
            Pesquisar(sender, e);
        }

        private void bInserir_Click(object sender, EventArgs e)
        {
            Inserir(sender,e);
        }

        private void bAlterar_Click(object sender, EventArgs e)
        {
            Alterar(sender,e);
        }

        private void bExcluir_Click(object sender, EventArgs e)
        {
            Excluir(sender,e);
        }

        private void bCancelar_Click(object sender, EventArgs e)
        {
            Cancelar(sender,e);
        }

        private void bSalvar_Click(object sender, EventArgs e)
        {
            Salvar(sender,e);
        }

        private void bSair_Click(object sender, EventArgs e)
        {
            Sair(sender,e);
        }
        #endregion
        #region Metodos de formulario

        /// <summary>
        /// txtCodigo is not toggled and stays disabled and read-only as set in InitializeComponent;
        /// focus moves to the description only when editing is turned on.
        /// </summary>
        public override void AtivarEdicaoCampos(bool ativar)
        {
            chkStatus.Enabled = ativar;
            txtDescricao.Enabled = ativar;
            txtModelo.Enabled = ativar;
            txtChaveAutenticacao.Enabled = ativar;
            if (ativar)
                txtDescricao.Focus();
        }

        public override void LimparCampos()
        {
            // Resets the code to "0", the same text InitializeComponent gives it, so long.Parse in
            // PreencherDominioProblema keeps a numeric value to read.
            txtCodigo.Text = "0";
            txtDescricao.Text = "";
            txtModelo.Text = "";
            txtChaveAutenticacao.Text = "";
            chkStatus.Checked = false;
        }

        /// <summary>
        /// A null argument leaves the fields unchanged; any other argument is cast to Aparelho, and
        /// CodigoCadastro is set to the same code shown in txtCodigo.
        /// </summary>
        public override void PreencherTela(object objeto)
        {
            if (objeto != null)
            {
                var aparelho = (Aparelho) objeto;
                CodigoCadastro = aparelho.Codigo;
                txtCodigo.Text = aparelho.Codigo.ToString();
                txtDescricao.Text = aparelho.Descricao;
                txtModelo.Text = aparelho.Modelo;
                txtChaveAutenticacao.Text = aparelho.ChaveAutenticacao;
                chkStatus.Checked = aparelho.Status;
            }
        }

        public override object PreencherDominioProblema()
        {
            Aparelho aparelho = new Aparelho();
            // Relies on txtCodigo holding digits, which LimparCampos and PreencherTela (via
            // long.ToString) keep true; the user cannot type here because the box is disabled.
            aparelho.Codigo = long.Parse(txtCodigo.Text);
            aparelho.Descricao = txtDescricao.Text;
            aparelho.Modelo = txtModelo.Text;
            aparelho.ChaveAutenticacao = txtChaveAutenticacao.Text;
            aparelho.Configuracao = _configuracao;
            aparelho.Status = chkStatus.Checked;
            return aparelho;
        }
        #endregion
        #region Eventos de Formulario

        private void FormCadAparelho_Load(object sender, EventArgs e)
        {
            ControladorConfiguracao controlador = new ControladorConfiguracao();
            // Runs before IniciarTela so the configuration is already loaded when the screen
            // starts.
            _configuracao = (Configuracao) controlador.Pesquisar(ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo);
            IniciarTela();
        }

        private void cboVendedor_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Example: typing 'a' then 'b' gives "ab"; Backspace is not appended here because
            // cboVendedor_KeyDown removes a character for it instead.
            switch (e.KeyChar)
            {
                case '\r':
                    _valorDigitado = "";
                    break;
                case '\b':
                    break;
                default:
                    _valorDigitado += e.KeyChar.ToString();
                    break;
            }
        }

        private void cboVendedor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                _valorDigitado = "";
            // Example: "ab" becomes "a", while "a" or an empty value becomes "".
            if (e.KeyCode == Keys.Back)
                _valorDigitado = _valorDigitado.Length > 1 ? _valorDigitado.Remove(_valorDigitado.Length - 1) : _valorDigitado = "";
                
        }

        private void cboVendedor_Leave(object sender, EventArgs e)
        {
            _valorDigitado = "";
        }
        #endregion

        /// <summary>
        /// Only a box that is checked when clicked is checked against
        /// ControladorCadAparelho.VerificaQuantidadeLicencas; when its Status is false the
        /// controller's message is shown and the box is unchecked again, while unchecking is never
        /// checked.
        /// </summary>
        private void chkStatus_Click(object sender, EventArgs e)
        {
            if(chkStatus.Checked)
            {
                var q = new ControladorCadAparelho().VerificaQuantidadeLicencas();
                if(!q.Status)
                {
                    UtilitarioMensagens.MostrarMensagemAlerta(this, q.Mensagem);
                    chkStatus.Checked = false;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when disposing is true and the container exists;
            // base.Dispose still runs in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places every control and wires the click events of all buttons except
        /// bImprimir, which stays hidden like lblF7; txtCodigo starts disabled, read-only and
        /// holding "0".
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormCadAparelho));
            this.lblModelo = new MetroFramework.Controls.MetroLabel();
            this.txtModelo = new TextBox();
            this.lblDescricao = new MetroFramework.Controls.MetroLabel();
            this.lblChaveAutenticacao = new MetroFramework.Controls.MetroLabel();
            this.lblCodigo = new MetroFramework.Controls.MetroLabel();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.lblF8 = new Label();
            this.lblF7 = new Label();
            this.lblF6 = new Label();
            this.lblF5 = new Label();
            this.lblF4 = new Label();
            this.lblF2 = new Label();
            this.lblF3 = new Label();
            this.lblF1 = new Label();
            this.bSair = new Button();
            this.bImprimir = new Button();
            this.bExcluir = new Button();
            this.bAlterar = new Button();
            this.bInserir = new Button();
            this.bPesquisar = new Button();
            this.bCancelar = new Button();
            this.bSalvar = new Button();
            this.txtDescricao = new TextBox();
            this.txtCodigo = new TextBox();
            this.txtChaveAutenticacao = new TextBox();
            this.chkStatus = new MetroFramework.Controls.MetroCheckBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblModelo
            // 
            this.lblModelo.AutoSize = true;
            this.lblModelo.Location = new Point(4, 115);
            this.lblModelo.Name = "lblModelo";
            this.lblModelo.Size = new Size(55, 19);
            this.lblModelo.TabIndex = 73;
            this.lblModelo.Text = "Modelo";
            // 
            // txtModelo
            // 
            this.txtModelo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtModelo.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtModelo.Location = new Point(7, 137);
            this.txtModelo.Margin = new Padding(15, 3, 15, 15);
            this.txtModelo.MaxLength = 100;
            this.txtModelo.Name = "txtModelo";
            this.txtModelo.Size = new Size(338, 27);
            this.txtModelo.TabIndex = 3;
            // 
            // lblDescricao
            // 
            this.lblDescricao.AutoSize = true;
            this.lblDescricao.Location = new Point(132, 60);
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.Size = new Size(65, 19);
            this.lblDescricao.TabIndex = 64;
            this.lblDescricao.Text = "Descrição";
            // 
            // lblChaveAutenticacao
            // 
            this.lblChaveAutenticacao.AutoSize = true;
            this.lblChaveAutenticacao.Location = new Point(352, 115);
            this.lblChaveAutenticacao.Name = "lblChaveAutenticacao";
            this.lblChaveAutenticacao.Size = new Size(141, 19);
            this.lblChaveAutenticacao.TabIndex = 62;
            this.lblChaveAutenticacao.Text = "Chave de autenticação";
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.Location = new Point(4, 60);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new Size(53, 19);
            this.lblCodigo.TabIndex = 60;
            this.lblCodigo.Text = "Código";
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(0, 174, 219);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.bSair);
            this.panel1.Controls.Add(this.bImprimir);
            this.panel1.Controls.Add(this.bExcluir);
            this.panel1.Controls.Add(this.bAlterar);
            this.panel1.Controls.Add(this.bInserir);
            this.panel1.Controls.Add(this.bPesquisar);
            this.panel1.Controls.Add(this.bCancelar);
            this.panel1.Controls.Add(this.bSalvar);
            this.panel1.Location = new Point(0, 360);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(696, 70);
            this.panel1.TabIndex = 58;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(0, 104, 172);
            this.panel2.Controls.Add(this.lblF8);
            this.panel2.Controls.Add(this.lblF7);
            this.panel2.Controls.Add(this.lblF6);
            this.panel2.Controls.Add(this.lblF5);
            this.panel2.Controls.Add(this.lblF4);
            this.panel2.Controls.Add(this.lblF2);
            this.panel2.Controls.Add(this.lblF3);
            this.panel2.Controls.Add(this.lblF1);
            this.panel2.Location = new Point(0, 52);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(813, 18);
            this.panel2.TabIndex = 88;
            // 
            // lblF8
            // 
            this.lblF8.BackColor = Color.FromArgb(0, 104, 172);
            this.lblF8.ForeColor = Color.White;
            this.lblF8.Location = new Point(609, 1);
            this.lblF8.Name = "lblF8";
            this.lblF8.Size = new Size(80, 13);
            this.lblF8.TabIndex = 10;
            this.lblF8.Text = " F8";
            this.lblF8.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblF7
            // 
            this.lblF7.BackColor = Color.FromArgb(0, 104, 172);
            this.lblF7.ForeColor = Color.White;
            this.lblF7.Location = new Point(523, 1);
            this.lblF7.Name = "lblF7";
            this.lblF7.Size = new Size(80, 13);
            this.lblF7.TabIndex = 9;
            this.lblF7.Text = " F7";
            this.lblF7.TextAlign = ContentAlignment.MiddleCenter;
            this.lblF7.Visible = false;
            // 
            // lblF6
            // 
            this.lblF6.BackColor = Color.FromArgb(0, 104, 172);
            this.lblF6.ForeColor = Color.White;
            this.lblF6.Location = new Point(437, 1);
            this.lblF6.Name = "lblF6";
            this.lblF6.Size = new Size(80, 13);
            this.lblF6.TabIndex = 8;
            this.lblF6.Text = " F6";
            this.lblF6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblF5
            // 
            this.lblF5.BackColor = Color.FromArgb(0, 104, 172);
            this.lblF5.ForeColor = Color.White;
            this.lblF5.Location = new Point(351, 1);
            this.lblF5.Name = "lblF5";
            this.lblF5.Size = new Size(80, 13);
            this.lblF5.TabIndex = 7;
            this.lblF5.Text = " F5";
            this.lblF5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblF4
            // 
            this.lblF4.BackColor = Color.FromArgb(0, 104, 172);
            this.lblF4.ForeColor = Color.White;
            this.lblF4.Location = new Point(265, 1);
            this.lblF4.Name = "lblF4";
            this.lblF4.Size = new Size(80, 13);
            this.lblF4.TabIndex = 6;
            this.lblF4.Text = " F4";
            this.lblF4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblF2
            // 
            this.lblF2.BackColor = Color.FromArgb(0, 104, 172);
            this.lblF2.ForeColor = Color.White;
            this.lblF2.Location = new Point(93, 1);
            this.lblF2.Name = "lblF2";
            this.lblF2.Size = new Size(80, 13);
            this.lblF2.TabIndex = 5;
            this.lblF2.Text = " F2";
            this.lblF2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblF3
            // 
            this.lblF3.BackColor = Color.FromArgb(0, 104, 172);
            this.lblF3.ForeColor = Color.White;
            this.lblF3.Location = new Point(179, 1);
            this.lblF3.Name = "lblF3";
            this.lblF3.Size = new Size(80, 13);
            this.lblF3.TabIndex = 4;
            this.lblF3.Text = " F3";
            this.lblF3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblF1
            // 
            this.lblF1.BackColor = Color.FromArgb(0, 104, 172);
            this.lblF1.ForeColor = Color.White;
            this.lblF1.Location = new Point(7, 1);
            this.lblF1.Name = "lblF1";
            this.lblF1.Size = new Size(80, 13);
            this.lblF1.TabIndex = 3;
            this.lblF1.Text = " F1";
            this.lblF1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // bSair
            // 
            this.bSair.FlatAppearance.BorderColor = Color.FromArgb(128, 255, 255);
            this.bSair.FlatAppearance.BorderSize = 0;
            this.bSair.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 104, 172);
            this.bSair.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 104, 172);
            this.bSair.FlatStyle = FlatStyle.Flat;
            this.bSair.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bSair.ForeColor = Color.White;
            this.bSair.Location = new Point(609, 3);
            this.bSair.Name = "bSair";
            this.bSair.Size = new Size(80, 50);
            this.bSair.TabIndex = 13;
            this.bSair.Text = "Sair";
            this.bSair.UseVisualStyleBackColor = true;
            this.bSair.Click += new EventHandler(this.bSair_Click);
            // 
            // bImprimir
            // 
            this.bImprimir.BackColor = Color.FromArgb(0, 174, 219);
            this.bImprimir.FlatAppearance.BorderColor = Color.FromArgb(128, 255, 255);
            this.bImprimir.FlatAppearance.BorderSize = 0;
            this.bImprimir.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 104, 172);
            this.bImprimir.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 104, 172);
            this.bImprimir.FlatStyle = FlatStyle.Flat;
            this.bImprimir.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bImprimir.ForeColor = Color.White;
            this.bImprimir.Location = new Point(523, 3);
            this.bImprimir.Name = "bImprimir";
            this.bImprimir.Size = new Size(80, 50);
            this.bImprimir.TabIndex = 12;
            this.bImprimir.Text = "Imprimir";
            this.bImprimir.UseVisualStyleBackColor = false;
            this.bImprimir.Visible = false;
            // 
            // bExcluir
            // 
            this.bExcluir.FlatAppearance.BorderColor = Color.FromArgb(128, 255, 255);
            this.bExcluir.FlatAppearance.BorderSize = 0;
            this.bExcluir.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 104, 172);
            this.bExcluir.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 104, 172);
            this.bExcluir.FlatStyle = FlatStyle.Flat;
            this.bExcluir.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bExcluir.ForeColor = Color.White;
            this.bExcluir.Location = new Point(265, 3);
            this.bExcluir.Name = "bExcluir";
            this.bExcluir.Size = new Size(80, 50);
            this.bExcluir.TabIndex = 9;
            this.bExcluir.Text = "Excluir";
            this.bExcluir.UseVisualStyleBackColor = true;
            this.bExcluir.Click += new EventHandler(this.bExcluir_Click);
            // 
            // bAlterar
            // 
            this.bAlterar.FlatAppearance.BorderColor = Color.FromArgb(128, 255, 255);
            this.bAlterar.FlatAppearance.BorderSize = 0;
            this.bAlterar.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 104, 172);
            this.bAlterar.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 104, 172);
            this.bAlterar.FlatStyle = FlatStyle.Flat;
            this.bAlterar.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bAlterar.ForeColor = Color.White;
            this.bAlterar.Location = new Point(179, 3);
            this.bAlterar.Name = "bAlterar";
            this.bAlterar.Size = new Size(80, 50);
            this.bAlterar.TabIndex = 8;
            this.bAlterar.Text = "Alterar";
            this.bAlterar.UseVisualStyleBackColor = true;
            this.bAlterar.Click += new EventHandler(this.bAlterar_Click);
            // 
            // bInserir
            // 
            this.bInserir.FlatAppearance.BorderColor = Color.FromArgb(128, 255, 255);
            this.bInserir.FlatAppearance.BorderSize = 0;
            this.bInserir.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 104, 172);
            this.bInserir.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 104, 172);
            this.bInserir.FlatStyle = FlatStyle.Flat;
            this.bInserir.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bInserir.ForeColor = Color.White;
            this.bInserir.Location = new Point(93, 3);
            this.bInserir.Name = "bInserir";
            this.bInserir.Size = new Size(80, 50);
            this.bInserir.TabIndex = 7;
            this.bInserir.Text = "Inserir";
            this.bInserir.UseVisualStyleBackColor = true;
            this.bInserir.Click += new EventHandler(this.bInserir_Click);
            // 
            // bPesquisar
            // 
            this.bPesquisar.FlatAppearance.BorderColor = Color.FromArgb(128, 255, 255);
            this.bPesquisar.FlatAppearance.BorderSize = 0;
            this.bPesquisar.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 104, 172);
            this.bPesquisar.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 104, 172);
            this.bPesquisar.FlatStyle = FlatStyle.Flat;
            this.bPesquisar.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bPesquisar.ForeColor = Color.White;
            this.bPesquisar.Location = new Point(7, 3);
            this.bPesquisar.Name = "bPesquisar";
            this.bPesquisar.Size = new Size(80, 50);
            this.bPesquisar.TabIndex = 6;
            this.bPesquisar.Text = "Pesquisar";
            this.bPesquisar.UseVisualStyleBackColor = true;
            this.bPesquisar.Click += new EventHandler(this.bPesquisar_Click);
            // 
            // bCancelar
            // 
            this.bCancelar.FlatAppearance.BorderColor = Color.FromArgb(128, 255, 255);
            this.bCancelar.FlatAppearance.BorderSize = 0;
            this.bCancelar.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 104, 172);
            this.bCancelar.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 104, 172);
            this.bCancelar.FlatStyle = FlatStyle.Flat;
            this.bCancelar.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bCancelar.ForeColor = Color.White;
            this.bCancelar.Location = new Point(351, 3);
            this.bCancelar.Name = "bCancelar";
            this.bCancelar.Size = new Size(80, 50);
            this.bCancelar.TabIndex = 10;
            this.bCancelar.Text = "Cancelar";
            this.bCancelar.UseVisualStyleBackColor = true;
            this.bCancelar.Click += new EventHandler(this.bCancelar_Click);
            // 
            // bSalvar
            // 
            this.bSalvar.FlatAppearance.BorderColor = Color.FromArgb(128, 255, 255);
            this.bSalvar.FlatAppearance.BorderSize = 0;
            this.bSalvar.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 104, 172);
            this.bSalvar.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 104, 172);
            this.bSalvar.FlatStyle = FlatStyle.Flat;
            this.bSalvar.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bSalvar.ForeColor = Color.White;
            this.bSalvar.Location = new Point(437, 3);
            this.bSalvar.Name = "bSalvar";
            this.bSalvar.Size = new Size(80, 50);
            this.bSalvar.TabIndex = 11;
            this.bSalvar.Text = "Salvar";
            this.bSalvar.UseVisualStyleBackColor = true;
            this.bSalvar.Click += new EventHandler(this.bSalvar_Click);
            // 
            // txtDescricao
            // 
            this.txtDescricao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescricao.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDescricao.Location = new Point(136, 82);
            this.txtDescricao.Margin = new Padding(15, 3, 15, 15);
            this.txtDescricao.MaxLength = 100;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new Size(551, 27);
            this.txtDescricao.TabIndex = 2;
            // 
            // txtCodigo
            // 
            this.txtCodigo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigo.CharacterCasing = CharacterCasing.Upper;
            this.txtCodigo.Enabled = false;
            this.txtCodigo.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigo.Location = new Point(7, 82);
            this.txtCodigo.Margin = new Padding(15, 3, 15, 15);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.ReadOnly = true;
            this.txtCodigo.Size = new Size(119, 27);
            this.txtCodigo.TabIndex = 1;
            this.txtCodigo.Text = "0";
            this.txtCodigo.TextAlign = HorizontalAlignment.Right;
            // 
            // txtChaveAutenticacao
            // 
            this.txtChaveAutenticacao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChaveAutenticacao.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtChaveAutenticacao.Location = new Point(354, 137);
            this.txtChaveAutenticacao.Margin = new Padding(15, 3, 15, 15);
            this.txtChaveAutenticacao.MaxLength = 50;
            this.txtChaveAutenticacao.Name = "txtChaveAutenticacao";
            this.txtChaveAutenticacao.Size = new Size(333, 27);
            this.txtChaveAutenticacao.TabIndex = 4;
            // 
            // chkStatus
            // 
            this.chkStatus.AutoSize = true;
            this.chkStatus.CheckAlign = ContentAlignment.MiddleRight;
            this.chkStatus.Location = new Point(634, 63);
            this.chkStatus.Name = "chkStatus";
            this.chkStatus.Size = new Size(51, 15);
            this.chkStatus.TabIndex = 114;
            this.chkStatus.Text = "Ativo";
            this.chkStatus.UseSelectable = true;
            this.chkStatus.Click += new EventHandler(this.chkStatus_Click);
            // 
            // FormCadAparelho
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new Size(695, 430);
            this.ControlBox = false;
            this.Controls.Add(this.chkStatus);
            this.Controls.Add(this.txtChaveAutenticacao);
            this.Controls.Add(this.lblModelo);
            this.Controls.Add(this.txtModelo);
            this.Controls.Add(this.lblDescricao);
            this.Controls.Add(this.lblChaveAutenticacao);
            this.Controls.Add(this.lblCodigo);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtDescricao);
            this.Controls.Add(this.txtCodigo);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormCadAparelho";
            this.Resizable = false;
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.Text = "Cadastro de Aparelhos";
            this.Load += new EventHandler(this.FormCadAparelho_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
