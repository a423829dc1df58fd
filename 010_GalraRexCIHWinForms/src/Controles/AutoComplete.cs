/*
 * Turns a text box into a lookup field: as the user types, a controller built from the configured
 * fields, table name and item limit returns matches, and these fill a hidden grid shown under the
 * box. Each match string is split into a code and a description. Choosing a row with Enter or a
 * click copies the code into CodigoItemSelecionado and the description into the box, hides the
 * grid and raises ItemFoiSelecionado. When BuscarPorCampoIdentificadorQuandoValorNumerico is on,
 * text made only of digits is not searched while typing but is looked up by identifier when Enter
 * is pressed. A suppress flag is raised around every text change the code makes, and setters that
 * change the query mark the controller to be rebuilt on its next use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Controles;
using GalraRex.Controle.Criadores.Controles;
using GalraRex.Controle.Interfaces.Controladores.Controles;
using JalteTia.Utilitarios;

namespace GalraRex.CIH_WinForms.Controles
{
    public class AutoComplete : UserControl
    {
        string _codigoItemSelecionado;

        [DefaultValue(1)]
        public int MinimoCaracteresAutoComplete { get; set; }
        IControladorAutoComplete _controlador;
        /// <summary>
        /// While true, ValideAutoComplete rejects the text and KeyUp leaves the colour and selected
        /// code alone; it is set only around text changes made by this class.
        /// </summary>
        bool _desligueAutoComplete;
        List<ICampoAutoComplete> _camposAutoComplete;
        /// <summary>
        /// Set by the CamposAutoComplete, NomeTabelaBanco and MaximoItensAutoComplete setters so
        /// that CrieControlador builds a new controller with the new values; false while the
        /// current controller is up to date.
        /// </summary>
        bool _houveAlteracaoDeMembros = false;
        int _maximoItensAutoComplete;
        string _nomeTabelaBanco;

        private TextBox txtAutoComplete;
        private DataGridView gridAutoComplete;
        private DataGridViewTextBoxColumn codigoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn descricaoDataGridViewTextBoxColumn;
        private BindingSource dtoAutoCompleteBindingSource;
        private IContainer components = null;

        /// <summary>
        /// Both events start with a static empty handler, so they are never null and can be raised
        /// without a null check.
        /// </summary>
        public event EventHandler EnterKeyPressed = EnterPressionado;
        public event EventHandler ItemFoiSelecionado = UmItemFoiSelecionado;


        public AutoComplete()
        {
            InitializeComponent();
            BuscarPorCampoIdentificadorQuandoValorNumerico = true;
        }

        [Browsable(false)]
        public List<ICampoAutoComplete> CamposAutoComplete {
            set { _houveAlteracaoDeMembros = true; _camposAutoComplete = value; }
        }

        public string NomeTabelaBanco
        {
            set { _houveAlteracaoDeMembros = true; _nomeTabelaBanco = value; }
        }
        
        [Browsable(false)]
        public string CodigoItemSelecionado {
            get { return _codigoItemSelecionado; }
            // A blue text colour marks that the box holds a chosen item rather than free typing.
            set { _codigoItemSelecionado = value; txtAutoComplete.ForeColor = Color.Blue;}
        }

        [DefaultValue(10)]
        public int MaximoItensAutoComplete
        {
            set { _houveAlteracaoDeMembros = true; _maximoItensAutoComplete= value; }
        }

        public string TextoAutoComplete {
            get { return txtAutoComplete.Text; } 
            // The flag is set around the assignment so that KeyUp and ValideAutoComplete treat
            // this text as set by code.
            set { _desligueAutoComplete = true; txtAutoComplete.Text = value; _desligueAutoComplete = false;}
        }

        [DefaultValue(true)]
        public bool BuscarPorCampoIdentificadorQuandoValorNumerico { get; set; }

        private static void UmItemFoiSelecionado(object sender, EventArgs e)
        {
        }
        private static void EnterPressionado(object sender, EventArgs e)
        {

        }
        private void txtAutoComplete_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Down moves focus into the grid at its first row; Return either picks the current grid
        /// row or, with the grid hidden, finishes the entry.
        /// </summary>
        private void txtAutoComplete_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down && gridAutoComplete.Visible)
            {
                gridAutoComplete.Rows[0].Selected = true;
                gridAutoComplete.Focus();
            }
            if (e.KeyCode == Keys.Return)
            {
                if (gridAutoComplete.Visible)
                {
                    gridAutoComplete_KeyDown(sender, e);

                }
                else
                {
                    //Se um item foi selecionado pelo AutoComplete, retorna pra tela chamadora
                    //de forma diferente
                    if (!string.IsNullOrEmpty(CodigoItemSelecionado))
                    {
                        // Raised only when a grid item was chosen earlier, so the host can tell a
                        // confirmed choice from free text.
                        EnterKeyPressed(new object(), new EventArgs());
                    }

                    // Digit-only text skips the search while typing (see ValideAutoComplete), so
                    // here Enter runs a lookup by identifier instead; e.g. 42 queries the
                    // identifier field and shows the matches in the grid.
                    if (!string.IsNullOrEmpty(txtAutoComplete.Text)) 
                        if(UtilitarioTexto.ContemApenasNumeros(txtAutoComplete.Text) && BuscarPorCampoIdentificadorQuandoValorNumerico)
                        {
                            CrieControlador();
                            MonteGridAutoComplete(_controlador.BusquePorCampoIdentificador(txtAutoComplete.Text));
                        }
                }
            }
        }

        private void txtAutoComplete_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The grid spans the control and its columns split 20/80, so a width of 425 gives 85 and
        /// 340 pixels.
        /// </summary>
        private void AutoComplete_Resize(object sender, EventArgs e)
        {
            gridAutoComplete.Width = this.Width;
            try
            {

                gridAutoComplete.Columns[0].Width = (int)(this.Width * .20);
                gridAutoComplete.Columns[1].Width = (int)(this.Width * .80);

            }
            catch (Exception)
            {

                ;
            }
        }

        private void AutoComplete_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)//ESC
                gridAutoComplete.Visible = false;
        }

        private void AutoComplete_Leave(object sender, EventArgs e)
        {
            gridAutoComplete.Visible = false;
        }

        /// <summary>
        /// Up on the first row hands focus back to the text box; Return selects the current row.
        /// </summary>
        private void gridAutoComplete_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up && gridAutoComplete.SelectedRows[0].Index == 0)
            {
                gridAutoComplete.Rows[0].Selected = false;
                txtAutoComplete.Focus();
            }
            if (e.KeyCode == Keys.Return)
            {
                SelecioneItemGrid();
            }
        }

        private void gridAutoComplete_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            SelecioneItemGrid();
        }

        /// <summary>
        /// Builds the controller on first use, and again after any setter marked a change, copying
        /// the fields, table and item limit into it.
        /// </summary>
        private void CrieControlador()
        {
            if (_controlador == null || _houveAlteracaoDeMembros)
            {
                _controlador = CriadorControladorAutoComplete.CrieControladorAutoComplete();
                _controlador.CamposAutoComplete = _camposAutoComplete;
                _controlador.NomeTabelaBanco = _nomeTabelaBanco;
                _controlador.MaximoItensAutoComplete = _maximoItensAutoComplete;
                _houveAlteracaoDeMembros = false;
            }
        }


        bool ValideAutoComplete()
        {
            // True when the trimmed text has at least MinimoCaracteresAutoComplete characters, no
            // code change is under way, and the text is not digits only unless identifier search
            // is off; e.g. with a minimum of 1, ab passes while 123 fails and hides the grid.
            if (txtAutoComplete.Text.Trim().Length >= MinimoCaracteresAutoComplete && !_desligueAutoComplete &&
                 (!UtilitarioTexto.ContemApenasNumeros(txtAutoComplete.Text) || !BuscarPorCampoIdentificadorQuandoValorNumerico))
                return true;
            else
            {
                gridAutoComplete.Visible = false;
                return false;
            }
        }

        void GereAutoComplete()
        {
            CrieControlador();

            IList<string> lista = _controlador.GereAutoComplete(txtAutoComplete.Text);

            MonteGridAutoComplete(lista);

        }

        private void MonteGridAutoComplete(IList<string> lista)
        {
            // The old binding and rows are cleared first so that an empty result leaves nothing
            // behind.
            gridAutoComplete.DataSource = null;
            gridAutoComplete.Rows.Clear();


            if (lista == null || !lista.Any())
            {
                gridAutoComplete.Visible = false;
            }
            else
            {
                gridAutoComplete.Visible = true;

                gridAutoComplete.DataSource = MonteDataSourcePorListaDeString(lista);

                // Row height is read after binding; with 22-pixel rows, 3 rows give 76 pixels and
                // a single row gives 47.
                Size t = gridAutoComplete.Rows[0].Cells[0].Size;

                // The height fits all the rows, plus 10 pixels; a single row gets 15 more so
                // it stays visible.
                gridAutoComplete.Height = t.Height * gridAutoComplete.Rows.Count + 10;

                if (gridAutoComplete.Rows.Count == 1)
                    gridAutoComplete.Height += 15;

            }
        }

        /// <summary>
        /// Each string must hold a code and a description separated by commas; 12,Parafuso gives
        /// Codigo 12 and Descricao Parafuso, and any further parts are dropped.
        /// </summary>
        private object MonteDataSourcePorListaDeString(IList<string> lista)
        {
            List<DtoAutoComplete> l = new List<DtoAutoComplete>();
            DtoAutoComplete d = null;

            foreach (string item in lista)
            {
                d = new DtoAutoComplete();
                d.Codigo = item.Split(',')[0];
                d.Descricao = item.Split(',')[1];
                l.Add(d);
            }

            return l;
        }

        /// <summary>
        /// Empties the box and the selection without triggering a search, and hides the grid.
        /// </summary>
        public void Limpar()
        {
            _desligueAutoComplete = true;
            txtAutoComplete.Text = "";
            gridAutoComplete.Visible = false;
            CodigoItemSelecionado = "";
            // Comes after the CodigoItemSelecionado assignment, whose setter turns the text blue.
            txtAutoComplete.ForeColor = Color.Black;
            _desligueAutoComplete = false;
        }

        private void SelecioneItemGrid()
        {
            _desligueAutoComplete = true;
            // CurrentRow is the row under the keyboard cursor or the clicked cell; its bound
            // DtoAutoComplete supplies both values.
            CodigoItemSelecionado = (gridAutoComplete.CurrentRow.DataBoundItem as DtoAutoComplete).Codigo;
            txtAutoComplete.Text = (gridAutoComplete.CurrentRow.DataBoundItem as DtoAutoComplete).Descricao;
            txtAutoComplete.ForeColor = Color.Blue;
            gridAutoComplete.Visible = false;
            _desligueAutoComplete = false;
            ItemFoiSelecionado(this, EventArgs.Empty);

        }

        /// <summary>
        /// Return is handled in KeyDown, so it is ignored here; any other key counts as typing,
        /// clears the chosen code and, if the text passes ValideAutoComplete, runs a new search.
        /// </summary>
        private void txtAutoComplete_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                return;

            if (!_desligueAutoComplete)
            {
                txtAutoComplete.ForeColor = Color.Black;
                CodigoItemSelecionado = "";
            }

            if (ValideAutoComplete())
                GereAutoComplete();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid starts hidden just below the 20-pixel text box and binds its two columns by
        /// name to Codigo and Descricao, with no generated columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle estiloCelula = new DataGridViewCellStyle();
            this.txtAutoComplete = new TextBox();
            this.gridAutoComplete = new DataGridView();
            this.codigoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.descricaoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.dtoAutoCompleteBindingSource = new BindingSource(this.components);
            ((ISupportInitialize)(this.gridAutoComplete)).BeginInit();
            ((ISupportInitialize)(this.dtoAutoCompleteBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // txtAutoComplete
            // 
            this.txtAutoComplete.Dock = DockStyle.Top;
            this.txtAutoComplete.Location = new Point(0, 0);
            this.txtAutoComplete.Name = "txtAutoComplete";
            this.txtAutoComplete.Size = new Size(425, 20);
            this.txtAutoComplete.TabIndex = 0;
            this.txtAutoComplete.TextChanged += new EventHandler(this.txtAutoComplete_TextChanged);
            this.txtAutoComplete.KeyDown += new KeyEventHandler(this.txtAutoComplete_KeyDown);
            this.txtAutoComplete.KeyUp += new KeyEventHandler(this.txtAutoComplete_KeyUp);
            this.txtAutoComplete.Leave += new EventHandler(this.txtAutoComplete_Leave);
            // 
            // gridAutoComplete
            // 
            this.gridAutoComplete.AllowUserToAddRows = false;
            this.gridAutoComplete.AllowUserToDeleteRows = false;
            this.gridAutoComplete.AllowUserToResizeColumns = false;
            this.gridAutoComplete.AllowUserToResizeRows = false;
            this.gridAutoComplete.AutoGenerateColumns = false;
            this.gridAutoComplete.BackgroundColor = Color.White;
            this.gridAutoComplete.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gridAutoComplete.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridAutoComplete.ColumnHeadersVisible = false;
            this.gridAutoComplete.Columns.AddRange(new DataGridViewColumn[] {
            this.codigoDataGridViewTextBoxColumn,
            this.descricaoDataGridViewTextBoxColumn});
            this.gridAutoComplete.DataSource = this.dtoAutoCompleteBindingSource;
            estiloCelula.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCelula.BackColor = SystemColors.Window;
            estiloCelula.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            estiloCelula.ForeColor = SystemColors.ControlText;
            estiloCelula.SelectionBackColor = Color.FromArgb(192, 192, 255);
            estiloCelula.SelectionForeColor = SystemColors.HighlightText;
            estiloCelula.WrapMode = DataGridViewTriState.False;
            this.gridAutoComplete.DefaultCellStyle = estiloCelula;
            this.gridAutoComplete.Location = new Point(0, 20);
            this.gridAutoComplete.MultiSelect = false;
            this.gridAutoComplete.Name = "gridAutoComplete";
            this.gridAutoComplete.ReadOnly = true;
            this.gridAutoComplete.RowHeadersVisible = false;
            this.gridAutoComplete.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridAutoComplete.ScrollBars = ScrollBars.None;
            this.gridAutoComplete.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridAutoComplete.Size = new Size(422, 120);
            this.gridAutoComplete.StandardTab = true;
            this.gridAutoComplete.TabIndex = 2;
            this.gridAutoComplete.Visible = false;
            this.gridAutoComplete.CellClick += new DataGridViewCellEventHandler(this.gridAutoComplete_CellClick);
            this.gridAutoComplete.KeyDown += new KeyEventHandler(this.gridAutoComplete_KeyDown);
            // 
            // codigoDataGridViewTextBoxColumn
            // 
            this.codigoDataGridViewTextBoxColumn.DataPropertyName = "Codigo";
            this.codigoDataGridViewTextBoxColumn.HeaderText = "Codigo";
            this.codigoDataGridViewTextBoxColumn.Name = "codigoDataGridViewTextBoxColumn";
            this.codigoDataGridViewTextBoxColumn.ReadOnly = true;
            this.codigoDataGridViewTextBoxColumn.Width = 80;
            // 
            // descricaoDataGridViewTextBoxColumn
            // 
            this.descricaoDataGridViewTextBoxColumn.DataPropertyName = "Descricao";
            this.descricaoDataGridViewTextBoxColumn.HeaderText = "Descricao";
            this.descricaoDataGridViewTextBoxColumn.Name = "descricaoDataGridViewTextBoxColumn";
            this.descricaoDataGridViewTextBoxColumn.ReadOnly = true;
            this.descricaoDataGridViewTextBoxColumn.Width = 300;
            // 
            // dtoAutoCompleteBindingSource
            // 
            this.dtoAutoCompleteBindingSource.DataSource = typeof(DtoAutoComplete);
            // 
            // AutoComplete
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.gridAutoComplete);
            this.Controls.Add(this.txtAutoComplete);
            this.Name = "AutoComplete";
            this.Size = new Size(425, 143);
            this.KeyPress += new KeyPressEventHandler(this.AutoComplete_KeyPress);
            this.Leave += new EventHandler(this.AutoComplete_Leave);
            this.Resize += new EventHandler(this.AutoComplete_Resize);
            ((ISupportInitialize)(this.gridAutoComplete)).EndInit();
            ((ISupportInitialize)(this.dtoAutoCompleteBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// One grid row: the code and description taken from one match string.
    /// </summary>
    class DtoAutoComplete
    {
        public DtoAutoComplete(string codigo, string descricao)
        {
            this.Codigo = codigo;
            this.Descricao = descricao;
        }

        public DtoAutoComplete()
            : this("0", "")
        {

        }

        public string Codigo { get; set; }
        public string Descricao { get; set; }
    }
}
