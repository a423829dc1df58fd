/*
 * Shows a modal form that asks for a user code, a password and a reason, so that the permission
 * passed in can be granted. The constructor builds the controls, stores the permission and caller
 * name, and then creates a controller with this form as its argument. Buttons and the Enter key in
 * the code box call that controller, which reads and writes the form's fields through the
 * ITelaSenha members. InitializeComponent has to run before Permissao is assigned, because the
 * Permissao setter writes to lblPermissao.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRex.Controle.Criadores;
using GalraRex.Controle.Interfaces.CIH.Autenticacao;
using GalraRex.Controle.Interfaces.Controladores.Autenticacao;
using DradaRix.CIH_WinForms;
using DradaRix.Controle.Interfaces.CIH;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Win;

namespace GalraRex.CIH_WinForms.Autenticacao
{
	public class TelaSenhaNova : FormBaseWin, ITelaSenha
	{
		readonly IControladorTelaSenha _controlador;
		/// <summary>
		/// Starts true, so the first OnKeyUp after construction only clears this flag and does
		/// nothing else.
		/// </summary>
		bool _formLoad;
		string _mensagemLog;
		ETipoPermissao _permissao;

		private Panel panel1;
		private Panel panel2;
		private Button btnCancelar;
		private Button btnSalvar;
		private Label lblPermissao;
		private TextBox txtSenha;
		private Label label1;
		private Label lblUsuário;
		private TextBox txtNomeUsuario;
		private TextBox txtCodigoUsuario;
		private Label label2;
		private Label label5;
		private TextBox txtMotivacao;
		private IContainer components = null;

		public TelaSenhaNova(ETipoPermissao permissao, string nomeTelaChamadora)
		{
			InitializeComponent();
			_formLoad = true;
			Permissao = permissao;
			NomeTelaChamadora = nomeTelaChamadora;
			PermissaoConcedida = false;
			// The controller is created last, after Permissao, NomeTelaChamadora and
			// PermissaoConcedida are already set on the form.
			_controlador = CriadorControladorTelaSenha.Crie(this);
		}

		public TelaSenhaNova(ETipoPermissao permissao, string nomeTelaChamadora, string mensagemLog)
		{
			InitializeComponent();
			_formLoad = true;
			Permissao = permissao;
			NomeTelaChamadora = nomeTelaChamadora;
			MensagemLog = mensagemLog;
			PermissaoConcedida = false;
			_controlador = CriadorControladorTelaSenha.Crie(this);
		}

		/// <summary>
		/// Enter moves focus forward, or backward when Shift is held, and Escape does the opposite;
		/// both mark the key handled, and any other key goes to the base form.
		/// </summary>
		protected override void OnKeyUp(KeyEventArgs e)
		{
			if (_formLoad)
			{
				_formLoad = false;
				return;
			}
			if (e.KeyCode == Keys.Return)
			{
				e.Handled = true;
				ProcessTabKey(!e.Shift);
			}
			else if (e.KeyCode == Keys.Escape)
			{
				e.Handled = true;
				ProcessTabKey(e.Shift);
			}
			else
			{
				e.Handled = false;
				base.OnKeyUp(e);
			}
		}

		/// <summary>
		/// Control characters and digits go through; anything else is marked handled so the text
		/// box drops it, e.g. 'a' is dropped while '7' and Backspace are kept.
		/// </summary>
		private void PermitaApenasDigitosNumericos(KeyPressEventArgs e)
		{
			if (!char.IsControl(e.KeyChar)
					&& !char.IsDigit(e.KeyChar)
					&& e.KeyChar != '\r')
			{
				e.Handled = true;
			}
		}

		private void txtCodigoUsuario_KeyPress(object sender, KeyPressEventArgs e)
		{
			PermitaApenasDigitosNumericos(e);

			if (e.KeyChar == '\r')
				txtSenha.Focus();
		}

		private void txtCodigoUsuario_KeyDown(object sender, KeyEventArgs e)
		{
			// A blank or whitespace-only code opens the user search; otherwise the controller
			// looks up the typed code. Either way focus then moves to the password box.
			if (e.KeyCode == Keys.Return)
			{
				if (string.IsNullOrEmpty(txtCodigoUsuario.Text.Trim()))
					ChameTelaPesquisaUsuario();
				else
					_controlador.PesquisarUsuario();

				txtSenha.Focus();
			}
		}

		private void btnPesquisaUsuario_Click(object sender, EventArgs e)
		{
			ChameTelaPesquisaUsuario();
		}

		private void ChameTelaPesquisaUsuario()
		{
			IPesquisaUsuario pesquisaUsuario = new PesquisaUsuario();
			_controlador.PesquisarUsuario(pesquisaUsuario);
		}

		private void btnCancelar_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void btnConfirmar_Click(object sender, EventArgs e)
		{
			_controlador.ObterPermissao();
		}

		private void TelaSenha_Shown(object sender, EventArgs e)
		{
			txtCodigoUsuario.Focus();
		}

		private void txtCodigoUsuario_TextChanged(Object sender, EventArgs e)
		{

		}

		private void TelaSenha_Load(Object sender, EventArgs e)
		{
		}

		#region ITelaSenha Members

		public void Apresentar()
		{
			// Blocks the caller until Fechar or the Cancel button closes the form.
			ShowDialog();
		}

		public void Fechar()
		{
			Close();
		}

		public string ObtenhaMotivo()
		{
			return this.txtMotivacao.Text;
		}

		public string NomeTelaChamadora { get; set; }

		/// <summary>
		/// When no message was given, or an empty one, the permission's own description is returned
		/// instead, as happens with the two-argument constructor.
		/// </summary>
		public string MensagemLog
		{
			get
			{
				if (_mensagemLog == null || _mensagemLog.Equals(string.Empty))
					return _permissao.Descricao;

				return _mensagemLog;
			}
			set { _mensagemLog = value; }
		}

		public string CodigoUsuario
		{
			get { return txtCodigoUsuario.Text; }
			set { txtCodigoUsuario.Text = value; }
		}

		public string NomeUsuario
		{
			set { txtNomeUsuario.Text = value; }
		}

		public string Senha
		{
			get { return txtSenha.Text; }
			set { txtSenha.Text = value; }
		}

		public ETipoPermissao Permissao
		{
			get { return _permissao; }
			// Setting the permission also changes the heading shown in lblPermissao.
			set
			{
				_permissao = value;
				lblPermissao.Text = value.Descricao;
			}
		}

		public bool PermissaoConcedida { get; set; }

		public void Avisar(string aviso)
		{
			MessageBox.Show(aviso, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// txtNomeUsuario is disabled, so it can only be filled through NomeUsuario, and txtSenha
		/// masks what is typed with '*'.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new Panel();
			this.panel2 = new Panel();
			this.btnCancelar = new Button();
			this.btnSalvar = new Button();
			this.lblPermissao = new Label();
			this.txtSenha = new TextBox();
			this.label1 = new Label();
			this.lblUsuário = new Label();
			this.txtNomeUsuario = new TextBox();
			this.txtCodigoUsuario = new TextBox();
			this.label2 = new Label();
			this.label5 = new Label();
			this.txtMotivacao = new TextBox();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = Color.FromArgb(0, 174, 219);
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Margin = new Padding(2);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(675, 8);
			this.panel1.TabIndex = 36;
			// 
			// panel2
			// 
			this.panel2.BackColor = Color.FromArgb(0, 174, 219);
			this.panel2.Controls.Add(this.btnCancelar);
			this.panel2.Controls.Add(this.btnSalvar);
			this.panel2.Dock = DockStyle.Bottom;
			this.panel2.Location = new Point(0, 234);
			this.panel2.Margin = new Padding(2);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(675, 50);
			this.panel2.TabIndex = 37;
			// 
			// btnCancelar
			// 
			this.btnCancelar.BackColor = Color.FromArgb(0, 174, 219);
			this.btnCancelar.FlatAppearance.BorderColor = Color.FromArgb(0, 174, 219);
			this.btnCancelar.FlatStyle = FlatStyle.Flat;
			this.btnCancelar.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.btnCancelar.ForeColor = Color.White;
			this.btnCancelar.Location = new Point(104, 0);
			this.btnCancelar.Margin = new Padding(2);
			this.btnCancelar.Name = "btnCancelar";
			this.btnCancelar.Size = new Size(79, 50);
			this.btnCancelar.TabIndex = 5;
			this.btnCancelar.TabStop = false;
			this.btnCancelar.Text = "Cancelar";
			this.btnCancelar.UseVisualStyleBackColor = false;
			this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
			// 
			// btnSalvar
			// 
			this.btnSalvar.BackColor = Color.FromArgb(0, 174, 219);
			this.btnSalvar.FlatAppearance.BorderColor = Color.FromArgb(0, 174, 219);
			this.btnSalvar.FlatStyle = FlatStyle.Flat;
			this.btnSalvar.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.btnSalvar.ForeColor = Color.White;
			this.btnSalvar.Location = new Point(6, 0);
			this.btnSalvar.Margin = new Padding(2);
			this.btnSalvar.Name = "btnSalvar";
			this.btnSalvar.Size = new Size(78, 50);
			this.btnSalvar.TabIndex = 4;
			this.btnSalvar.TabStop = false;
			this.btnSalvar.Text = "Confirmar";
			this.btnSalvar.UseVisualStyleBackColor = false;
			this.btnSalvar.Click += new EventHandler(this.btnConfirmar_Click);
			// 
			// lblPermissao
			// 
			this.lblPermissao.Font = new Font("Tahoma", 17F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblPermissao.ForeColor = Color.Black;
			this.lblPermissao.Location = new Point(1, 10);
			this.lblPermissao.Margin = new Padding(2, 0, 2, 0);
			this.lblPermissao.Name = "lblPermissao";
			this.lblPermissao.Size = new Size(674, 45);
			this.lblPermissao.TabIndex = 38;
			this.lblPermissao.Text = "Senha Para Liberação";
			this.lblPermissao.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// txtSenha
			// 
			this.txtSenha.BorderStyle = BorderStyle.FixedSingle;
			this.txtSenha.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.txtSenha.Location = new Point(461, 92);
			this.txtSenha.Margin = new Padding(2);
			this.txtSenha.Name = "txtSenha";
			this.txtSenha.PasswordChar = '*';
			this.txtSenha.Size = new Size(201, 23);
			this.txtSenha.TabIndex = 2;
			this.txtSenha.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new Point(458, 69);
			this.label1.Margin = new Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new Size(49, 17);
			this.label1.TabIndex = 44;
			this.label1.Text = "Senha";
			// 
			// lblUsuário
			// 
			this.lblUsuário.AutoSize = true;
			this.lblUsuário.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblUsuário.Location = new Point(136, 69);
			this.lblUsuário.Margin = new Padding(2, 0, 2, 0);
			this.lblUsuário.Name = "lblUsuário";
			this.lblUsuário.Size = new Size(57, 17);
			this.lblUsuário.TabIndex = 43;
			this.lblUsuário.Text = "Usuário";
			// 
			// txtNomeUsuario
			// 
			this.txtNomeUsuario.BorderStyle = BorderStyle.FixedSingle;
			this.txtNomeUsuario.CharacterCasing = CharacterCasing.Upper;
			this.txtNomeUsuario.Enabled = false;
			this.txtNomeUsuario.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.txtNomeUsuario.Location = new Point(139, 92);
			this.txtNomeUsuario.Margin = new Padding(2);
			this.txtNomeUsuario.Name = "txtNomeUsuario";
			this.txtNomeUsuario.Size = new Size(304, 23);
			this.txtNomeUsuario.TabIndex = 0;
			this.txtNomeUsuario.TabStop = false;
			// 
			// txtCodigoUsuario
			// 
			this.txtCodigoUsuario.BorderStyle = BorderStyle.FixedSingle;
			this.txtCodigoUsuario.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.txtCodigoUsuario.Location = new Point(10, 92);
			this.txtCodigoUsuario.Margin = new Padding(2);
			this.txtCodigoUsuario.Name = "txtCodigoUsuario";
			this.txtCodigoUsuario.Size = new Size(110, 23);
			this.txtCodigoUsuario.TabIndex = 1;
			this.txtCodigoUsuario.TabStop = false;
			this.txtCodigoUsuario.KeyDown += new KeyEventHandler(this.txtCodigoUsuario_KeyDown);
			this.txtCodigoUsuario.KeyPress += new KeyPressEventHandler(this.txtCodigoUsuario_KeyPress);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new Point(11, 69);
			this.label2.Margin = new Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new Size(52, 17);
			this.label2.TabIndex = 42;
			this.label2.Text = "Código";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label5.Location = new Point(11, 127);
			this.label5.Margin = new Padding(2, 0, 2, 0);
			this.label5.Name = "label5";
			this.label5.Size = new Size(53, 17);
			this.label5.TabIndex = 46;
			this.label5.Text = "Motivo:";
			// 
			// txtMotivacao
			// 
			this.txtMotivacao.BorderStyle = BorderStyle.FixedSingle;
			this.txtMotivacao.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.txtMotivacao.Location = new Point(10, 152);
			this.txtMotivacao.Margin = new Padding(2);
			this.txtMotivacao.Multiline = true;
			this.txtMotivacao.Name = "txtMotivacao";
			this.txtMotivacao.Size = new Size(652, 60);
			this.txtMotivacao.TabIndex = 3;
			this.txtMotivacao.TabStop = false;
			// 
			// TelaSenhaNova
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.ControlLightLight;
			this.ClientSize = new Size(675, 284);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.txtMotivacao);
			this.Controls.Add(this.txtSenha);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblUsuário);
			this.Controls.Add(this.txtNomeUsuario);
			this.Controls.Add(this.txtCodigoUsuario);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lblPermissao);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "TelaSenhaNova";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Tela Liberação de Senha";
			this.Shown += new EventHandler(this.TelaSenha_Shown);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
