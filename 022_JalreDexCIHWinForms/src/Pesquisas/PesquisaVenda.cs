/*
 * Modal sale lookup built directly on the base window rather than the cadastre search. The user
 * picks one of five filters, types a value and a date range, and Pesquisar asks the controller to
 * run the query. Results come back through CarregaDataGrid, which keeps the list in step with the
 * grid rows. A double-click or Selecionar stores the current row's sale and closes with OK, and
 * the caller reads it with ObtemResultado once Apresentar returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Apresentacao.Win;
using JalreDex.Controle.Criadores;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;

namespace JalreDex.CIH_WinForms
{
    /// <summary>
    /// Finds the sale (invoice, receipt or order) whose products a service order will carry.
    /// </summary>
    public class PesquisaVenda : FormBaseWin, IPesquisaVenda
    {
        private readonly IControladorPesquisaVenda _ctrl;
        private ComboBox cbxFiltro;
        private TextBox txtValor;
        private DateTimePicker dtpInicial;
        private DateTimePicker dtpFinal;
        private DataGridView grdVendas;
        /// <summary>
        /// Kept in the same order as the grid rows, so a row index picks its sale in Selecione;
        /// starts empty to match the empty grid.
        /// </summary>
        private IList<IMovimentacao> _lista = new List<IMovimentacao>();
        /// <summary>
        /// Null until a row is chosen; Apresentar clears it so an earlier choice is not returned
        /// for a new lookup.
        /// </summary>
        private IMovimentacao _resultado;

        public PesquisaVenda()
        {
            InitializeComponent();
            cbxFiltro.Items.AddRange(new object[] { EFiltrosPesquisa.NotaFiscal, EFiltrosPesquisa.CupomFiscal, EFiltrosPesquisa.NumeroPedido,
                EFiltrosPesquisa.NomeCliente, EFiltrosPesquisa.NomeVendedor });
            // Index 0 preselects NotaFiscal, so FiltroPesquisa never unboxes a null item, which
            // would throw.
            cbxFiltro.SelectedIndex = 0;
            _ctrl = CriadorControladorPesquisa.CrieControladorPesquisaVenda(this);
        }

        public IEmpresa Empresa
        {
            get { return _ctrl.Empresa; }
        }

        public EFiltrosPesquisa FiltroPesquisa
        {
            get { return (EFiltrosPesquisa)cbxFiltro.SelectedItem; }
        }

        public string ValorPesquisa
        {
            get { return txtValor.Text; }
        }

        public DateTime DataInicial
        {
            // Both bounds are cut to midnight of the chosen day.
            get { return dtpInicial.Value.Date; }
        }

        public DateTime DataFinal
        {
            get { return dtpFinal.Value.Date; }
        }

        public void ExecutaConsulta()
        {
            _ctrl.PesquisaVenda();
        }

        public void Apresentar()
        {
            _resultado = null;
            // ShowDialog blocks until the window closes, so ObtemResultado is meaningful as soon
            // as this returns.
            ShowDialog();
        }

        public void SetFocusGrade()
        {
            grdVendas.Focus();
        }

        public IMovimentacao ObtemResultado()
        {
            return _resultado;
        }

        public void CarregaDataGrid(IList<IMovimentacao> lista)
        {
            _lista = lista;
            // Old rows are cleared before the new list is added, keeping row indexes aligned with
            // _lista.
            grdVendas.Rows.Clear();
            foreach (IMovimentacao venda in lista)
                grdVendas.Rows.Add(venda.Sequencia, venda.DataEmissao.HasValue ? venda.DataEmissao.Value.ToShortDateString() : string.Empty,
                    venda.Cliente == null || venda.Cliente.Pessoa == null ? string.Empty : venda.Cliente.Pessoa.Nome, venda.Tipo, venda.Status, venda.ValorTotal);
            // Focus moves to the grid only when there is something to pick.
            if (lista.Count > 0) SetFocusGrade();
        }

        private void Selecione()
        {
            // With no current row, for example on an empty grid, the dialog stays open and the
            // result stays null.
            if (grdVendas.CurrentRow == null) return;
            _resultado = _lista[grdVendas.CurrentRow.Index];
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.cbxFiltro = new ComboBox { Name = "cbxFiltro", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 12), Width = 130 };
            this.txtValor = new TextBox { Name = "txtValor", Location = new Point(148, 12), Width = 200 };
            this.dtpInicial = new DateTimePicker { Name = "dtpInicial", Format = DateTimePickerFormat.Short, Location = new Point(354, 12), Width = 95 };
            this.dtpFinal = new DateTimePicker { Name = "dtpFinal", Format = DateTimePickerFormat.Short, Location = new Point(455, 12), Width = 95 };
            Button btnPesquisar = new Button { Name = "btnPesquisar", Text = "Pesquisar", Location = new Point(556, 11), Size = new Size(80, 23) };
            btnPesquisar.Click += (s, e) => ExecutaConsulta();
            this.grdVendas = new DataGridView { Name = "grdVendas", Location = new Point(12, 40), Size = new Size(624, 280), ReadOnly = true, AllowUserToAddRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
            foreach (string titulo in new[] { "Sequência", "Emissão", "Cliente", "Tipo", "Status", "Total" })
                this.grdVendas.Columns.Add(titulo, titulo);
            this.grdVendas.CellDoubleClick += (s, e) => Selecione();
            Button btnSelecionar = new Button { Name = "btnSelecionar", Text = "Selecionar", Location = new Point(556, 326), Size = new Size(80, 23) };
            btnSelecionar.Click += (s, e) => Selecione();
            this.SuspendLayout();
            this.Controls.AddRange(new Control[] { cbxFiltro, txtValor, dtpInicial, dtpFinal, btnPesquisar, grdVendas, btnSelecionar });
            this.ClientSize = new Size(648, 360);
            this.Enter2Tab = false;
            this.Name = "PesquisaVenda";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Pesquisa de Vendas";
            this.ResumeLayout(false);
        }
    }
}
