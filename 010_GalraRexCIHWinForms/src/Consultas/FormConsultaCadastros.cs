/*
 * Base dialog for looking up records. The controller supplies the field names and, for each field,
 * its criteria, while the derived form runs the search through PreencherGrade. Consultar runs from
 * the button or from Enter in the value box: it shows a failed Retorno to the user and otherwise
 * moves focus to a grid that has rows. Selecionar copies the current row into the three public
 * properties and closes the dialog with OK. On closing, focus goes back to the owner.
 */
using System;
using System.Windows.Forms;
using GalraRex.Controle.Controladores.Consultas;
using JalteTia.DominioProblema;
using JalteTia.Utilitarios;

namespace SabreCIH.WinForms.Consultas
{
    /// <summary>
    /// Base of the record lookups: the user picks a field, a criterion and a value, the derived
    /// form fills the grid, and Enter or a double click on a row ends the dialog with that row's
    /// code (column 0) and description (column 1). A caller that gets no choice reads
    /// CodigoSelecionado 0 and CodigoSelecionadoS null.
    /// </summary>
    public abstract class FormConsultaCadastros : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Must be set before PreencherComboCampo is called or a field is chosen, since both ask it
        /// for lists.
        /// </summary>
        protected ControladorConsultaCadastros Controlador;

        protected DataGridView gridCadastros;
        protected ComboBox cboCampo;
        protected ComboBox cboCriterio;
        protected TextBox txtCondicao;
        protected Button bConsultar;
        private Label lblCampo;
        private Label lblCriterio;
        private Label lblCondicao;

        public long CodigoSelecionado { get; set; }

        public string CodigoSelecionadoS { get; set; }

        public string DescricaoSelecionado { get; set; }

        /// <summary>
        /// Fills the grid for the record type of the controller; a failed Retorno is shown to the
        /// user.
        /// </summary>
        protected abstract Retorno PreencherGrade();

        /// <summary>
        /// The criteria follow the field: choosing a field reloads them through the controller.
        /// </summary>
        protected void PreencherComboCampo()
        {
            // Clearing first stops a second call from repeating the fields. Moving from index -1
            // to 0 fires cboCampo_SelectedIndexChanged, which loads the criteria for the first
            // field. With no fields, nothing is selected and the criteria list stays empty.
            cboCampo.Items.Clear();

            foreach (string campo in Controlador.ObterListaCampos())
            {
                cboCampo.Items.Add(campo);
            }

            if (cboCampo.Items.Count > 0)
            {
                cboCampo.SelectedIndex = 0;
            }
        }

        private void cboCampo_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboCriterio.Items.Clear();

            foreach (string criterio in Controlador.ObterListaCriterios(cboCampo.Text))
            {
                cboCriterio.Items.Add(criterio);
            }

            // The first criterion is preselected, so the controller is expected to return at least
            // one criterion for every field.
            cboCriterio.SelectedIndex = 0;
        }

        private void Consultar()
        {
            Retorno retorno = PreencherGrade();

            // Focus moves to the grid only when the search succeeded and found rows, so the user's
            // next Enter picks the highlighted row.
            if (!retorno.Status)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, retorno.Mensagem);
            }
            else if (gridCadastros.Rows.Count > 0)
            {
                gridCadastros.Focus();
            }
        }

        private void Selecionar()
        {
            // With an empty grid there is no current row: the properties keep their values and the
            // dialog stays open.
            if (gridCadastros.CurrentRow == null)
            {
                return;
            }

            DataGridViewRow linha = gridCadastros.CurrentRow;
            long codigo;

            CodigoSelecionadoS = Convert.ToString(linha.Cells[0].Value);
            // Example: a cell holding "42" gives "42" and 42, while "A12" gives "A12" and 0. A
            // null cell gives an empty string and 0.
            CodigoSelecionado = long.TryParse(CodigoSelecionadoS, out codigo) ? codigo : 0;
            // A grid with a single column yields an empty description rather than an index error.
            DescricaoSelecionado = linha.Cells.Count > 1 ? Convert.ToString(linha.Cells[1].Value) : "";

            // Ending by the result keeps the instance readable by the caller (Hide() leaves the
            // owner disabled under Mono).
            DialogResult = DialogResult.OK;
        }

        private void bConsultar_Click(object sender, EventArgs e)
        {
            Consultar();
        }

        private void txtCondicao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Consultar();
            }
        }

        private void gridCadastros_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The key is marked handled so the grid does not also act on Enter.
                e.Handled = true;
                Selecionar();
            }
        }

        private void gridCadastros_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click on the column header has RowIndex -1 and does not select anything.
            if (e.RowIndex >= 0)
            {
                Selecionar();
            }
        }

        /// <summary>
        /// Under Mono without a window manager no owner is activated again once the dialog is gone,
        /// and its keys (F8 closing a registration screen) would reach nothing: the owner takes the
        /// focus back.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The base runs first so the FormClosed handlers fire before focus moves. Nothing
            // happens when the dialog was shown without an owner.
            base.OnFormClosed(e);
            Owner?.Focus();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Called by the derived form's constructor before it sets the controller.
        /// </summary>
        protected void InitializeComponent()
        {
            this.lblCampo = new System.Windows.Forms.Label();
            this.cboCampo = new System.Windows.Forms.ComboBox();
            this.lblCriterio = new System.Windows.Forms.Label();
            this.cboCriterio = new System.Windows.Forms.ComboBox();
            this.lblCondicao = new System.Windows.Forms.Label();
            this.txtCondicao = new System.Windows.Forms.TextBox();
            this.bConsultar = new System.Windows.Forms.Button();
            this.gridCadastros = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridCadastros)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCampo
            // 
            this.lblCampo.AutoSize = true;
            this.lblCampo.Location = new System.Drawing.Point(20, 62);
            this.lblCampo.Name = "lblCampo";
            this.lblCampo.Text = "Campo";
            // 
            // cboCampo
            // 
            this.cboCampo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCampo.Location = new System.Drawing.Point(20, 80);
            this.cboCampo.Name = "cboCampo";
            this.cboCampo.Size = new System.Drawing.Size(180, 21);
            this.cboCampo.TabIndex = 0;
            this.cboCampo.SelectedIndexChanged += new System.EventHandler(this.cboCampo_SelectedIndexChanged);
            // 
            // lblCriterio
            // 
            this.lblCriterio.AutoSize = true;
            this.lblCriterio.Location = new System.Drawing.Point(210, 62);
            this.lblCriterio.Name = "lblCriterio";
            this.lblCriterio.Text = "Critério";
            // 
            // cboCriterio
            // 
            this.cboCriterio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCriterio.Location = new System.Drawing.Point(210, 80);
            this.cboCriterio.Name = "cboCriterio";
            this.cboCriterio.Size = new System.Drawing.Size(120, 21);
            this.cboCriterio.TabIndex = 1;
            // 
            // lblCondicao
            // 
            this.lblCondicao.AutoSize = true;
            this.lblCondicao.Location = new System.Drawing.Point(340, 62);
            this.lblCondicao.Name = "lblCondicao";
            this.lblCondicao.Text = "Condição";
            // 
            // txtCondicao
            // 
            this.txtCondicao.Location = new System.Drawing.Point(340, 80);
            this.txtCondicao.Name = "txtCondicao";
            this.txtCondicao.Size = new System.Drawing.Size(330, 20);
            this.txtCondicao.TabIndex = 2;
            this.txtCondicao.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCondicao_KeyDown);
            // 
            // bConsultar
            // 
            this.bConsultar.Location = new System.Drawing.Point(680, 78);
            this.bConsultar.Name = "bConsultar";
            this.bConsultar.Size = new System.Drawing.Size(100, 24);
            this.bConsultar.TabIndex = 3;
            this.bConsultar.Text = "Consultar";
            this.bConsultar.Click += new System.EventHandler(this.bConsultar_Click);
            // 
            // gridCadastros
            // 
            this.gridCadastros.AllowUserToAddRows = false;
            this.gridCadastros.AllowUserToDeleteRows = false;
            this.gridCadastros.Location = new System.Drawing.Point(20, 112);
            this.gridCadastros.MultiSelect = false;
            this.gridCadastros.Name = "gridCadastros";
            this.gridCadastros.ReadOnly = true;
            this.gridCadastros.RowHeadersVisible = false;
            this.gridCadastros.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridCadastros.Size = new System.Drawing.Size(760, 330);
            this.gridCadastros.TabIndex = 4;
            this.gridCadastros.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridCadastros_CellDoubleClick);
            this.gridCadastros.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridCadastros_KeyDown);
            // 
            // FormConsultaCadastros
            // 
            this.ClientSize = new System.Drawing.Size(800, 460);
            this.Controls.Add(this.lblCampo);
            this.Controls.Add(this.cboCampo);
            this.Controls.Add(this.lblCriterio);
            this.Controls.Add(this.cboCriterio);
            this.Controls.Add(this.lblCondicao);
            this.Controls.Add(this.txtCondicao);
            this.Controls.Add(this.bConsultar);
            this.Controls.Add(this.gridCadastros);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConsultaCadastros";
            this.Resizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Consulta";
            ((System.ComponentModel.ISupportInitialize)(this.gridCadastros)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
