/*
 * Windows form where a technical manager lists service orders and approves or rejects the ticked
 * ones. The criterion combo, value box, state radio buttons and optional issue-date range are only
 * read through the ICheckListAceiteOrdemServico members, and the search itself is the controller's
 * PesquisaOrdensServico. CarregaDataGrid replaces the grid rows with a given list and keeps that
 * list. Confira maps each ticked row back to that list by row index, so the grid and the list must
 * stay in the same order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Win;
using JalreDex.Controle.Criadores;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.CIH_WinForms
{
    /// <summary>
    /// The technical manager's check list: finds service orders by a criterion and by their
    /// approval state, and approves or rejects the ones ticked, with an observation.
    /// </summary>
    public class CheckListAceiteOrdemServico : FormBaseWin, ICheckListAceiteOrdemServico
    {
        private readonly IControladorCheckListAceiteOrdemServico _ctrl;
        private ComboBox cbxFiltro;
        private TextBox txtValor;
        private RadioButton rdbAprovada;
        private RadioButton rdbReprovada;
        private RadioButton rdbNaoAvaliada;
        private CheckBox chkDataEmissao;
        private DateTimePicker dtpInicial;
        private DateTimePicker dtpFinal;
        private DataGridView grdOrdensServico;
        private TextBox txtObservacoes;
        /// <summary>
        /// Orders behind the grid, in row order. It starts empty, as does the grid, so reading the
        /// selection before any load returns nothing.
        /// </summary>
        private IList<IOrdemServico> _lista = new List<IOrdemServico>();

        public CheckListAceiteOrdemServico()
        {
            InitializeComponent();
            cbxFiltro.Items.AddRange(new object[] { EFiltrosPesquisa.NumeroOS, EFiltrosPesquisa.NomeCliente, EFiltrosPesquisa.CPF,
                EFiltrosPesquisa.NomePaciente, EFiltrosPesquisa.NomePrescritor, EFiltrosPesquisa.RegistroOrgaoPrescritor,
                EFiltrosPesquisa.Laboratorio, EFiltrosPesquisa.NomeVendedor });
            // Selects the first criterion so FiltroPesquisa has an item before the user picks one.
            // Because the combo is a drop-down list, the user cannot clear it.
            cbxFiltro.SelectedIndex = 0;
            _ctrl = CriadorControladorCheckListAceiteOrdemServico.Crie(this);
        }

        #region ICheckListAceiteOrdemServico

        public void CarregaDataGrid(IList<IOrdemServico> lista)
        {
            // Keeps the list and adds one row per order in the same order, so row i stands for
            // _lista[i]. The tick cell starts as false, and an order with no date shows an empty
            // date cell.
            _lista = lista;
            grdOrdensServico.Rows.Clear();
            foreach (IOrdemServico os in lista)
                grdOrdensServico.Rows.Add(false, os.Codigo, os.Data.HasValue ? os.Data.Value.ToShortDateString() : string.Empty,
                    os.NomePaciente, os.NomePrescritor, os.Descricao);
        }

        public EFiltrosPesquisa FiltroPesquisa
        {
            get { return (EFiltrosPesquisa)cbxFiltro.SelectedItem; }
        }

        public string ValorPesquisa
        {
            get { return txtValor.Text; }
        }

        /// <summary>
        /// All three radio buttons sit in this form and one starts checked, so exactly one of these
        /// three flags is true at any time.
        /// </summary>
        public bool ConsiderarOSAprovada
        {
            get { return rdbAprovada.Checked; }
        }

        public bool ConsiderarOSReprovada
        {
            get { return rdbReprovada.Checked; }
        }

        public bool ConsiderarOSNaoAvaliada
        {
            get { return rdbNaoAvaliada.Checked; }
        }

        public bool ConsiderarDataEmissao
        {
            get { return chkDataEmissao.Checked; }
        }

        public DateTime DataInicial
        {
            // Drops the time part, so the value is midnight of the chosen day.
            get { return dtpInicial.Value.Date; }
        }

        public DateTime DataFinal
        {
            get { return dtpFinal.Value.Date; }
        }

        public bool ResponsavelTecnicoEstahLogado()
        {
            return _ctrl.RTEstahLogado();
        }

        public IList<IOrdemServico> ObtenhaOSSelecionada()
        {
            IList<IOrdemServico> selecionadas = new List<IOrdemServico>();
            // Convert.ToBoolean turns both false and null into false, so only ticked rows count.
            foreach (DataGridViewRow linha in grdOrdensServico.Rows)
                if (Convert.ToBoolean(linha.Cells[0].Value))
                    selecionadas.Add(_lista[linha.Index]);
            return selecionadas;
        }

        public string ObtenhaObservacoes()
        {
            return txtObservacoes.Text;
        }

        #endregion

        /// <summary>
        /// Approves or rejects each ticked order, then runs the search again so the list shows
        /// only the orders still in the state searched for.
        /// </summary>
        private void Confira(bool aprovar)
        {
            IList<IOrdemServico> selecionadas = ObtenhaOSSelecionada();
            if (selecionadas.Count == 0)
            {
                MessageBox.Show("Nenhuma ordem de serviço selecionada.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            foreach (IOrdemServico os in selecionadas)
            {
                if (aprovar)
                    _ctrl.AprovarOrdemServico(os);
                else
                    _ctrl.ReprovarOrdemServico(os);
            }
            // Cleared only after the loop, so ObtenhaObservacoes returns the same text for every
            // order processed in it.
            txtObservacoes.Clear();
            _ctrl.PesquisaOrdensServico();
        }

        /// <summary>
        /// Only the first grid column, the tick box, is editable; the five text columns are
        /// read-only. AllowUserToAddRows is false, so the grid has no empty new row and its row
        /// indexes match _lista.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbxFiltro = new ComboBox { Name = "cbxFiltro", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 28), Width = 150 };
            this.txtValor = new TextBox { Name = "txtValor", Location = new Point(168, 28), Width = 250 };
            Button btnPesquisar = new Button { Name = "btnPesquisar", Text = "Pesquisar", Location = new Point(424, 27), Size = new Size(80, 23) };
            btnPesquisar.Click += (s, e) => _ctrl.PesquisaOrdensServico();
            this.rdbNaoAvaliada = new RadioButton { Name = "rdbNaoAvaliada", Text = "Não avaliadas", Location = new Point(12, 56), Width = 105, Checked = true };
            this.rdbAprovada = new RadioButton { Name = "rdbAprovada", Text = "Aprovadas", Location = new Point(120, 56), Width = 88 };
            this.rdbReprovada = new RadioButton { Name = "rdbReprovada", Text = "Reprovadas", Location = new Point(210, 56), Width = 100 };
            this.chkDataEmissao = new CheckBox { Name = "chkDataEmissao", Text = "Emissão de", Location = new Point(12, 84), AutoSize = true };
            this.dtpInicial = new DateTimePicker { Name = "dtpInicial", Format = DateTimePickerFormat.Short, Location = new Point(100, 82), Width = 100 };
            this.dtpFinal = new DateTimePicker { Name = "dtpFinal", Format = DateTimePickerFormat.Short, Location = new Point(220, 82), Width = 100 };
            this.grdOrdensServico = new DataGridView { Name = "grdOrdensServico", Location = new Point(12, 112), Size = new Size(660, 250), AllowUserToAddRows = false, RowHeadersVisible = false };
            this.grdOrdensServico.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "", Width = 30 });
            foreach (string titulo in new[] { "OS", "Data", "Paciente", "Prescritor", "Descrição" })
                this.grdOrdensServico.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = titulo, ReadOnly = true, Width = 120 });
            this.txtObservacoes = new TextBox { Name = "txtObservacoes", Multiline = true, Location = new Point(12, 384), Size = new Size(480, 50) };
            Button btnAprovar = new Button { Name = "btnAprovar", Text = "Aprovar", Location = new Point(506, 384), Size = new Size(80, 23) };
            btnAprovar.Click += (s, e) => Confira(true);
            Button btnReprovar = new Button { Name = "btnReprovar", Text = "Reprovar", Location = new Point(592, 384), Size = new Size(80, 23) };
            btnReprovar.Click += (s, e) => Confira(false);
            this.SuspendLayout();
            this.Controls.Add(new Label { Text = "Critério de pesquisa", Location = new Point(12, 12), AutoSize = true });
            this.Controls.Add(new Label { Text = "até", Location = new Point(202, 86), AutoSize = true });
            this.Controls.Add(new Label { Text = "Observações", Location = new Point(12, 368), AutoSize = true });
            this.Controls.AddRange(new Control[] { cbxFiltro, txtValor, btnPesquisar, rdbNaoAvaliada, rdbAprovada, rdbReprovada, chkDataEmissao,
                dtpInicial, dtpFinal, grdOrdensServico, txtObservacoes, btnAprovar, btnReprovar });
            this.ClientSize = new Size(684, 446);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "CheckListAceiteOrdemServico";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CheckList de Ordem de Serviço";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
