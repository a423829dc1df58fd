/*
 * Windows form for editing a technical manager. It holds the register, the bond and training
 * combos, the term dates, a signature image, a linked system user, and the person data in an
 * embedded CadastroPessoa panel. Its ICadastroResponsavelTecnico properties convert between those
 * controls and plain values: enumeration items by Id, dates as strings. The toolbar buttons and
 * the two code fields pass search, save, remove and clear to the controller. The constructor first
 * builds the controls, then fills both combos, and only then creates the controller and calls
 * LimparTela.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DradaRix.CIH_WinForms;
using DradaRix.Controle.Interfaces.CIH;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Win;
using JalreDex.Controle.Criadores;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.CIH_WinForms
{
    /// <summary>
    /// Technical manager registration: register, bond with the company, training, term of office,
    /// signature image and the system user, with the person data in the embedded person panel.
    /// </summary>
    public class CadastroResponsavelTecnico : FormBaseWin, ICadastroResponsavelTecnico
    {
        private readonly IControladorCadastroResponsavelTecnico _ctrl;
        /// <summary>
        /// Record id kept only in this field, with no control showing it. It is read and written
        /// through CodigoRT.
        /// </summary>
        private long _codigoRT;
        private ToolStrip tsGrupo;
        private TextBox txtCodigoRT;
        private TextBox txtOrgao;
        private ComboBox cbxVinculo;
        private ComboBox cbxNivelFormacao;
        private DateTimePicker dtpInicioVigencia;
        private DateTimePicker dtpFimVigencia;
        private TextBox txtCaminhoAssinatura;
        private PictureBox picAssinatura;
        private TextBox txtCodigoUsuario;
        private TextBox txtNomeUsuario;
        private CadastroPessoa ctrlCadastroPessoa;

        public CadastroResponsavelTecnico()
        {
            InitializeComponent();
            // The items are added in this order because VinculoEmpresa and NivelFormacao map Id 1
            // to index 0 and Id 2 to index 1. They must be in place before the controller is made
            // and LimparTela runs, since setting SelectedIndex past the item count throws.
            cbxVinculo.Items.AddRange(new object[] { EVinculoResponsavelTecnico.SocioProprietario, EVinculoResponsavelTecnico.Funcionario });
            cbxNivelFormacao.Items.AddRange(new object[] { ENivelFormacaoResponsavelTecnico.TecnicoOptica, ENivelFormacaoResponsavelTecnico.TecnicoOptometria });
            _ctrl = CriadorControladoresCadastros.CrieCtrlCadResponsavelTecnico(this);
            _ctrl.LimparTela();
            TelaPessoa.Sexo = ESexo.Masculino;
            TelaPessoa.TipoPessoa = ETipoPessoa.Fisica;
            AdicioneEvento(txtCodigoRT, () => _ctrl.BuscaRT(new PesquisaResponsavelTecnico()));
            AdicioneEvento(txtCodigoUsuario, () => _ctrl.BuscaUsuario(new PesquisaUsuario()));
        }

        #region ICadastroResponsavelTecnico

        public string CodigoPesquisaRT
        {
            get { return txtCodigoRT.Text; }
            set { txtCodigoRT.Text = value; }
        }

        public long CodigoRT
        {
            get { return _codigoRT; }
            set { _codigoRT = value; }
        }

        public string Orgao
        {
            get { return txtOrgao.Text; }
            set { txtOrgao.Text = value; }
        }

        public EVinculoResponsavelTecnico VinculoEmpresa
        {
            get { return (EVinculoResponsavelTecnico)cbxVinculo.SelectedItem; }
            // Selects index Id − 1, so a value whose Id converts to 2 selects the second item
            // added. Null sets -1, which clears the selection.
            set { cbxVinculo.SelectedIndex = value == null ? -1 : Convert.ToInt32(value.Id) - 1; }
        }

        public ENivelFormacaoResponsavelTecnico NivelFormacao
        {
            get { return (ENivelFormacaoResponsavelTecnico)cbxNivelFormacao.SelectedItem; }
            set { cbxNivelFormacao.SelectedIndex = value == null ? -1 : Convert.ToInt32(value.Id) - 1; }
        }

        public ICadastroPessoa TelaPessoa
        {
            get { return ctrlCadastroPessoa; }
        }

        public IPessoa Pessoa
        {
            get { return ctrlCadastroPessoa.BPO; }
            set { ctrlCadastroPessoa.BPO = value; }
        }

        public string DataInicialVigencia
        {
            // The date is passed as a short date string in the current culture, and the setter
            // parses it in that same culture. The setter throws when the text does not parse or
            // the date falls outside the picker's allowed range.
            get { return dtpInicioVigencia.Value.ToShortDateString(); }
            set { dtpInicioVigencia.Value = DateTime.Parse(value); }
        }

        public string DataFinalVigencia
        {
            get { return dtpFimVigencia.Value.ToShortDateString(); }
            set { dtpFimVigencia.Value = DateTime.Parse(value); }
        }

        public string CaminhoImagemAssinatura
        {
            get { return txtCaminhoAssinatura.Text; }
            set { txtCaminhoAssinatura.Text = value; }
        }

        public Image ImagemAssinatura
        {
            get { return picAssinatura.Image; }
            set { picAssinatura.Image = value; }
        }

        public string CodigoUsuario
        {
            get { return txtCodigoUsuario.Text; }
            set { txtCodigoUsuario.Text = value; }
        }

        public string NomeUsuario
        {
            get { return txtNomeUsuario.Text; }
            set { txtNomeUsuario.Text = value; }
        }

        /// <summary>
        /// Each section appears only when its list has entries, and the prescriber-side section
        /// ends with a blank line. The message box is shown even when both lists are empty.
        /// </summary>
        public void ExibaInconsistencias(IList<string> inconsistenciasResponsavelTecnico, IList<string> inconsistenciasPessoa)
        {
            string texto = string.Empty;
            if (inconsistenciasResponsavelTecnico.Count > 0)
                texto = "Responsável Técnico:\r\n" + Numere(inconsistenciasResponsavelTecnico) + "\r\n";
            if (inconsistenciasPessoa.Count > 0)
                texto += "Pessoa:\r\n" + Numere(inconsistenciasPessoa);
            MessageBox.Show("Foram encontradas as seguintes inconsistências:\r\n\r\n" + texto, "Alerta",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        #endregion

        /// <summary>
        /// Numbers the items from 1 with one line each; ["X"] gives "1 - X\r\n".
        /// </summary>
        private static string Numere(IList<string> itens)
        {
            string texto = string.Empty;
            for (int i = 0; i < itens.Count; i++)
                texto += (i + 1) + " - " + itens[i] + "\r\n";
            return texto;
        }

        /// <summary>
        /// Stores both the chosen path and a Bitmap loaded from that file. Nothing changes if the
        /// dialog is cancelled.
        /// </summary>
        private void btnAssinatura_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialogo = new OpenFileDialog { Filter = "Imagens|*.bmp;*.jpg;*.png;*.gif" })
            {
                if (dialogo.ShowDialog() != DialogResult.OK) return;
                CaminhoImagemAssinatura = dialogo.FileName;
                ImagemAssinatura = new Bitmap(dialogo.FileName);
            }
        }

        private void Botao(string texto, Image imagem, EventHandler acao)
        {
            tsGrupo.Items.Add(new ToolStripButton(texto, imagem, acao) { TextImageRelation = TextImageRelation.ImageAboveText });
            tsGrupo.Items.Add(new ToolStripSeparator());
        }

        /// <summary>
        /// Puts the label at (x, y) and the control 16 pixels below it. For example, the start-date
        /// picker gets its label at (9, 56) and sits itself at (9, 72). It returns the control with
        /// its own type, so the caller can assign it straight to a typed field.
        /// </summary>
        private T Campo<T>(GroupBox grupo, T campo, string rotulo, string nome, int x, int y, int largura) where T : Control
        {
            grupo.Controls.Add(new Label { AutoSize = true, Text = rotulo, Location = new Point(x, y) });
            campo.Name = nome;
            campo.Location = new Point(x, y + 16);
            campo.Width = largura;
            grupo.Controls.Add(campo);
            return campo;
        }

        /// <summary>
        /// Fields sit in three rows at y 16, 56 and 98, with the signature picture to the right of
        /// the first two rows. The code box is capped at 19 characters, the number of digits in
        /// long.MaxValue. As in the other forms, controls are added in the order fill, top,
        /// toolbar, so the toolbar docks first at the top.
        /// </summary>
        private void InitializeComponent()
        {
            GroupBox grpRT = new GroupBox { Text = "Responsável Técnico", Dock = DockStyle.Top, Height = 150 };
            GroupBox grpPessoa = new GroupBox { Text = "Pessoa", Dock = DockStyle.Fill };
            this.tsGrupo = new ToolStrip();
            this.ctrlCadastroPessoa = new CadastroPessoa { Dock = DockStyle.Fill, Name = "ctrlCadastroPessoa" };
            this.SuspendLayout();
            Botao("Pesquisar", Properties.Resources.Pesquisa, (s, e) => _ctrl.BuscaRT(new PesquisaResponsavelTecnico()));
            Botao("Salvar", Properties.Resources.Salvar, (s, e) => _ctrl.SalvarResponsavel());
            Botao("Remover", Properties.Resources.Excluir, (s, e) => _ctrl.ExcluirResponsavel());
            Botao("Limpar", Properties.Resources.Limpar, (s, e) => _ctrl.LimparTela());
            this.txtCodigoRT = Campo(grpRT, new TextBox { TextAlign = HorizontalAlignment.Right, MaxLength = 19 }, "Código", "txtCodigoRT", 9, 16, 63);
            this.txtOrgao = Campo(grpRT, new TextBox { CharacterCasing = CharacterCasing.Upper, MaxLength = 30 }, "Reg/Órgão", "txtOrgao", 78, 16, 110);
            this.cbxVinculo = Campo(grpRT, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "Vínculo", "cbxVinculo", 194, 16, 140);
            this.cbxNivelFormacao = Campo(grpRT, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "Formação", "cbxNivelFormacao", 340, 16, 160);
            this.dtpInicioVigencia = Campo(grpRT, new DateTimePicker { Format = DateTimePickerFormat.Short }, "Início Vigência", "dtpInicioVigencia", 9, 56, 100);
            this.dtpFimVigencia = Campo(grpRT, new DateTimePicker { Format = DateTimePickerFormat.Short }, "Fim Vigência", "dtpFimVigencia", 115, 56, 100);
            this.txtCaminhoAssinatura = Campo(grpRT, new TextBox { ReadOnly = true }, "Assinatura", "txtCaminhoAssinatura", 221, 56, 250);
            Button btnAssinatura = new Button { Name = "btnAssinatura", Text = "...", Location = new Point(474, 71), Size = new Size(26, 22) };
            btnAssinatura.Click += new EventHandler(this.btnAssinatura_Click);
            grpRT.Controls.Add(btnAssinatura);
            this.picAssinatura = new PictureBox { Location = new Point(506, 16), Size = new Size(100, 77), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
            grpRT.Controls.Add(this.picAssinatura);
            this.txtCodigoUsuario = Campo(grpRT, new TextBox { TextAlign = HorizontalAlignment.Right }, "Usuário", "txtCodigoUsuario", 9, 98, 63);
            this.txtNomeUsuario = Campo(grpRT, new TextBox { ReadOnly = true }, "Login", "txtNomeUsuario", 78, 98, 256);
            Button btnUsuario = new Button { Name = "btnPesquisaUsuario", Text = "...", Location = new Point(338, 113), Size = new Size(26, 22) };
            btnUsuario.Click += (s, e) => _ctrl.BuscaUsuario(new PesquisaUsuario());
            grpRT.Controls.Add(btnUsuario);
            grpPessoa.Controls.Add(this.ctrlCadastroPessoa);
            this.ClientSize = new Size(617, 540);
            this.Controls.Add(grpPessoa);
            this.Controls.Add(grpRT);
            this.Controls.Add(this.tsGrupo);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "CadastroResponsavelTecnico";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Cadastro de Responsável Técnico";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
