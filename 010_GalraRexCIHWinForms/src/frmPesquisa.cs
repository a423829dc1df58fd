/*
 * Runs a search dialog that filters an in-memory list as the user types. When the form is shown,
 * the caller-supplied FuncaoCarga fills a cache once, and on every text change the caller-supplied
 * FuncaoComparacao filters that cache against the text box, with the result bound to the grid
 * through bsPesquisa. ApresentePesquisaProduto configures the bound type, the columns and both
 * functions, shows the dialog modally and returns the current row only after OK. Both functions
 * must be assigned before the form is shown, because OnShown calls them.
 */
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GalraRex.CIH_WinForms
{
    public partial class frmPesquisa : Form
    {
        private string Iniciais { get; set; }


        private Func<IEnumerable<IProduto>> FuncaoCarga;
        private Func<string, IEnumerable<IProduto>, IEnumerable<IProduto>> FuncaoComparacao;
        
        /// <summary>
        /// FuncaoCarga fills this list once in OnShown and every Pesquise reuses it, so typing
        /// filters in memory without reloading.
        /// </summary>
        private IEnumerable<IProduto> cacheObjetos = null;

        public frmPesquisa()
        {
            InitializeComponent();
            // Arrow, Home and End keys in the text box move the binding source's current row,
            // which lets the user pick a grid row without leaving the text box.
            txtIniciais.KeyDown += (s, ev) =>
            {
                if(      ev.KeyCode == Keys.Up)   { bsPesquisa.MovePrevious(); }
                else if( ev.KeyCode == Keys.Down) { bsPesquisa.MoveNext(); }
                else if( ev.KeyCode == Keys.Home) { bsPesquisa.MoveFirst(); }
                else if( ev.KeyCode == Keys.End) { bsPesquisa.MoveLast(); }
            };
        }

        protected override void OnShown(EventArgs e)
        {
            txtIniciais.Focus();
            // The text is set before TextChanged is subscribed, so this assignment cannot trigger
            // a search before the cache is loaded. Pesquise is then called once explicitly to
            // apply the initial text.
            txtIniciais.Text = Iniciais ?? string.Empty;
            txtIniciais.SelectionStart = txtIniciais.Text.Length;
            txtIniciais.TextChanged += (s, ev) => Pesquise();
            cacheObjetos = FuncaoCarga();
            Pesquise();
        }

        public void Pesquise()
        {
            // ToList materialises the filtered result into an indexable list for the binding
            // source, and ResetBindings(false) refreshes the items without signalling a schema
            // change.
            bsPesquisa.DataSource = FuncaoComparacao(txtIniciais.Text, cacheObjetos).ToList();
            this.bsPesquisa.ResetBindings(false);
        }

        public T ObtenhaObjetoSelecionado<T>()
        {
            // The cast throws if the current row is not a T; with no current row and a reference
            // type T, the result is null.
            return (T)bsPesquisa.Current;
        }

        public static IProduto ApresentePesquisaUtilizacaoBem()
        {
            frmPesquisa dialog = new frmPesquisa();
            dialog.Iniciais = string.Empty;
            dialog.bsPesquisa.DataSource = typeof(IUtilizacaoBem);
            dialog.gridView1.Columns.Add(ColumnsFill("Bem Imobilizado", "IBemImobilizado"));
            dialog.gridView1.Columns.Add(Columns("Funcao do Bem","FuncaoDoBem",160));
            dialog.gridView1.Columns.Add(Columns("Vida Util", "FuncaoDoBem", 160));
            dialog.gridView1.Columns.Add(Columns("Centro de Custo","CentroCusto",120));

            return null;
        }

        public static IProduto ApresentePesquisaProduto(string Iniciais)
        {
            frmPesquisa dialog = new frmPesquisa();
            dialog.Iniciais = Iniciais;
            
            DevExpress.XtraGrid.Columns.GridColumn colCodigo = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn colDescricao = new DevExpress.XtraGrid.Columns.GridColumn();
            // Binding to a type gives the grid the property schema, so columns resolve by
            // FieldName before any data is loaded.
            dialog.bsPesquisa.DataSource = typeof(IProduto);
            dialog.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colCodigo, colDescricao });
            dialog.gridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;

            //
            // colCodigo
            // 
            colCodigo.Caption = "Codigo";
            colCodigo.FieldName = "Codigo";
            colCodigo.Name = "colCodigo";
            colCodigo.Visible = true;
            colCodigo.VisibleIndex = 0;
            colCodigo.Width = 99;
            colCodigo.OptionsColumn.AllowEdit = false;
            // 
            // colDescricao
            // 
            colDescricao.Caption = "Descricao";
            colDescricao.FieldName = "Nome";
            colDescricao.Name = "colDescricao";
            colDescricao.Visible = true;
            colDescricao.VisibleIndex = 1;
            colDescricao.OptionsColumn.AllowEdit = false;
            dialog.FuncaoCarga  = () => CriadorFachadaProduto.CrieFachadaProduto().ObtenhaProdutosPeloTipo(ETipoProduto.PatrimonioImobilizado);
            dialog.FuncaoComparacao = (string iniciais, IEnumerable<IProduto> produtos) =>
            {
                // Matching is an ordinal, case-sensitive substring test on either field: typing
                // "12" keeps code "A123" and any name containing "12", while an empty string keeps
                // every product.
                return produtos.Where(p => p.Codigo.Contains(iniciais) || p.Nome.Contains(iniciais)).ToList();
            };
            dialog.ShowDialog();

            // Cancel or closing the window leaves DialogResult other than OK, so null is returned.
            if (dialog.DialogResult == DialogResult.OK)
                return dialog.ObtenhaObjetoSelecionado<IProduto>();
            return null;
        }

        public static IMovimentacaoBemImobilizado ApresentePesquisaBemImobilizado()
        {
            frmPesquisa dialog = new frmPesquisa();
            dialog.Iniciais = string.Empty;
            dialog.bsPesquisa.DataSource = typeof(IUtilizacaoBem);
            dialog.gridView1.Columns.Add(ColumnsFill("Bem Imobilizado", "BemImobilizado"));
            dialog.gridView1.Columns.Add(Columns("Tipo Movimentação", "ETipoMovimentacaoBem", 160));
            dialog.gridView1.Columns.Add(Columns("Data Movimentacao", "DataMovimentacao", 90));

            return null;
        }

        #region Eventos Visuais
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // With an empty filtered list there is no current row, so OK does nothing and the
            // dialog stays open.
            if(this.bsPesquisa.Current == null) return;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancelar_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
        #region Métodos Auxiliares
        /// <summary>
        /// The column is named after its caption, is read-only, and has no width set, unlike
        /// Columns, which takes one.
        /// </summary>
        private static DevExpress.XtraGrid.Columns.GridColumn ColumnsFill(string Caption, string FieldName)
        {
            DevExpress.XtraGrid.Columns.GridColumn col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = Caption;
            col.FieldName = FieldName;
            col.Name = Caption;
            col.Visible = true;
            col.VisibleIndex = 0;
            col.OptionsColumn.AllowEdit = false;
            return col;
        }

        private static DevExpress.XtraGrid.Columns.GridColumn Columns(string Caption, string FieldName, int Width)
        {
            DevExpress.XtraGrid.Columns.GridColumn col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = Caption;
            col.FieldName = FieldName;
            col.Name = Caption;
            col.Visible = true;
            col.VisibleIndex = 0;
            col.Width = Width;
            col.OptionsColumn.AllowEdit = false;
            return col;
        }
        #endregion
    }
}
