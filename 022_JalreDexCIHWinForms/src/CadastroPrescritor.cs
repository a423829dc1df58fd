/*
 * Windows form for editing a prescriber: text boxes hold the search code, register/organ,
 * specialty and establishment, and an embedded CadastroPessoa panel holds the person data. Its
 * ICadastroPrescritor properties only read and write those controls. The four toolbar buttons and
 * the code field pass search, save, remove and clear to the controller made from this form.
 * InitializeComponent must run first, because the controller, the person panel settings and the
 * code-field event all use controls it creates.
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

namespace JalreDex.CIH_WinForms
{
    /// <summary>
    /// Prescriber registration: the professional's register, specialty and establishment, with the
    /// person data in the embedded person panel.
    /// </summary>
    public class CadastroPrescritor : FormBaseWin, ICadastroPrescritor
    {
        /// <summary>
        /// Made in the constructor after InitializeComponent. The toolbar lambdas read it only when
        /// a button is clicked, so they work even though they are built before it is assigned.
        /// </summary>
        private readonly IControladorCadastroPrescritor _ctrl;
        private ToolStrip tsGrupo;
        private TextBox txtCodigoPrescritor;
        private TextBox txtOrgao;
        private TextBox txtEspecialidade;
        private TextBox txtEstabelecimento;
        private CadastroPessoa ctrlCadastroPessoa;

        public CadastroPrescritor()
        {
            InitializeComponent();
            _ctrl = CriadorControladoresCadastros.CrieCtrlCadPrescritor(this);
            // Starts the person panel as a male natural person. This needs ctrlCadastroPessoa,
            // which InitializeComponent creates.
            TelaPessoa.Sexo = ESexo.Masculino;
            TelaPessoa.TipoPessoa = ETipoPessoa.Fisica;
            AdicioneEvento(txtCodigoPrescritor, () => _ctrl.BuscaPrescritor(new PesquisaPrescritor()));
        }

        #region ICadastroPrescritor

        public string CodigoPesquisaPrescritor
        {
            get { return txtCodigoPrescritor.Text; }
            set { txtCodigoPrescritor.Text = value; }
        }

        public string Especialidade
        {
            get { return txtEspecialidade.Text; }
            set { txtEspecialidade.Text = value; }
        }

        public string Estabelecimento
        {
            get { return txtEstabelecimento.Text; }
            set { txtEstabelecimento.Text = value; }
        }

        public string Orgao
        {
            get { return txtOrgao.Text; }
            set { txtOrgao.Text = value; }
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

        public void ExibaInconsistencias(IList<string> inconsistenciasPrescritor, IList<string> inconsistenciasPessoa)
        {
            string texto = string.Empty;
            // A section is added only when its list has entries. The prescriber section ends with
            // an extra line break, which leaves a blank line before the person section. If both
            // lists are empty, the box still appears with only its header.
            if (inconsistenciasPrescritor.Count > 0)
                texto = "Prescritor:\r\n" + Numere(inconsistenciasPrescritor) + "\r\n";
            if (inconsistenciasPessoa.Count > 0)
                texto += "Pessoa:\r\n" + Numere(inconsistenciasPessoa);
            MessageBox.Show("Foram encontradas as seguintes inconsistências:\r\n\r\n" + texto, "Alerta",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        #endregion

        /// <summary>
        /// Numbers the items from 1, one per line, each line ending in a line break. For ["A", "B"]
        /// it returns "1 - A\r\n2 - B\r\n"; an empty list gives an empty string.
        /// </summary>
        private static string Numere(IList<string> itens)
        {
            string texto = string.Empty;
            for (int i = 0; i < itens.Count; i++)
                texto += (i + 1) + " - " + itens[i] + "\r\n";
            return texto;
        }

        private void Codigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the event handled discards any typed character that is neither a digit nor
            // character code 8.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                e.Handled = true;
        }

        /// <summary>
        /// Adds the button and then a separator, so the order of the calls sets the left-to-right
        /// order of the toolbar.
        /// </summary>
        private ToolStripButton Botao(string texto, Image imagem, EventHandler acao)
        {
            ToolStripButton botao = new ToolStripButton(texto, imagem, acao) { TextImageRelation = TextImageRelation.ImageAboveText };
            tsGrupo.Items.Add(botao);
            tsGrupo.Items.Add(new ToolStripSeparator());
            return botao;
        }

        /// <summary>
        /// Puts the label at (x, 16) and the box 16 pixels below it at (x, 32). The box turns typed
        /// text to upper case and takes at most 100 characters.
        /// </summary>
        private TextBox Campo(GroupBox grupo, string rotulo, string nome, int x, int largura)
        {
            grupo.Controls.Add(new Label { AutoSize = true, Text = rotulo, Location = new Point(x, 16) });
            TextBox campo = new TextBox { Name = nome, Location = new Point(x, 32), Width = largura, BorderStyle = BorderStyle.FixedSingle, CharacterCasing = CharacterCasing.Upper, MaxLength = 100 };
            grupo.Controls.Add(campo);
            return campo;
        }

        /// <summary>
        /// Docked controls are laid out starting from the last one added. Adding grpPessoa, then
        /// grpPrescritor, then the toolbar puts the toolbar on top, the prescriber group under it,
        /// and lets the person group fill the rest.
        /// </summary>
        private void InitializeComponent()
        {
            GroupBox grpPrescritor = new GroupBox { Text = "Prescritor", Dock = DockStyle.Top, Height = 64 };
            GroupBox grpPessoa = new GroupBox { Text = "Pessoa", Dock = DockStyle.Fill };
            this.tsGrupo = new ToolStrip();
            this.ctrlCadastroPessoa = new CadastroPessoa { Dock = DockStyle.Fill, Name = "ctrlCadastroPessoa" };
            this.SuspendLayout();
            Botao("Pesquisar", Properties.Resources.Pesquisa, (s, e) => _ctrl.BuscaPrescritor(new PesquisaPrescritor()));
            Botao("Salvar", Properties.Resources.Salvar, (s, e) => _ctrl.SalvarPrescritor());
            Botao("Remover", Properties.Resources.Excluir, (s, e) => _ctrl.ExcluirPrescritor());
            Botao("Limpar", Properties.Resources.Limpar, (s, e) => _ctrl.LimparTela());
            this.txtCodigoPrescritor = Campo(grpPrescritor, "Código", "txtCodigoPrescritor", 9, 63);
            this.txtCodigoPrescritor.TextAlign = HorizontalAlignment.Right;
            this.txtCodigoPrescritor.KeyPress += new KeyPressEventHandler(this.Codigo_KeyPress);
            this.txtOrgao = Campo(grpPrescritor, "Reg/Órgão", "txtOrgao", 78, 100);
            this.txtEspecialidade = Campo(grpPrescritor, "Especialidade", "txtEspecialidade", 184, 200);
            this.txtEstabelecimento = Campo(grpPrescritor, "Estabelecimento", "txtEstabelecimento", 390, 220);
            grpPessoa.Controls.Add(this.ctrlCadastroPessoa);
            this.ClientSize = new Size(617, 460);
            this.Controls.Add(grpPessoa);
            this.Controls.Add(grpPrescritor);
            this.Controls.Add(this.tsGrupo);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "CadastroPrescritor";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Cadastro de Prescritor";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
