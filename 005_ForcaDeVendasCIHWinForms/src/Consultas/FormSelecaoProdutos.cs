/*
 * Shows a product picker dialog. The user picks a field and a criterion in two combo boxes and
 * types a condition; ControladorSelecaoProduto runs the search and fills a grid with one row per
 * product. Each row keeps the Produto object in a hidden first column and a checkbox in the
 * second. Confirmar copies the checked products into Selecionados and hides the form rather than
 * closing it, so the caller can still read the list afterwards.
 */
using ForcaDeVendas.Controle.Consultas;
using ForcaDeVendas.DominioProblema;
using MetroFramework.Controls;
using GalraRex.DominioProblema.Consultas;
using GalraRex.DominioProblema.Logistica;
using JalteTia.Utilitarios;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ForcaDeVendas.CIH_WinForms.Consultas {
    public class FormSelecaoProdutos : MetroFramework.Forms.MetroForm {
        private Button bConsultar;
        private MetroLabel lblCondicao;
        private MetroLabel lblCriterio;
        private MetroComboBox cboCriterio;
        private MetroLabel lblCampo;
        private MetroComboBox cboCampo;
        private TextBox txtCondicao;
        private MetroGrid gridCadastros;
        private Button bConfirmar;
        private DataGridViewTextBoxColumn Objeto;
        private DataGridViewCheckBoxColumn X;
        private DataGridViewTextBoxColumn Codigo;
        private DataGridViewTextBoxColumn Descricao;
        private DataGridViewTextBoxColumn Grupo;
        private DataGridViewTextBoxColumn Marca;
        private DataGridViewTextBoxColumn PrecoVarejo;
        private DataGridViewTextBoxColumn PrecoAtacado;
        private CheckBox chkMarcarTodos;

        /// <summary>
        /// Confirmar appends to this list without clearing it first, so repeated confirmations add
        /// to the same entries.
        /// </summary>
        public List<Produto> Selecionados { get; set; }

        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because it creates the combos and wires their
        /// handlers. Setting cboCampo.SelectedIndex to 0 already fires
        /// CboCampo_SelectedIndexChanged, so the explicit criterion fill repeats the same list.
        /// </summary>
        public FormSelecaoProdutos() {
            InitializeComponent();
            PreencherComboCampos();
            PreencherComboCriterio();
            Selecionados = new List<Produto>();
        }

        private void CboCampo_SelectedIndexChanged(object sender, EventArgs e) {
            PreencherComboCriterio();
        }

        private void BConsultar_Click(object sender, EventArgs e) {
            Consultar();
        }

        private void TxtCondicao_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                Consultar();
            }
        }

        private void PreencherComboCampos() {
            cboCampo.Items.Clear();
            cboCampo.Items.Add("Código");
            cboCampo.Items.Add("Código de Barras");
            cboCampo.Items.Add("Descrição");
            cboCampo.Items.Add("Código Marca");
            cboCampo.Items.Add("Marca");
            cboCampo.Items.Add("Código Grupo");
            cboCampo.Items.Add("Grupo");
            cboCampo.SelectedIndex = 0;
        }

        /// <summary>
        /// Criterion choices depend on the chosen field. "Código Marca" and "Código Grupo" get
        /// comparison criteria (Igual, Maior, Menor); every other field gets text-match criteria.
        /// Index 0 selects the first entry, so picking "Marca" defaults to "Contem".
        /// </summary>
        private void PreencherComboCriterio() {
            cboCriterio.Items.Clear();
            if (cboCampo.Text == "Código Marca" || cboCampo.Text == "Código Grupo") {
                cboCriterio.Items.Add("Igual");
                cboCriterio.Items.Add("Maior");
                cboCriterio.Items.Add("Menor");
            } else {
                cboCriterio.Items.Add("Contem");
                cboCriterio.Items.Add("Igual");
                cboCriterio.Items.Add("Inicia");
                cboCriterio.Items.Add("Termina");
            }
            cboCriterio.SelectedIndex = 0;
        }

        /// <summary>
        /// Turns the displayed field name into the table-qualified column sent in the query. Any
        /// text not listed falls back to PD.codigo.
        /// </summary>
        private string ObterNomeCampo() {
            var texto = cboCampo.Text;
            switch (texto) {
                case "Código":
                    return "PD.codigo";
                case "Descrição":
                    return "PD.descricao";
                case "Código de Barras":
                    return "PD.codigo_barras";
                case "Código Marca":
                    return "PD.fk_marca";
                case "Código Grupo":
                    return "PD.codigo_grupo";
                case "Marca":
                    return "TM.descricao";
                case "Grupo":
                    return "gru.nome";
            }
            return "PD.codigo";
        }

        /// <summary>
        /// Any unmatched text, including "Contem" itself, maps to ECriterioConsulta.Contem.
        /// </summary>
        private ECriterioConsulta ObterCriterio() {
            var texto = cboCriterio.Text;
            switch (texto) {
                case "Igual":
                    return ECriterioConsulta.Igual;
                case "Maior":
                    return ECriterioConsulta.MaiorQue;
                case "Menor":
                    return ECriterioConsulta.MenorQue;
                case "Inicia":
                    return ECriterioConsulta.Inicia;
                case "Termina":
                    return ECriterioConsulta.Termina;
            }
            return ECriterioConsulta.Contem;
        }

        /// <summary>
        /// Cell indexes must follow the column order set in InitializeComponent: cell 0 is the
        /// hidden Objeto column, which carries the Produto for Confirmar, and cell 1 is the
        /// checkbox. Prices use the "0,0.00" format, so 1234.5 shows as "1,234.50", with separators
        /// taken from the current culture.
        /// </summary>
        private void PreencherGrade(List<Produto> produtos) {
            gridCadastros.Rows.Clear();
            foreach (var produto in produtos) {
                var dr = gridCadastros.Rows.Add();
                gridCadastros.Rows[dr].Cells[0].Value = produto;
                gridCadastros.Rows[dr].Cells[1].Value = false;
                gridCadastros.Rows[dr].Cells[2].Value = produto.Codigo;
                gridCadastros.Rows[dr].Cells[3].Value = produto.Nome;
                gridCadastros.Rows[dr].Cells[4].Value = produto.GrupoProduto;
                gridCadastros.Rows[dr].Cells[5].Value = produto.Marca;
                gridCadastros.Rows[dr].Cells[6].Value = $"{produto.PrecoVarejo:0,0.00}";
                gridCadastros.Rows[dr].Cells[7].Value = $"{produto.PrecoAtacado:0,0.00}";
            }
            gridCadastros.AllowUserToAddRows = false;
        }

        /// <summary>
        /// With an empty condition the combos are ignored: PD.codigo is compared with Diferente
        /// against the empty filter. Otherwise only the two code fields are sent as non-string, so
        /// their filter is compared as a number. On failure an error message is shown and the grid
        /// keeps its previous rows.
        /// </summary>
        private void Consultar() {
            var cons = new ConsultaCadastros();

            if (txtCondicao.Text == "") {
                cons.Campo.Campo = "PD.codigo";
                cons.Campo.TipoString = true;
                cons.Criterio = ECriterioConsulta.Diferente;
            } else {
                cons.Campo.Campo = ObterNomeCampo();
                cons.Campo.TipoString = (cboCampo.Text != "Código Marca" && cboCampo.Text != "Código Grupo");
                cons.Criterio = ObterCriterio();
            }
            cons.Filtro = txtCondicao.Text;

            var controlador = new ControladorSelecaoProduto();
            var resultado = controlador.ConsultarProdutos(cons);
            if (!resultado.Retorno.Status) {
                UtilitarioMensagens.MostrarMensagemErro(this, resultado.Retorno.Mensagem);
                return;
            }
            PreencherGrade(resultado.Registros);
        }

        private void BConfirmar_Click(object sender, EventArgs e) {
            Confirmar();
        }

        private void Confirmar() {
            foreach (DataGridViewRow dr in gridCadastros.Rows) {
                // The cast is safe only because PreencherGrade seeds every checkbox cell with
                // false rather than leaving it null.
                if ((bool)dr.Cells[1].Value) {
                    Selecionados.Add((Produto)dr.Cells[0].Value);
                }
            }
            // Hide keeps the form and Selecionados alive for the caller, whereas Close could
            // dispose the form.
            Hide();
        }

        private void ChkMarcarTodos_CheckedChanged(object sender, EventArgs e) {
            // Copies the header box state to every row, so unchecking it clears all selections.
            foreach (DataGridViewRow dgr in gridCadastros.Rows) {
                dgr.Cells[1].Value = chkMarcarTodos.Checked;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. The AddRange order below fixes the column positions that PreencherGrade
        /// and Confirmar address by index. chkMarcarTodos sits at the grid's top-left so that it
        /// overlays the checkbox column header.
        /// </summary>
        private void InitializeComponent() {
            var resources = new ComponentResourceManager(typeof(FormSelecaoProdutos));
            var estiloCabecalhoColunas = new DataGridViewCellStyle();
            var estiloCelulas = new DataGridViewCellStyle();
            var estiloCabecalhoLinhas = new DataGridViewCellStyle();
            bConsultar = new Button();
            lblCondicao = new MetroLabel();
            lblCriterio = new MetroLabel();
            cboCriterio = new MetroComboBox();
            lblCampo = new MetroLabel();
            cboCampo = new MetroComboBox();
            txtCondicao = new TextBox();
            gridCadastros = new MetroGrid();
            Objeto = new DataGridViewTextBoxColumn();
            X = new DataGridViewCheckBoxColumn();
            Codigo = new DataGridViewTextBoxColumn();
            Descricao = new DataGridViewTextBoxColumn();
            Grupo = new DataGridViewTextBoxColumn();
            Marca = new DataGridViewTextBoxColumn();
            PrecoVarejo = new DataGridViewTextBoxColumn();
            PrecoAtacado = new DataGridViewTextBoxColumn();
            bConfirmar = new Button();
            chkMarcarTodos = new CheckBox();
            ((ISupportInitialize)gridCadastros).BeginInit();
            SuspendLayout();
            // bConsultar
            bConsultar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bConsultar.BackColor = Color.FromArgb(0, 174, 219);
            bConsultar.FlatAppearance.BorderColor = Color.FromArgb(0, 174, 219);
            bConsultar.FlatStyle = FlatStyle.Flat;
            bConsultar.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bConsultar.ForeColor = Color.White;
            bConsultar.Image = (Image)resources.GetObject("bConsultar.Image");
            bConsultar.Location = new Point(761, 82);
            bConsultar.Margin = new Padding(0, 3, 3, 3);
            bConsultar.Name = "bConsultar";
            bConsultar.Size = new Size(27, 27);
            bConsultar.TabIndex = 89;
            bConsultar.UseVisualStyleBackColor = false;
            bConsultar.Click += new EventHandler(BConsultar_Click);
            // lblCondicao
            lblCondicao.AutoSize = true;
            lblCondicao.Location = new Point(294, 60);
            lblCondicao.Name = "lblCondicao";
            lblCondicao.Size = new Size(65, 19);
            lblCondicao.TabIndex = 88;
            lblCondicao.Text = "Condição";
            // lblCriterio
            lblCriterio.AutoSize = true;
            lblCriterio.Location = new Point(170, 60);
            lblCriterio.Name = "lblCriterio";
            lblCriterio.Size = new Size(53, 19);
            lblCriterio.TabIndex = 87;
            lblCriterio.Text = "Critério";
            // cboCriterio
            cboCriterio.FlatStyle = FlatStyle.Flat;
            cboCriterio.FormattingEnabled = true;
            cboCriterio.ItemHeight = 23;
            cboCriterio.Location = new Point(170, 82);
            cboCriterio.Name = "cboCriterio";
            cboCriterio.Size = new Size(118, 29);
            cboCriterio.TabIndex = 84;
            cboCriterio.UseSelectable = true;
            // lblCampo
            lblCampo.AutoSize = true;
            lblCampo.Location = new Point(7, 60);
            lblCampo.Name = "lblCampo";
            lblCampo.Size = new Size(53, 19);
            lblCampo.TabIndex = 86;
            lblCampo.Text = "Campo";
            // cboCampo
            cboCampo.FlatStyle = FlatStyle.Flat;
            cboCampo.FormattingEnabled = true;
            cboCampo.ItemHeight = 23;
            cboCampo.Location = new Point(7, 82);
            cboCampo.Name = "cboCampo";
            cboCampo.Size = new Size(156, 29);
            cboCampo.TabIndex = 83;
            cboCampo.UseSelectable = true;
            cboCampo.SelectedIndexChanged += new EventHandler(CboCampo_SelectedIndexChanged);
            // txtCondicao
            txtCondicao.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtCondicao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtCondicao.CharacterCasing = CharacterCasing.Upper;
            txtCondicao.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtCondicao.Location = new Point(294, 82);
            txtCondicao.Margin = new Padding(3, 3, 0, 3);
            txtCondicao.Name = "txtCondicao";
            txtCondicao.Size = new Size(467, 27);
            txtCondicao.TabIndex = 85;
            txtCondicao.KeyDown += new KeyEventHandler(TxtCondicao_KeyDown);
            // gridCadastros
            gridCadastros.AllowUserToAddRows = false;
            gridCadastros.AllowUserToDeleteRows = false;
            gridCadastros.AllowUserToResizeRows = false;
            gridCadastros.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridCadastros.BackgroundColor = Color.FromArgb(255, 255, 255);
            gridCadastros.BorderStyle = System.Windows.Forms.BorderStyle.None;
            gridCadastros.CellBorderStyle = DataGridViewCellBorderStyle.None;
            gridCadastros.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            estiloCabecalhoColunas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCabecalhoColunas.BackColor = Color.FromArgb(0, 174, 219);
            estiloCabecalhoColunas.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            estiloCabecalhoColunas.ForeColor = Color.FromArgb(255, 255, 255);
            estiloCabecalhoColunas.SelectionBackColor = Color.FromArgb(0, 198, 247);
            estiloCabecalhoColunas.SelectionForeColor = Color.FromArgb(17, 17, 17);
            estiloCabecalhoColunas.WrapMode = DataGridViewTriState.True;
            gridCadastros.ColumnHeadersDefaultCellStyle = estiloCabecalhoColunas;
            gridCadastros.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridCadastros.Columns.AddRange(new DataGridViewColumn[] {
                Objeto,
                X,
                Codigo,
                Descricao,
                Grupo,
                Marca,
                PrecoVarejo,
                PrecoAtacado});
            estiloCelulas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCelulas.BackColor = Color.FromArgb(255, 255, 255);
            estiloCelulas.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            estiloCelulas.ForeColor = Color.FromArgb(136, 136, 136);
            estiloCelulas.SelectionBackColor = Color.FromArgb(0, 198, 247);
            estiloCelulas.SelectionForeColor = Color.FromArgb(17, 17, 17);
            estiloCelulas.WrapMode = DataGridViewTriState.False;
            gridCadastros.DefaultCellStyle = estiloCelulas;
            gridCadastros.EnableHeadersVisualStyles = false;
            gridCadastros.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            gridCadastros.GridColor = Color.FromArgb(255, 255, 255);
            gridCadastros.Location = new Point(7, 115);
            gridCadastros.Name = "gridCadastros";
            gridCadastros.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            estiloCabecalhoLinhas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCabecalhoLinhas.BackColor = Color.FromArgb(0, 174, 219);
            estiloCabecalhoLinhas.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            estiloCabecalhoLinhas.ForeColor = Color.FromArgb(255, 255, 255);
            estiloCabecalhoLinhas.SelectionBackColor = Color.FromArgb(0, 198, 247);
            estiloCabecalhoLinhas.SelectionForeColor = Color.FromArgb(17, 17, 17);
            estiloCabecalhoLinhas.WrapMode = DataGridViewTriState.True;
            gridCadastros.RowHeadersDefaultCellStyle = estiloCabecalhoLinhas;
            gridCadastros.RowHeadersVisible = false;
            gridCadastros.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            gridCadastros.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridCadastros.Size = new Size(869, 398);
            gridCadastros.TabIndex = 90;
            // Objeto
            Objeto.HeaderText = "Objeto";
            Objeto.Name = "Objeto";
            Objeto.Visible = false;
            // X
            X.FillWeight = 10F;
            X.HeaderText = "X";
            X.Name = "X";
            X.Width = 20;
            // Codigo
            Codigo.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Codigo.FillWeight = 10F;
            Codigo.HeaderText = "Código";
            Codigo.Name = "Codigo";
            // Descricao
            Descricao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Descricao.FillWeight = 30F;
            Descricao.HeaderText = "Descrição";
            Descricao.Name = "Descricao";
            // Grupo
            Grupo.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Grupo.FillWeight = 20F;
            Grupo.HeaderText = "Grupo";
            Grupo.Name = "Grupo";
            // Marca
            Marca.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Marca.FillWeight = 20F;
            Marca.HeaderText = "Marca";
            Marca.Name = "Marca";
            // PrecoVarejo
            PrecoVarejo.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            PrecoVarejo.FillWeight = 15F;
            PrecoVarejo.HeaderText = "Preço Varejo";
            PrecoVarejo.Name = "PrecoVarejo";
            // PrecoAtacado
            PrecoAtacado.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            PrecoAtacado.FillWeight = 15F;
            PrecoAtacado.HeaderText = "Preço Atacado";
            PrecoAtacado.Name = "PrecoAtacado";
            // bConfirmar
            bConfirmar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bConfirmar.BackColor = Color.FromArgb(0, 174, 219);
            bConfirmar.FlatAppearance.BorderColor = Color.FromArgb(0, 174, 219);
            bConfirmar.FlatStyle = FlatStyle.Flat;
            bConfirmar.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bConfirmar.ForeColor = Color.White;
            bConfirmar.Location = new Point(794, 82);
            bConfirmar.Name = "bConfirmar";
            bConfirmar.Size = new Size(82, 27);
            bConfirmar.TabIndex = 91;
            bConfirmar.Text = "Confirmar";
            bConfirmar.UseVisualStyleBackColor = false;
            bConfirmar.Click += new EventHandler(BConfirmar_Click);
            // chkMarcarTodos
            chkMarcarTodos.AutoSize = true;
            chkMarcarTodos.BackColor = Color.FromArgb(0, 174, 219);
            chkMarcarTodos.Location = new Point(10, 116);
            chkMarcarTodos.Name = "chkMarcarTodos";
            chkMarcarTodos.Size = new Size(15, 14);
            chkMarcarTodos.TabIndex = 92;
            chkMarcarTodos.UseVisualStyleBackColor = false;
            chkMarcarTodos.CheckedChanged += new EventHandler(ChkMarcarTodos_CheckedChanged);
            // FormSelecaoProdutos
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(884, 519);
            Controls.Add(chkMarcarTodos);
            Controls.Add(bConfirmar);
            Controls.Add(bConsultar);
            Controls.Add(lblCondicao);
            Controls.Add(lblCriterio);
            Controls.Add(cboCriterio);
            Controls.Add(lblCampo);
            Controls.Add(cboCampo);
            Controls.Add(txtCondicao);
            Controls.Add(gridCadastros);
            Name = "FormSelecaoProdutos";
            Text = "Seleção de Produtos";
            ((ISupportInitialize)gridCadastros).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
