// DradaRix person panel (namespace DradaRix.CIH_WinForms, missing from the given code; written
// here for the JalreDex screens that embed it): the person's data, phones and addresses, kept in
// step with the person object through DradaRix's ControladorCadastroPessoa.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DradaRix.Controle.Criadores;
using DradaRix.Controle.Interfaces.CIH;
using DradaRix.Controle.Interfaces.Controladores;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Win;

namespace DradaRix.CIH_WinForms
{
    public class CadastroPessoa : SbUserControl, ICadastroPessoa
    {
        private readonly IControladorCadastroPessoa _ctrl;
        private TextBox txtId;
        private RadioButton rdbFisica;
        private RadioButton rdbJuridica;
        private TextBox txtNome;
        private MaskedTextBox txtDataNascimento;
        private TextBox txtEmail;
        private ComboBox cbxSexo;
        private MaskedTextBox txtCPF;
        private TextBox txtNomeFantasia;
        private MaskedTextBox txtCNPJ;
        private TabControl tabContatos;
        private CadastroTelefone ctrlTelefone;
        private CadastroEndereco ctrlEndereco;

        /// <summary>
        /// The controls and the sex choices are built before the controller is created from this
        /// panel, so they already exist when it gets the panel.
        /// </summary>
        public CadastroPessoa()
        {
            InitializeComponent();
            // The combo holds exactly these two instances; the Sexo setter selects by them.
            cbxSexo.Items.AddRange(new object[] { ESexo.Masculino, ESexo.Feminino });
            _ctrl = CriadorContoladorCadastroPessoa.Crie(this);
        }

        /// <summary>
        /// The person shown: reading builds it from the fields, assigning fills the fields.
        /// </summary>
        public IPessoa BPO
        {
            get { return _ctrl.Pessoa; }
            set { _ctrl.Pessoa = value; }
        }

        /// <summary>
        /// A person not yet saved has code 0.
        /// </summary>
        public string Id
        {
            // An empty box reads "0", setting "0" empties the box, and a code such as "15" is
            // shown as it is.
            get { return txtId.Text == string.Empty ? "0" : txtId.Text; }
            set { txtId.Text = value == "0" ? string.Empty : value; }
        }

        public string Nome
        {
            get { return txtNome.Text; }
            set { txtNome.Text = value; }
        }

        public string DataNascimento
        {
            get { return txtDataNascimento.Text; }
            set { txtDataNascimento.Text = value; }
        }

        public string Email
        {
            get { return txtEmail.Text; }
            set { txtEmail.Text = value; }
        }

        public ETipoPessoa TipoPessoa
        {
            // Null when neither button is checked; natural person is checked when the panel is
            // built.
            get { return rdbFisica.Checked ? ETipoPessoa.Fisica : rdbJuridica.Checked ? ETipoPessoa.Juridica : null; }
            set
            {
                // A null value unchecks both buttons.
                rdbFisica.Checked = value != null && value.Equals(ETipoPessoa.Fisica);
                rdbJuridica.Checked = value != null && value.Equals(ETipoPessoa.Juridica);
            }
        }

        public ESexo Sexo
        {
            // Null when nothing is selected.
            get { return cbxSexo.SelectedItem as ESexo; }
            // Any value other than Feminino selects the Masculino instance already in the list, so
            // the selection always matches an item added in the constructor; null clears it.
            set { cbxSexo.SelectedItem = value == null ? null : (object)(value.Equals(ESexo.Feminino) ? ESexo.Feminino : ESexo.Masculino); }
        }

        public string CPF
        {
            get { return txtCPF.Text; }
            set { txtCPF.Text = value; }
        }

        public string NomeFantasia
        {
            get { return txtNomeFantasia.Text; }
            set { txtNomeFantasia.Text = value; }
        }

        public string CNPJ
        {
            get { return txtCNPJ.Text; }
            set { txtCNPJ.Text = value; }
        }

        public IList<string> Inconsistencias
        {
            // Worked out by the controller on each read.
            get { return _ctrl.GetInconsistencias(); }
        }

        public ICadastroTelefone ControleTelefone
        {
            get { return ctrlTelefone; }
        }

        public ICadastroEndereco ControleEndereco
        {
            get { return ctrlEndereco; }
        }

        public void ExibaTelaInicial()
        {
            txtNome.Focus();
        }

        public IList<ITelefone> ObtenhaTelefones()
        {
            return ctrlTelefone.ObtenhaTelefones();
        }

        public void DefinaTelefones(IList<ITelefone> value)
        {
            // Phones and addresses are held by the embedded tab panels; these calls only forward
            // to them.
            ctrlTelefone.DefinaTelefones(value);
        }

        public IList<IEndereco> ObtenhaEnderecos()
        {
            return ctrlEndereco.ObtenhaEnderecos();
        }

        public void DefinaEnderecos(IList<IEndereco> value)
        {
            ctrlEndereco.DefinaEnderecos(value);
        }

        public void Limpar()
        {
            _ctrl.Limpar();
        }

        /// <summary>
        /// Natural or legal person may be chosen again once a stored person is shown.
        /// </summary>
        public void HabilitaControlesTipoPessoa()
        {
            rdbFisica.Enabled = rdbJuridica.Enabled = true;
        }

        public void Salvar()
        {
            // Saving a new person, changing and removing each go through the controller's matching
            // operation.
            _ctrl.Adicionar();
        }

        public void Alterar()
        {
            _ctrl.Atualizar();
        }

        public void Remover()
        {
            _ctrl.Remover();
        }

        /// <summary>
        /// Attached only to rdbFisica: both buttons share this panel as container, so changing the
        /// choice either way changes rdbFisica and runs this. CPF and sex are open only for a
        /// natural person, trade name and CNPJ only for a legal one.
        /// </summary>
        private void TipoPessoa_CheckedChanged(object sender, EventArgs e)
        {
            bool fisica = rdbFisica.Checked;
            cbxSexo.Enabled = txtCPF.Enabled = fisica;
            txtNomeFantasia.Enabled = txtCNPJ.Enabled = !fisica;
        }

        private Label Rotulo(string texto, int x, int y)
        {
            // Auto-sized label placed at the given point and added straight to this panel.
            Label rotulo = new Label { AutoSize = true, Text = texto, Location = new System.Drawing.Point(x, y) };
            Controls.Add(rotulo);
            return rotulo;
        }

        /// <summary>
        /// Names, places and sizes the control, adds it to this panel and returns it, so the caller
        /// can assign it to its field in one step.
        /// </summary>
        private T Campo<T>(T controle, string nome, int x, int y, int largura) where T : Control
        {
            controle.Name = nome;
            controle.Location = new System.Drawing.Point(x, y);
            controle.Width = largura;
            Controls.Add(controle);
            return controle;
        }

        /// <summary>
        /// rdbFisica starts checked before the handler is attached, so the handler does not run
        /// here; trade name and CNPJ are therefore built disabled to match. CPF takes 11 digits and
        /// CNPJ 14, and with ExcludePromptAndLiterals their Text holds the digits alone, while the
        /// birth date keeps its slashes, as in "01/02/2000".
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            Rotulo("Código", 6, 4);
            this.txtId = Campo(new TextBox { ReadOnly = true }, "txtId", 6, 20, 70);
            this.rdbFisica = Campo(new RadioButton { Text = "Física", Checked = true }, "rdbFisica", 90, 18, 70);
            this.rdbJuridica = Campo(new RadioButton { Text = "Jurídica" }, "rdbJuridica", 165, 18, 80);
            this.rdbFisica.CheckedChanged += new EventHandler(this.TipoPessoa_CheckedChanged);
            Rotulo("Nome", 6, 46);
            this.txtNome = Campo(new TextBox { CharacterCasing = CharacterCasing.Upper, MaxLength = 100 }, "txtNome", 6, 62, 400);
            Rotulo("Nascimento", 412, 46);
            this.txtDataNascimento = Campo(new MaskedTextBox("00/00/0000"), "txtDataNascimento", 412, 62, 90);
            Rotulo("E-mail", 6, 88);
            this.txtEmail = Campo(new TextBox { MaxLength = 100 }, "txtEmail", 6, 104, 300);
            Rotulo("Sexo", 312, 88);
            this.cbxSexo = Campo(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "cbxSexo", 312, 104, 110);
            Rotulo("CPF", 428, 88);
            this.txtCPF = Campo(new MaskedTextBox("00000000000"), "txtCPF", 428, 104, 100);
            Rotulo("Nome Fantasia", 6, 130);
            this.txtNomeFantasia = Campo(new TextBox { CharacterCasing = CharacterCasing.Upper, Enabled = false }, "txtNomeFantasia", 6, 146, 400);
            Rotulo("CNPJ", 412, 130);
            this.txtCNPJ = Campo(new MaskedTextBox("00000000000000") { Enabled = false }, "txtCNPJ", 412, 146, 116);
            this.txtCPF.TextMaskFormat = this.txtCNPJ.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            this.ctrlTelefone = new CadastroTelefone { Dock = DockStyle.Fill, Name = "ctrlTelefone" };
            this.ctrlEndereco = new CadastroEndereco { Dock = DockStyle.Fill, Name = "ctrlEndereco" };
            this.tabContatos = Campo(new TabControl { Height = 150, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right }, "tabContatos", 6, 176, 522);
            this.tabContatos.TabPages.Add("Telefones");
            this.tabContatos.TabPages.Add("Endereços");
            this.tabContatos.TabPages[0].Controls.Add(this.ctrlTelefone);
            this.tabContatos.TabPages[1].Controls.Add(this.ctrlEndereco);
            this.Name = "CadastroPessoa";
            this.Size = new System.Drawing.Size(540, 330);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
