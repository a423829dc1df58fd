/*
 * A WinForms user control that shows brands (IMarca) in a DevExpress grid, bound through a
 * BindingSource, and hands user actions to a controller cast to
 * IControladorSincronizadorMarcasEcommerce. The controller supplies the list through AtualizaGrid,
 * reads it back through ObtenhaMarcas, and learns the selected row through the CurrentChanged
 * handler. The add and remove buttons only delegate to the controller. The "..." button puts a
 * chosen file name into the logo text box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GalraRex.Controle.Interfaces.Controladores.Ecommerce;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;

namespace GalraRex.CIH_WinForms.Ecommerce
{
    public class SincronizadorMarcasEcommerce : JalteTia.Apresentacao.Win.SbControleOperacoesBasicas
    {
        #region Fields
        
        private DevExpress.XtraGrid.Columns.GridColumn colCodigo;
        private DevExpress.XtraGrid.Columns.GridColumn colLogomarca;
        private DevExpress.XtraGrid.Columns.GridColumn colNome;
        private IContainer components;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private BindingSource iMarcaBindingSource;
        private OpenFileDialog openFileDialog1;
        private JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox sbGroupBox1;
        private JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox sbGroupBox2;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel1;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel2;
        private JalteTia.Apresentacao.Win.Controles.SbPesquisador sbPesquisador1;
        private JalteTia.Apresentacao.Win.Controles.SbSimpleButton sbSimpleButton1;
        private JalteTia.Apresentacao.Win.Controles.SbSimpleButton sbSimpleButton2;
        private JalteTia.Apresentacao.Win.Controles.SbSimpleButton sbSimpleButton3;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit txtNomeImagemLogomarca;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit txtNomeMarca;

        #endregion

        #region Constructors

        public SincronizadorMarcasEcommerce()
        {
            this.InitializeComponent();
        }

        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SincronizadorMarcasEcommerce));
            this.sbGroupBox1 = new JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox();
            this.sbSimpleButton3 = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            this.sbSimpleButton2 = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            this.sbSimpleButton1 = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            this.txtNomeImagemLogomarca = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.sbLabel2 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbLabel1 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbPesquisador1 = new JalteTia.Apresentacao.Win.Controles.SbPesquisador();
            this.txtNomeMarca = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.sbGroupBox2 = new JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.iMarcaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCodigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLogomarca = new DevExpress.XtraGrid.Columns.GridColumn();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.sbGroupBox1.SuspendLayout();
            this.sbGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iMarcaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // sbGroupBox1
            // 
            this.sbGroupBox1.Bloqueavel = false;
            this.sbGroupBox1.Controls.Add(this.sbSimpleButton3);
            this.sbGroupBox1.Controls.Add(this.sbSimpleButton2);
            this.sbGroupBox1.Controls.Add(this.sbSimpleButton1);
            this.sbGroupBox1.Controls.Add(this.txtNomeImagemLogomarca);
            this.sbGroupBox1.Controls.Add(this.sbLabel2);
            this.sbGroupBox1.Controls.Add(this.sbLabel1);
            this.sbGroupBox1.Controls.Add(this.sbPesquisador1);
            this.sbGroupBox1.Controls.Add(this.txtNomeMarca);
            this.sbGroupBox1.Habilitavel = true;
            this.sbGroupBox1.ID = null;
            this.sbGroupBox1.Indice = "50";
            this.sbGroupBox1.Location = new System.Drawing.Point(3, 3);
            this.sbGroupBox1.Marcado = false;
            this.sbGroupBox1.Name = "sbGroupBox1";
            this.sbGroupBox1.Nome = "sbGroupBox1";
            this.sbGroupBox1.Sabre.IndiceGlobalizacao = "50";
            this.sbGroupBox1.Size = new System.Drawing.Size(460, 170);
            this.sbGroupBox1.TabIndex = 0;
            this.sbGroupBox1.TabStop = false;
            this.sbGroupBox1.Text = "Marcas no E-Commerce";
            this.sbGroupBox1.Valor = "Marcas no E-Commerce";
            this.sbGroupBox1.ValorInteiro = 0;
            this.sbGroupBox1.ValorObjeto = "Marcas no E-Commerce";
            // 
            // sbSimpleButton3
            // 
            this.sbSimpleButton3.ID = "58857077";
            this.sbSimpleButton3.Image = global::GalraRex.CIH_WinForms.Properties.Resources.editdelete;
            this.sbSimpleButton3.Limpavel = false;
            this.sbSimpleButton3.Location = new System.Drawing.Point(241, 124);
            this.sbSimpleButton3.Marcado = false;
            this.sbSimpleButton3.Name = "sbSimpleButton3";
            this.sbSimpleButton3.Nome = "sbSimpleButton3";
            this.sbSimpleButton3.Sabre.IndiceGlobalizacao = null;
            this.sbSimpleButton3.Size = new System.Drawing.Size(33, 35);
            this.sbSimpleButton3.TabIndex = 8;
            this.sbSimpleButton3.UseVisualStyleBackColor = true;
            this.sbSimpleButton3.Valor = "";
            this.sbSimpleButton3.ValorInteiro = 0;
            this.sbSimpleButton3.ValorObjeto = "";
            this.sbSimpleButton3.Click += new System.EventHandler(this.sbSimpleButton3_Click);
            // 
            // sbSimpleButton2
            // 
            this.sbSimpleButton2.ID = "51653255";
            this.sbSimpleButton2.Image = global::GalraRex.CIH_WinForms.Properties.Resources.edit_add;
            this.sbSimpleButton2.Limpavel = false;
            this.sbSimpleButton2.Location = new System.Drawing.Point(145, 124);
            this.sbSimpleButton2.Marcado = false;
            this.sbSimpleButton2.Name = "sbSimpleButton2";
            this.sbSimpleButton2.Nome = "sbSimpleButton2";
            this.sbSimpleButton2.Sabre.IndiceGlobalizacao = null;
            this.sbSimpleButton2.Size = new System.Drawing.Size(33, 35);
            this.sbSimpleButton2.TabIndex = 7;
            this.sbSimpleButton2.UseVisualStyleBackColor = true;
            this.sbSimpleButton2.Valor = "";
            this.sbSimpleButton2.ValorInteiro = 0;
            this.sbSimpleButton2.ValorObjeto = "";
            this.sbSimpleButton2.Click += new System.EventHandler(this.sbSimpleButton2_Click);
            // 
            // sbSimpleButton1
            // 
            this.sbSimpleButton1.ID = "4912724";
            this.sbSimpleButton1.Limpavel = false;
            this.sbSimpleButton1.Location = new System.Drawing.Point(393, 86);
            this.sbSimpleButton1.Marcado = false;
            this.sbSimpleButton1.Name = "sbSimpleButton1";
            this.sbSimpleButton1.Nome = "sbSimpleButton1";
            this.sbSimpleButton1.Sabre.IndiceGlobalizacao = null;
            this.sbSimpleButton1.Size = new System.Drawing.Size(29, 21);
            this.sbSimpleButton1.TabIndex = 5;
            this.sbSimpleButton1.Text = "...";
            this.sbSimpleButton1.UseVisualStyleBackColor = true;
            this.sbSimpleButton1.Valor = "...";
            this.sbSimpleButton1.ValorInteiro = 0;
            this.sbSimpleButton1.ValorObjeto = "...";
            this.sbSimpleButton1.Click += new System.EventHandler(this.sbSimpleButton1_Click);
            // 
            // txtNomeImagemLogomarca
            // 
            this.txtNomeImagemLogomarca.Conteudo = null;
            this.txtNomeImagemLogomarca.ID = null;
            this.txtNomeImagemLogomarca.Location = new System.Drawing.Point(20, 87);
            this.txtNomeImagemLogomarca.Marcado = false;
            this.txtNomeImagemLogomarca.Name = "txtNomeImagemLogomarca";
            this.txtNomeImagemLogomarca.Nome = "txtNomeImagemLogomarca";
            this.txtNomeImagemLogomarca.Size = new System.Drawing.Size(366, 20);
            this.txtNomeImagemLogomarca.TabIndex = 4;
            this.txtNomeImagemLogomarca.Valor = "";
            this.txtNomeImagemLogomarca.ValorInteiro = 0;
            this.txtNomeImagemLogomarca.ValorObjeto = null;
            // 
            // sbLabel2
            // 
            this.sbLabel2.AutoSize = true;
            this.sbLabel2.ID = null;
            this.sbLabel2.Indice = "53";
            this.sbLabel2.Limpavel = false;
            this.sbLabel2.Location = new System.Drawing.Point(20, 71);
            this.sbLabel2.Marcado = false;
            this.sbLabel2.Name = "sbLabel2";
            this.sbLabel2.Nome = "sbLabel2";
            this.sbLabel2.Sabre.IndiceGlobalizacao = "53";
            this.sbLabel2.Size = new System.Drawing.Size(48, 13);
            this.sbLabel2.TabIndex = 3;
            this.sbLabel2.Text = "Logotipo";
            this.sbLabel2.Valor = "Logotipo";
            this.sbLabel2.ValorInteiro = 0;
            this.sbLabel2.ValorObjeto = "Logotipo";
            // 
            // sbLabel1
            // 
            this.sbLabel1.AutoSize = true;
            this.sbLabel1.ID = null;
            this.sbLabel1.Indice = "52";
            this.sbLabel1.Limpavel = false;
            this.sbLabel1.Location = new System.Drawing.Point(20, 25);
            this.sbLabel1.Marcado = false;
            this.sbLabel1.Name = "sbLabel1";
            this.sbLabel1.Nome = "sbLabel1";
            this.sbLabel1.Sabre.IndiceGlobalizacao = "52";
            this.sbLabel1.Size = new System.Drawing.Size(61, 13);
            this.sbLabel1.TabIndex = 2;
            this.sbLabel1.Text = "Fornecedor";
            this.sbLabel1.Valor = "Fornecedor";
            this.sbLabel1.ValorInteiro = 0;
            this.sbLabel1.ValorObjeto = "Fornecedor";
            // 
            // sbPesquisador1
            // 
            this.sbPesquisador1.AcaoInicial = "Interfaces.Acoes.IActPesquisaFornecedor";
            this.sbPesquisador1.AutoSize = true;
            this.sbPesquisador1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.sbPesquisador1.Cabecalho = "Consulta de Marca";
            this.sbPesquisador1.ComponenteLigacao = null;
            this.sbPesquisador1.Controlador = null;
            this.sbPesquisador1.FlatAppearance.BorderSize = 0;
            this.sbPesquisador1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sbPesquisador1.ID = "4349603731418412020";
            this.sbPesquisador1.Image = ((System.Drawing.Image)(resources.GetObject("sbPesquisador1.Image")));
            this.sbPesquisador1.Limpavel = false;
            this.sbPesquisador1.Location = new System.Drawing.Point(392, 38);
            this.sbPesquisador1.Marcado = false;
            this.sbPesquisador1.MetodoRetornoControlador = "SetDadosMarca";
            this.sbPesquisador1.Name = "sbPesquisador1";
            this.sbPesquisador1.Nome = "btnPesquisaResponsavel";
            this.sbPesquisador1.Owner = null;
            this.sbPesquisador1.ProjetoAcaoInicial = "GalraRex.PrototipoCriador";
            this.sbPesquisador1.Size = new System.Drawing.Size(30, 30);
            this.sbPesquisador1.TabIndex = 1;
            this.sbPesquisador1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.sbPesquisador1.UseVisualStyleBackColor = true;
            this.sbPesquisador1.ValorInteiro = 0;
            this.sbPesquisador1.ValorObjeto = "";
            this.sbPesquisador1.Click += new System.EventHandler(this.sbPesquisador1_Click);
            // 
            // txtNomeMarca
            // 
            this.txtNomeMarca.Conteudo = null;
            this.txtNomeMarca.Enabled = false;
            this.txtNomeMarca.Habilitavel = false;
            this.txtNomeMarca.ID = null;
            this.txtNomeMarca.Location = new System.Drawing.Point(20, 44);
            this.txtNomeMarca.Marcado = false;
            this.txtNomeMarca.Name = "txtNomeMarca";
            this.txtNomeMarca.Nome = "txtNomeMarca";
            this.txtNomeMarca.Size = new System.Drawing.Size(366, 20);
            this.txtNomeMarca.TabIndex = 0;
            this.txtNomeMarca.Valor = "";
            this.txtNomeMarca.ValorInteiro = 0;
            this.txtNomeMarca.ValorObjeto = null;
            // 
            // sbGroupBox2
            // 
            this.sbGroupBox2.Bloqueavel = false;
            this.sbGroupBox2.Controls.Add(this.gridControl1);
            this.sbGroupBox2.Habilitavel = true;
            this.sbGroupBox2.ID = null;
            this.sbGroupBox2.Indice = "51";
            this.sbGroupBox2.Location = new System.Drawing.Point(3, 179);
            this.sbGroupBox2.Marcado = true;
            this.sbGroupBox2.Name = "sbGroupBox2";
            this.sbGroupBox2.Nome = "sbGroupBox2";
            this.sbGroupBox2.Sabre.IndiceGlobalizacao = "51";
            this.sbGroupBox2.Size = new System.Drawing.Size(460, 164);
            this.sbGroupBox2.TabIndex = 1;
            this.sbGroupBox2.TabStop = false;
            this.sbGroupBox2.Text = "Lista de marcas no E-Commerce";
            this.sbGroupBox2.Valor = "Lista de marcas no E-Commerce";
            this.sbGroupBox2.ValorInteiro = 0;
            this.sbGroupBox2.ValorObjeto = "Lista de marcas no E-Commerce";
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.iMarcaBindingSource;
            this.gridControl1.Location = new System.Drawing.Point(4, 20);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(450, 137);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // iMarcaBindingSource
            // 
            this.iMarcaBindingSource.DataSource = typeof(GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.IMarca);
            this.iMarcaBindingSource.CurrentChanged += new System.EventHandler(this.iMarcaBindingSource_CurrentChanged);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCodigo,
            this.colNome,
            this.colLogomarca});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colCodigo
            // 
            this.colCodigo.Caption = "Codigo";
            this.colCodigo.FieldName = "Codigo";
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.Visible = true;
            this.colCodigo.VisibleIndex = 0;
            // 
            // colNome
            // 
            this.colNome.Caption = "Nome";
            this.colNome.FieldName = "Nome";
            this.colNome.Name = "colNome";
            this.colNome.Visible = true;
            this.colNome.VisibleIndex = 1;
            // 
            // colLogomarca
            // 
            this.colLogomarca.Caption = "Logomarca";
            this.colLogomarca.FieldName = "Logomarca";
            this.colLogomarca.Name = "colLogomarca";
            this.colLogomarca.Visible = true;
            this.colLogomarca.VisibleIndex = 2;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // SincronizadorMarcasEcommerce
            // 
            this.Controls.Add(this.sbGroupBox2);
            this.Controls.Add(this.sbGroupBox1);
            this.Name = "SincronizadorMarcasEcommerce";
            this.Size = new System.Drawing.Size(466, 348);
            this.sbGroupBox1.ResumeLayout(false);
            this.sbGroupBox1.PerformLayout();
            this.sbGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iMarcaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        private void sbSimpleButton1_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves the logo text box unchanged.
            if (this.openFileDialog1.ShowDialog(this) != DialogResult.OK)
                return;
            // SafeFileName holds only the file name and extension, without the folder path.
            this.txtNomeImagemLogomarca.Text = this.openFileDialog1.SafeFileName;
        }

        /// <summary>
        /// Adding a brand is left entirely to the controller; nothing here touches the grid
        /// directly.
        /// </summary>
        private void sbSimpleButton2_Click(object sender, EventArgs e)
        {
            (this.Controlador as IControladorSincronizadorMarcasEcommerce).AdicioneMarcaGrid();
        }

        private void sbSimpleButton3_Click(object sender, EventArgs e)
        {
            (this.Controlador as IControladorSincronizadorMarcasEcommerce).RemoveMarcaGrid();
        }

        public IList<IMarca> ObtenhaMarcas()
        {
            // At setup the data source is the IMarca type, not a list, so this cast yields null
            // until AtualizaGrid has assigned an IList<IMarca>.
            return this.iMarcaBindingSource.DataSource as IList<IMarca>;
        }

        public void AtualizaGrid(IList<IMarca> marcasSincronizadas)
        {
            // The search button is re-bound to this control and its controller on each refresh, so
            // its result can reach the controller method named in MetodoRetornoControlador.
            this.sbPesquisador1.Owner = this;

            this.sbPesquisador1.Controlador = this.Controlador;

            // Replacing the data source may change the current item, which raises CurrentChanged
            // and updates the controller's Marca.
            this.iMarcaBindingSource.DataSource = marcasSincronizadas;
        }

        /// <summary>
        /// Keeps the controller's Marca in step with the selected row; Current is null when the
        /// list is empty.
        /// </summary>
        private void iMarcaBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            (this.Controlador as IControladorSincronizadorMarcasEcommerce).Marca = this.iMarcaBindingSource.Current as IMarca;
        }

        private void sbPesquisador1_Click(object sender, EventArgs e)
        {

        }
    }
}
