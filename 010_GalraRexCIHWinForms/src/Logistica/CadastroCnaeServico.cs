/*
 * Work area of the CNAE service record: two labelled text fields and a read-only grid of stored
 * codes. The controller in the base class fills the grid through ListaCnaeServico and reads the
 * row picked with ItemSelecionado. A double click on a data row asks that controller to show the
 * record on screen.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalraRex.Controle.Interfaces.Controladores.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using JalteTia.Apresentacao.Win;
using JalteTia.Apresentacao.Win.Controles;

namespace GalraRex.CIH_WinForms.Logistica
{
    /// <summary>
    /// Work area of TelaCadastroCnaeServico: the code and description fields the controller reads
    /// by name (txtCodigoCnae, txtDescricao) and the list of stored codes; a double click on a row
    /// loads it into the fields.
    /// </summary>
    public class CadastroCnaeServico : SbControleOperacoesBasicas
    {
        private SbLabel lblCodigoCnae;
        private SbLabel lblDescricao;
        private SbTextEdit txtCodigoCnae;
        private SbTextEdit txtDescricao;
        private DataGridView grdCnaes;
        /// <summary>
        /// The list exactly as the caller gave it, returned unchanged by the getter.
        /// </summary>
        private IList<ICnaeServico> _lista;

        public CadastroCnaeServico()
        {
            InitializeComponent();
        }

        public IList<ICnaeServico> ListaCnaeServico
        {
            get { return _lista; }
            set
            {
                _lista = value;
                // The grid binds to a copy, so later changes to the caller's list do not appear
                // until the property is set again. Null clears the grid.
                grdCnaes.DataSource = value == null ? null : new List<ICnaeServico>(value);
            }
        }

        public ICnaeServico ItemSelecionado
        {
            // Null when there is no current row, or when the row's bound item is not an
            // ICnaeServico.
            get { return grdCnaes.CurrentRow == null ? null : grdCnaes.CurrentRow.DataBoundItem as ICnaeServico; }
        }

        private void grdCnaes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double clicks on the header row (RowIndex -1) are ignored, and so are clicks when
            // the base controller is not a CNAE service controller.
            IControladorCadastroCnaeServico controlador = Controlador as IControladorCadastroCnaeServico;
            if (e.RowIndex >= 0 && controlador != null)
                controlador.ApresenteDominioNaTela();
        }

        private void InitializeComponent()
        {
            lblCodigoCnae = new SbLabel();
            lblDescricao = new SbLabel();
            txtCodigoCnae = new SbTextEdit();
            txtDescricao = new SbTextEdit();
            grdCnaes = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)grdCnaes).BeginInit();
            SuspendLayout();
            lblCodigoCnae.Location = new Point(8, 10);
            lblCodigoCnae.Size = new Size(100, 20);
            lblCodigoCnae.Text = "Código CNAE";
            txtCodigoCnae.Location = new Point(110, 8);
            txtCodigoCnae.Name = "txtCodigoCnae";
            txtCodigoCnae.Size = new Size(150, 20);
            lblDescricao.Location = new Point(8, 36);
            lblDescricao.Size = new Size(100, 20);
            lblDescricao.Text = "Descrição";
            txtDescricao.Location = new Point(110, 34);
            txtDescricao.Name = "txtDescricao";
            txtDescricao.Size = new Size(450, 20);
            grdCnaes.AllowUserToAddRows = false;
            grdCnaes.AllowUserToDeleteRows = false;
            grdCnaes.ReadOnly = true;
            grdCnaes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdCnaes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grdCnaes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grdCnaes.Location = new Point(8, 62);
            grdCnaes.Name = "grdCnaes";
            grdCnaes.Size = new Size(558, 280);
            grdCnaes.CellDoubleClick += grdCnaes_CellDoubleClick;
            Controls.Add(lblCodigoCnae);
            Controls.Add(txtCodigoCnae);
            Controls.Add(lblDescricao);
            Controls.Add(txtDescricao);
            Controls.Add(grdCnaes);
            Name = "CadastroCnaeServico";
            Size = new Size(574, 349);
            ((System.ComponentModel.ISupportInitialize)grdCnaes).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
