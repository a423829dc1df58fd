/*
 * Subclasses pass the title and filters and implement ExecutaConsulta, which runs on the Pesquisar
 * button or on Enter in the value box. They fill the grid by setting the data source on the
 * binding source from ObtenhaGrade, and read the chosen filter and typed value through TipoFiltro
 * and ValorFiltro. Double-click or Selecionar stores the current row and closes with OK.
 */
using System;
using System.Windows.Forms;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Win;

namespace JalreDex.CIH_WinForms
{
    /// <summary>
    /// Layout shared by the registration searches (patient, prescriber, laboratory, technical
    /// manager): a filter, the value typed for it, the result grid and the chosen row.
    /// </summary>
    public abstract class PesquisaCadastroBase<T> : FormBaseWin where T : class
    {
        private ComboBox cbxFiltro;
        private TextBox txtValor;
        private Button btnPesquisar;
        private Button btnSelecionar;
        private DataGridView grdResultado;
        private BindingSource bsResultado;
        private T _resultado;

        protected PesquisaCadastroBase(string titulo, params EFiltrosPesquisa[] filtros)
            : this(titulo, "Nome", filtros)
        {
        }

        /// <summary>
        /// At least one filter is needed: selecting index 0 of an empty combo throws. The second
        /// column uses the property name as header and binding, e.g. PesquisaUsuario passes
        /// "Login".
        /// </summary>
        protected PesquisaCadastroBase(string titulo, string propriedadeNome, params EFiltrosPesquisa[] filtros)
        {
            InitializeComponent();
            Enter2Tab = false;
            Text = titulo;
            cbxFiltro.Items.AddRange(filtros);
            cbxFiltro.SelectedIndex = 0;
            AdicioneColuna("Código", "Codigo", 70);
            AdicioneColuna(propriedadeNome, propriedadeNome, 300);
        }

        protected void AdicioneColuna(string titulo, string propriedade, int largura)
        {
            grdResultado.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = titulo, DataPropertyName = propriedade, Width = largura });
        }

        public abstract void ExecutaConsulta();

        /// <summary>
        /// Opens the search as a dialog; ObtemResultado is null unless a row was chosen.
        /// </summary>
        public void Apresentar()
        {
            // Cleared first so a row chosen in an earlier opening is not returned again.
            _resultado = null;
            ShowDialog();
        }

        public void SetFocusGrade()
        {
            grdResultado.Focus();
        }

        public T ObtemResultado()
        {
            return _resultado;
        }

        public string ValorFiltro()
        {
            return txtValor.Text;
        }

        public EFiltrosPesquisa TipoFiltro()
        {
            // The combo holds only the filters given to the constructor, and one is always
            // selected from then on.
            return (EFiltrosPesquisa)cbxFiltro.SelectedItem;
        }

        public BindingSource ObtenhaGrade()
        {
            return bsResultado;
        }

        private void Selecione()
        {
            // With no current row the dialog stays open and no result is kept.
            _resultado = bsResultado.Current as T;
            if (_resultado == null) return;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.cbxFiltro = new ComboBox();
            this.txtValor = new TextBox();
            this.btnPesquisar = new Button();
            this.btnSelecionar = new Button();
            this.grdResultado = new DataGridView();
            this.bsResultado = new BindingSource();
            ((System.ComponentModel.ISupportInitialize)(this.grdResultado)).BeginInit();
            this.SuspendLayout();
            this.cbxFiltro.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxFiltro.Location = new System.Drawing.Point(12, 12);
            this.cbxFiltro.Name = "cbxFiltro";
            this.cbxFiltro.Size = new System.Drawing.Size(130, 21);
            this.txtValor.Location = new System.Drawing.Point(148, 12);
            this.txtValor.Name = "txtValor";
            this.txtValor.Size = new System.Drawing.Size(300, 20);
            this.txtValor.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; ExecutaConsulta(); } };
            this.btnPesquisar.Location = new System.Drawing.Point(454, 10);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(80, 23);
            this.btnPesquisar.Text = "Pesquisar";
            this.btnPesquisar.Click += (s, e) => ExecutaConsulta();
            this.btnSelecionar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSelecionar.Location = new System.Drawing.Point(454, 330);
            this.btnSelecionar.Name = "btnSelecionar";
            this.btnSelecionar.Size = new System.Drawing.Size(80, 23);
            this.btnSelecionar.Text = "Selecionar";
            this.btnSelecionar.Click += (s, e) => Selecione();
            this.grdResultado.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdResultado.AutoGenerateColumns = false;
            this.grdResultado.AllowUserToAddRows = false;
            this.grdResultado.ReadOnly = true;
            this.grdResultado.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Bound anew to each list the controller sets: Mono draws empty cells for a grid bound
            // before its source holds a list, and keeps reading each column at its place among the
            // first list's properties (an empty list's interface, then the class of the rows found).
            this.bsResultado.DataSourceChanged += (s, e) => { this.grdResultado.DataSource = null; if (this.bsResultado.DataSource != null) this.grdResultado.DataSource = this.bsResultado; };
            this.grdResultado.Location = new System.Drawing.Point(12, 40);
            this.grdResultado.Name = "grdResultado";
            this.grdResultado.Size = new System.Drawing.Size(522, 284);
            this.grdResultado.CellDoubleClick += (s, e) => Selecione();
            this.ClientSize = new System.Drawing.Size(546, 362);
            this.Controls.Add(this.cbxFiltro);
            this.Controls.Add(this.txtValor);
            this.Controls.Add(this.btnPesquisar);
            this.Controls.Add(this.grdResultado);
            this.Controls.Add(this.btnSelecionar);
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.grdResultado)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
