/*
 * A WinForms control with two tabs for product categories. The first tab edits a category's code,
 * description, active flag and parent, chosen from a category tree. The second tab links products
 * to the category selected in a second tree, using a checkable product list filtered by two text
 * boxes. Handlers pass the real work to the controller when it implements
 * IControladorCadastroCategoriaProduto, which fills the trees and list through the Obtenha
 * getters. The shared tratarEventeCheck flag keeps programmatic check changes from being reported
 * as user edits.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRex.Controle.Interfaces.Controladores.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using JalteTia.Apresentacao.Win;
using JalteTia.Apresentacao.Win.Controles;
using JalteTia.Apresentacao.Win.Controles.Agrupadores;
using JalteTia.Enumeradores.Apresentacao;

#endregion

namespace GalraRex.CIH_WinForms.Logistica
{
    public class CadastroGrupoProduto : SbControleOperacoesBasicas
    {
        private SbSimpleButton btnAssociar;
        private SbSimpleButton btnDefinePai;
        private SbSimpleButton btnSelecionar;
        private SbCheckBox ckbAtivo;
        private SbCheckBox ckbSomenteCategoria;
        private SbCheckBox ckbTodos;
        private IContainer components;
        private SbGroupBox gpbGrupos;
        private ImageList imageList1;
        private SbCheckBoxList lbxProdutos;
        public SbLayoutPainelTabela lplGrupoProdutos;
        private SbLabel sbLabel1;
        private SbLabel sbLabel2;
        private SbLabel sbLabel3;
        private SbLabel sbLabel4;
        private SbLabel sbLabel5;
        private SbLabel sbLabel6;
        private SbLayoutPainelTabela sbLayoutPainelTabela1;
        private SbTextEdit sbTextEdit1;
        private SbTextEdit sbTextEdit2;
        private SbTabledPanel stpGruposProdutos;
        private ToolTip toolTip1;
        public TabPage tpGruposProdutos;
        public TabPage tpProdutosPorGrupo;
        private SbTreeView treeView1;
        private SbTreeView treeView2;
        private SbTextEdit txtCodigo;
        private SbTextEdit txtDescricao;
        private SbTextEdit txtGrupoPai;

        /// <summary>
        /// While false, IncluirRemoverLista ignores ItemCheck events, so checks cleared or restored
        /// during a refresh do not reach the controller as inclusions or removals.
        /// </summary>
        private bool tratarEventeCheck = true;

        public CadastroGrupoProduto()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set by btnSelecionar_Click just before ApresentarItemSelecionado runs, so the controller
        /// can read the chosen first-tab node; it is null when no node is selected.
        /// </summary>
        public SbTreeNode NoSelecionado { get; set; }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GalraRex.CIH_WinForms.Logistica.CadastroGrupoProduto));
            this.stpGruposProdutos = new JalteTia.Apresentacao.Win.Controles.Agrupadores.SbTabledPanel(this.components);
            this.tpGruposProdutos = new System.Windows.Forms.TabPage();
            this.lplGrupoProdutos = new JalteTia.Apresentacao.Win.Controles.Agrupadores.SbLayoutPainelTabela();
            this.sbLabel1 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbLabel2 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbLabel3 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbLabel4 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.txtCodigo = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.txtDescricao = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.ckbAtivo = new JalteTia.Apresentacao.Win.Controles.SbCheckBox();
            this.txtGrupoPai = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.gpbGrupos = new JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox();
            this.treeView1 = new JalteTia.Apresentacao.Win.Controles.SbTreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnDefinePai = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            this.btnSelecionar = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            this.tpProdutosPorGrupo = new System.Windows.Forms.TabPage();
            this.sbLayoutPainelTabela1 = new JalteTia.Apresentacao.Win.Controles.Agrupadores.SbLayoutPainelTabela();
            this.sbLabel5 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.treeView2 = new JalteTia.Apresentacao.Win.Controles.SbTreeView();
            this.lbxProdutos = new JalteTia.Apresentacao.Win.Controles.SbCheckBoxList();
            this.ckbTodos = new JalteTia.Apresentacao.Win.Controles.SbCheckBox();
            this.btnAssociar = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            this.sbLabel6 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbTextEdit1 = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.sbTextEdit2 = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.ckbSomenteCategoria = new JalteTia.Apresentacao.Win.Controles.SbCheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.stpGruposProdutos.SuspendLayout();
            this.tpGruposProdutos.SuspendLayout();
            this.lplGrupoProdutos.SuspendLayout();
            this.gpbGrupos.SuspendLayout();
            this.tpProdutosPorGrupo.SuspendLayout();
            this.sbLayoutPainelTabela1.SuspendLayout();
            this.SuspendLayout();
            // 
            // stpGruposProdutos
            // 
            this.stpGruposProdutos.Bloqueavel = false;
            this.stpGruposProdutos.Controls.Add(this.tpGruposProdutos);
            this.stpGruposProdutos.Controls.Add(this.tpProdutosPorGrupo);
            this.stpGruposProdutos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stpGruposProdutos.Habilitavel = true;
            this.stpGruposProdutos.ID = null;
            this.stpGruposProdutos.Location = new System.Drawing.Point(0, 0);
            this.stpGruposProdutos.Marcado = true;
            this.stpGruposProdutos.Name = "stpGruposProdutos";
            this.stpGruposProdutos.Nome = "stpGruposProdutos";
            this.stpGruposProdutos.SelectedIndex = 0;
            this.stpGruposProdutos.Size = new System.Drawing.Size(754, 396);
            this.stpGruposProdutos.TabIndex = 0;
            this.stpGruposProdutos.Valor = "";
            this.stpGruposProdutos.ValorInteiro = -1;
            // 
            // tpGruposProdutos
            // 
            this.tpGruposProdutos.Controls.Add(this.lplGrupoProdutos);
            this.tpGruposProdutos.Location = new System.Drawing.Point(4, 22);
            this.tpGruposProdutos.Name = "tpGruposProdutos";
            this.tpGruposProdutos.Padding = new System.Windows.Forms.Padding(3);
            this.tpGruposProdutos.Size = new System.Drawing.Size(746, 370);
            this.tpGruposProdutos.TabIndex = 0;
            this.tpGruposProdutos.Text = "Categorias de Produtos";
            this.tpGruposProdutos.UseVisualStyleBackColor = true;
            // 
            // lplGrupoProdutos
            // 
            this.lplGrupoProdutos.AutoScroll = true;
            this.lplGrupoProdutos.Bloqueavel = true;
            this.lplGrupoProdutos.ColumnCount = 4;
            this.lplGrupoProdutos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.91463F));
            this.lplGrupoProdutos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 74.08537F));
            this.lplGrupoProdutos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 254F));
            this.lplGrupoProdutos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 199F));
            this.lplGrupoProdutos.Controls.Add(this.sbLabel1, 0, 0);
            this.lplGrupoProdutos.Controls.Add(this.sbLabel2, 0, 1);
            this.lplGrupoProdutos.Controls.Add(this.sbLabel3, 0, 2);
            this.lplGrupoProdutos.Controls.Add(this.sbLabel4, 0, 3);
            this.lplGrupoProdutos.Controls.Add(this.txtCodigo, 1, 0);
            this.lplGrupoProdutos.Controls.Add(this.txtDescricao, 1, 1);
            this.lplGrupoProdutos.Controls.Add(this.ckbAtivo, 1, 2);
            this.lplGrupoProdutos.Controls.Add(this.txtGrupoPai, 1, 3);
            this.lplGrupoProdutos.Controls.Add(this.gpbGrupos, 2, 0);
            this.lplGrupoProdutos.Controls.Add(this.btnDefinePai, 2, 5);
            this.lplGrupoProdutos.Controls.Add(this.btnSelecionar, 3, 5);
            this.lplGrupoProdutos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lplGrupoProdutos.Habilitavel = false;
            this.lplGrupoProdutos.ID = null;
            this.lplGrupoProdutos.Location = new System.Drawing.Point(3, 3);
            this.lplGrupoProdutos.Marcado = false;
            this.lplGrupoProdutos.Name = "lplGrupoProdutos";
            this.lplGrupoProdutos.Nome = "sbLayoutPainelTabela1";
            this.lplGrupoProdutos.RowCount = 6;
            this.lplGrupoProdutos.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lplGrupoProdutos.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lplGrupoProdutos.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lplGrupoProdutos.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lplGrupoProdutos.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lplGrupoProdutos.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lplGrupoProdutos.Size = new System.Drawing.Size(740, 364);
            this.lplGrupoProdutos.TabIndex = 0;
            this.lplGrupoProdutos.Valor = "";
            this.lplGrupoProdutos.ValorInteiro = -1;
            // 
            // sbLabel1
            // 
            this.sbLabel1.AutoSize = true;
            this.sbLabel1.ID = null;
            this.sbLabel1.Indice = "8";
            this.sbLabel1.Location = new System.Drawing.Point(3, 0);
            this.sbLabel1.Marcado = false;
            this.sbLabel1.Name = "sbLabel1";
            this.sbLabel1.Nome = "sbLabel1";
            this.sbLabel1.Sabre.IndiceGlobalizacao = "8";
            this.sbLabel1.Size = new System.Drawing.Size(32, 13);
            this.sbLabel1.TabIndex = 0;
            this.sbLabel1.Text = "Code";
            this.sbLabel1.Valor = "Code";
            this.sbLabel1.ValorInteiro = 0;
            // 
            // sbLabel2
            // 
            this.sbLabel2.AutoSize = true;
            this.sbLabel2.ID = null;
            this.sbLabel2.Indice = "0";
            this.sbLabel2.Location = new System.Drawing.Point(3, 26);
            this.sbLabel2.Marcado = false;
            this.sbLabel2.Name = "sbLabel2";
            this.sbLabel2.Nome = "sbLabel2";
            this.sbLabel2.Sabre.IndiceGlobalizacao = "0";
            this.sbLabel2.Size = new System.Drawing.Size(60, 13);
            this.sbLabel2.TabIndex = 1;
            this.sbLabel2.Text = "Description";
            this.sbLabel2.Valor = "Description";
            this.sbLabel2.ValorInteiro = 0;
            // 
            // sbLabel3
            // 
            this.sbLabel3.AutoSize = true;
            this.sbLabel3.ID = null;
            this.sbLabel3.Indice = "18";
            this.sbLabel3.Location = new System.Drawing.Point(3, 52);
            this.sbLabel3.Marcado = false;
            this.sbLabel3.Name = "sbLabel3";
            this.sbLabel3.Nome = "sbLabel3";
            this.sbLabel3.Sabre.IndiceGlobalizacao = "18";
            this.sbLabel3.Size = new System.Drawing.Size(37, 13);
            this.sbLabel3.TabIndex = 2;
            this.sbLabel3.Text = "Status";
            this.sbLabel3.Valor = "Status";
            this.sbLabel3.ValorInteiro = 0;
            // 
            // sbLabel4
            // 
            this.sbLabel4.AutoSize = true;
            this.sbLabel4.ID = null;
            this.sbLabel4.Indice = "19";
            this.sbLabel4.Location = new System.Drawing.Point(3, 75);
            this.sbLabel4.Marcado = false;
            this.sbLabel4.Name = "sbLabel4";
            this.sbLabel4.Nome = "sbLabel4";
            this.sbLabel4.Sabre.IndiceGlobalizacao = "19";
            this.sbLabel4.Size = new System.Drawing.Size(38, 13);
            this.sbLabel4.TabIndex = 3;
            this.sbLabel4.Text = "Parent";
            this.sbLabel4.Valor = "Parent";
            this.sbLabel4.ValorInteiro = 0;
            // 
            // txtCodigo
            // 
            this.txtCodigo.Conteudo = null;
            this.txtCodigo.Enabled = false;
            this.txtCodigo.Habilitavel = false;
            this.txtCodigo.ID = null;
            this.txtCodigo.Location = new System.Drawing.Point(77, 3);
            this.txtCodigo.Marcado = false;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Nome = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(77, 20);
            this.txtCodigo.TabIndex = 4;
            this.txtCodigo.Valor = "";
            this.txtCodigo.ValorInteiro = 0;
            // 
            // txtDescricao
            // 
            this.txtDescricao.Conteudo = null;
            this.txtDescricao.ID = null;
            this.txtDescricao.Location = new System.Drawing.Point(77, 29);
            this.txtDescricao.Marcado = false;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Nome = "txtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(204, 20);
            this.txtDescricao.TabIndex = 5;
            this.txtDescricao.Valor = "";
            this.txtDescricao.ValorInteiro = 0;
            // 
            // ckbAtivo
            // 
            this.ckbAtivo.AutoSize = true;
            this.ckbAtivo.ID = null;
            this.ckbAtivo.Indice = "20";
            this.ckbAtivo.Location = new System.Drawing.Point(77, 55);
            this.ckbAtivo.Marcado = false;
            this.ckbAtivo.Name = "ckbAtivo";
            this.ckbAtivo.Nome = "ckbAtivo";
            this.ckbAtivo.Sabre.IndiceGlobalizacao = "20";
            this.ckbAtivo.Size = new System.Drawing.Size(71, 17);
            this.ckbAtivo.TabIndex = 6;
            this.ckbAtivo.Text = "Activated";
            this.ckbAtivo.UseVisualStyleBackColor = true;
            this.ckbAtivo.Valor = "False";
            this.ckbAtivo.ValorInteiro = 0;
            // 
            // txtGrupoPai
            // 
            this.txtGrupoPai.Conteudo = null;
            this.txtGrupoPai.ID = null;
            this.txtGrupoPai.Location = new System.Drawing.Point(77, 78);
            this.txtGrupoPai.Marcado = false;
            this.txtGrupoPai.Name = "txtGrupoPai";
            this.txtGrupoPai.Nome = "txtGrupoPai";
            this.txtGrupoPai.Size = new System.Drawing.Size(204, 20);
            this.txtGrupoPai.TabIndex = 7;
            this.txtGrupoPai.Valor = "";
            this.txtGrupoPai.ValorInteiro = 0;
            // 
            // gpbGrupos
            // 
            this.gpbGrupos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gpbGrupos.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gpbGrupos.Bloqueavel = false;
            this.lplGrupoProdutos.SetColumnSpan(this.gpbGrupos, 2);
            this.gpbGrupos.Controls.Add(this.treeView1);
            this.gpbGrupos.Habilitavel = false;
            this.gpbGrupos.ID = null;
            this.gpbGrupos.Indice = "21";
            this.gpbGrupos.Location = new System.Drawing.Point(289, 3);
            this.gpbGrupos.Marcado = false;
            this.gpbGrupos.Name = "gpbGrupos";
            this.gpbGrupos.Nome = "gpbGrupos";
            this.lplGrupoProdutos.SetRowSpan(this.gpbGrupos, 5);
            this.gpbGrupos.Sabre.IndiceGlobalizacao = "21";
            this.gpbGrupos.Size = new System.Drawing.Size(448, 321);
            this.gpbGrupos.TabIndex = 8;
            this.gpbGrupos.TabStop = false;
            this.gpbGrupos.Text = "Product Category Tree";
            this.gpbGrupos.Valor = "Product Category Tree";
            this.gpbGrupos.ValorInteiro = 0;
            // 
            // treeView1
            // 
            this.treeView1.AllowDrop = true;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Habilitavel = false;
            this.treeView1.ID = "-878641587";
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(3, 16);
            this.treeView1.Name = "treeView1";
            this.treeView1.Nome = "treeView1";
            this.treeView1.SelectedImageIndex = 2;
            this.treeView1.Size = new System.Drawing.Size(442, 302);
            this.treeView1.StateImageList = this.imageList1;
            this.treeView1.TabIndex = 0;
            this.treeView1.Valor = null;
            this.treeView1.ValorInteiro = 0;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "pasta_fechada.png");
            this.imageList1.Images.SetKeyName(1, "pasta_aberta.png");
            this.imageList1.Images.SetKeyName(2, "pasta_selecionada.png");
            // 
            // btnDefinePai
            // 
            this.btnDefinePai.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnDefinePai.Habilitavel = false;
            this.btnDefinePai.ID = "5390429";
            this.btnDefinePai.Location = new System.Drawing.Point(337, 334);
            this.btnDefinePai.Marcado = false;
            this.btnDefinePai.Name = "btnDefinePai";
            this.btnDefinePai.Nome = "sbSimpleButton1";
            this.btnDefinePai.Sabre.IndiceGlobalizacao = "22";
            this.btnDefinePai.Size = new System.Drawing.Size(151, 23);
            this.btnDefinePai.TabIndex = 9;
            this.btnDefinePai.Text = "Define as a Parent Category";
            this.btnDefinePai.UseVisualStyleBackColor = true;
            this.btnDefinePai.Valor = "Define as a Parent Category";
            this.btnDefinePai.ValorInteiro = 0;
            this.btnDefinePai.Click += new System.EventHandler(this.btnDefinePai_Click);
            // 
            // btnSelecionar
            // 
            this.btnSelecionar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSelecionar.Habilitavel = false;
            this.btnSelecionar.ID = "61790446";
            this.btnSelecionar.Location = new System.Drawing.Point(559, 334);
            this.btnSelecionar.Marcado = false;
            this.btnSelecionar.Name = "btnSelecionar";
            this.btnSelecionar.Nome = "btnSelecionar";
            this.btnSelecionar.Sabre.IndiceGlobalizacao = "23";
            this.btnSelecionar.Size = new System.Drawing.Size(162, 23);
            this.btnSelecionar.TabIndex = 10;
            this.btnSelecionar.Text = "Select Category";
            this.btnSelecionar.UseVisualStyleBackColor = true;
            this.btnSelecionar.Valor = "Select Category";
            this.btnSelecionar.ValorInteiro = 0;
            this.btnSelecionar.Click += new System.EventHandler(this.btnSelecionar_Click);
            // 
            // tpProdutosPorGrupo
            // 
            this.tpProdutosPorGrupo.Controls.Add(this.sbLayoutPainelTabela1);
            this.tpProdutosPorGrupo.Location = new System.Drawing.Point(4, 22);
            this.tpProdutosPorGrupo.Name = "tpProdutosPorGrupo";
            this.tpProdutosPorGrupo.Padding = new System.Windows.Forms.Padding(3);
            this.tpProdutosPorGrupo.Size = new System.Drawing.Size(746, 370);
            this.tpProdutosPorGrupo.TabIndex = 1;
            this.tpProdutosPorGrupo.Text = "Produtos por Categoria";
            this.tpProdutosPorGrupo.UseVisualStyleBackColor = true;
            // 
            // sbLayoutPainelTabela1
            // 
            this.sbLayoutPainelTabela1.AutoScroll = true;
            this.sbLayoutPainelTabela1.AutoSize = true;
            this.sbLayoutPainelTabela1.Bloqueavel = false;
            this.sbLayoutPainelTabela1.ColumnCount = 4;
            this.sbLayoutPainelTabela1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72.44444F));
            this.sbLayoutPainelTabela1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.55556F));
            this.sbLayoutPainelTabela1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 155F));
            this.sbLayoutPainelTabela1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 221F));
            this.sbLayoutPainelTabela1.Controls.Add(this.sbLabel5, 1, 0);
            this.sbLayoutPainelTabela1.Controls.Add(this.treeView2, 0, 0);
            this.sbLayoutPainelTabela1.Controls.Add(this.lbxProdutos, 1, 2);
            this.sbLayoutPainelTabela1.Controls.Add(this.ckbTodos, 1, 3);
            this.sbLayoutPainelTabela1.Controls.Add(this.btnAssociar, 3, 3);
            this.sbLayoutPainelTabela1.Controls.Add(this.sbLabel6, 1, 1);
            this.sbLayoutPainelTabela1.Controls.Add(this.sbTextEdit1, 2, 0);
            this.sbLayoutPainelTabela1.Controls.Add(this.sbTextEdit2, 2, 1);
            this.sbLayoutPainelTabela1.Controls.Add(this.ckbSomenteCategoria, 2, 3);
            this.sbLayoutPainelTabela1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbLayoutPainelTabela1.Habilitavel = true;
            this.sbLayoutPainelTabela1.ID = null;
            this.sbLayoutPainelTabela1.Location = new System.Drawing.Point(3, 3);
            this.sbLayoutPainelTabela1.Marcado = false;
            this.sbLayoutPainelTabela1.Name = "sbLayoutPainelTabela1";
            this.sbLayoutPainelTabela1.Nome = "sbLayoutPainelTabela1";
            this.sbLayoutPainelTabela1.RowCount = 4;
            this.sbLayoutPainelTabela1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sbLayoutPainelTabela1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sbLayoutPainelTabela1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sbLayoutPainelTabela1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sbLayoutPainelTabela1.Size = new System.Drawing.Size(740, 364);
            this.sbLayoutPainelTabela1.TabIndex = 0;
            this.sbLayoutPainelTabela1.Valor = "";
            this.sbLayoutPainelTabela1.ValorInteiro = -1;
            // 
            // sbLabel5
            // 
            this.sbLabel5.AutoSize = true;
            this.sbLabel5.ID = null;
            this.sbLabel5.Indice = "8";
            this.sbLabel5.Location = new System.Drawing.Point(266, 0);
            this.sbLabel5.Marcado = false;
            this.sbLabel5.Name = "sbLabel5";
            this.sbLabel5.Nome = "sbLabel5";
            this.sbLabel5.Sabre.IndiceGlobalizacao = "8";
            this.sbLabel5.Size = new System.Drawing.Size(32, 13);
            this.sbLabel5.TabIndex = 1;
            this.sbLabel5.Text = "Code";
            this.sbLabel5.Valor = "Code";
            this.sbLabel5.ValorInteiro = 0;
            // 
            // treeView2
            // 
            this.treeView2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView2.Habilitavel = false;
            this.treeView2.HideSelection = false;
            this.treeView2.ID = "-878641584";
            this.treeView2.ImageIndex = 0;
            this.treeView2.ImageList = this.imageList1;
            this.treeView2.Location = new System.Drawing.Point(3, 3);
            this.treeView2.Name = "treeView2";
            this.treeView2.Nome = "treeView2";
            this.sbLayoutPainelTabela1.SetRowSpan(this.treeView2, 4);
            this.treeView2.SelectedImageIndex = 2;
            this.treeView2.Size = new System.Drawing.Size(257, 358);
            this.treeView2.StateImageList = this.imageList1;
            this.treeView2.TabIndex = 0;
            this.treeView2.Valor = null;
            this.treeView2.ValorInteiro = 0;
            this.treeView2.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView2_AfterSelect);
            // 
            // lbxProdutos
            // 
            this.lbxProdutos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.sbLayoutPainelTabela1.SetColumnSpan(this.lbxProdutos, 3);
            this.lbxProdutos.FormattingEnabled = true;
            this.lbxProdutos.Habilitavel = false;
            this.lbxProdutos.ID = "30206524";
            this.lbxProdutos.Location = new System.Drawing.Point(266, 55);
            this.lbxProdutos.Marcado = true;
            this.lbxProdutos.Name = "lbxProdutos";
            this.lbxProdutos.Nome = "sbCheckBoxList1";
            this.lbxProdutos.Size = new System.Drawing.Size(471, 274);
            this.lbxProdutos.TabIndex = 1;
            this.lbxProdutos.Valor = "";
            this.lbxProdutos.ValorInteiro = -1;
            this.lbxProdutos.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.IncluirRemoverLista);
            // 
            // ckbTodos
            // 
            this.ckbTodos.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ckbTodos.AutoSize = true;
            this.ckbTodos.ID = null;
            this.ckbTodos.Indice = "32";
            this.ckbTodos.Location = new System.Drawing.Point(294, 339);
            this.ckbTodos.Marcado = false;
            this.ckbTodos.Name = "ckbTodos";
            this.ckbTodos.Nome = "ckbTodos";
            this.ckbTodos.Sabre.IndiceGlobalizacao = "32";
            this.ckbTodos.Size = new System.Drawing.Size(37, 17);
            this.ckbTodos.TabIndex = 3;
            this.ckbTodos.Text = "All";
            this.ckbTodos.UseVisualStyleBackColor = true;
            this.ckbTodos.Valor = "False";
            this.ckbTodos.ValorInteiro = 0;
            this.ckbTodos.CheckedChanged += new System.EventHandler(this.sbCheckBox1_CheckedChanged);
            // 
            // btnAssociar
            // 
            this.btnAssociar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAssociar.AutoSize = true;
            this.btnAssociar.ID = "41838050";
            this.btnAssociar.Location = new System.Drawing.Point(574, 336);
            this.btnAssociar.Marcado = false;
            this.btnAssociar.Name = "btnAssociar";
            this.btnAssociar.Nome = "btnAssociar";
            this.btnAssociar.Sabre.IndiceGlobalizacao = "31";
            this.btnAssociar.Size = new System.Drawing.Size(110, 23);
            this.btnAssociar.TabIndex = 2;
            this.btnAssociar.Text = "Save Associatios";
            this.btnAssociar.UseVisualStyleBackColor = true;
            this.btnAssociar.Valor = "Save Associatios";
            this.btnAssociar.ValorInteiro = 0;
            this.btnAssociar.Click += new System.EventHandler(this.btnAssociar_Click);
            // 
            // sbLabel6
            // 
            this.sbLabel6.AutoSize = true;
            this.sbLabel6.ID = null;
            this.sbLabel6.Indice = "0";
            this.sbLabel6.Location = new System.Drawing.Point(266, 26);
            this.sbLabel6.Marcado = false;
            this.sbLabel6.Name = "sbLabel6";
            this.sbLabel6.Nome = "sbLabel6";
            this.sbLabel6.Sabre.IndiceGlobalizacao = "0";
            this.sbLabel6.Size = new System.Drawing.Size(60, 13);
            this.sbLabel6.TabIndex = 5;
            this.sbLabel6.Text = "Description";
            this.sbLabel6.Valor = "Description";
            this.sbLabel6.ValorInteiro = 0;
            // 
            // sbTextEdit1
            // 
            this.sbLayoutPainelTabela1.SetColumnSpan(this.sbTextEdit1, 2);
            this.sbTextEdit1.Conteudo = null;
            this.sbTextEdit1.ID = null;
            this.sbTextEdit1.Location = new System.Drawing.Point(366, 3);
            this.sbTextEdit1.Marcado = false;
            this.sbTextEdit1.Name = "sbTextEdit1";
            this.sbTextEdit1.Nome = "txtFiltroCodigo";
            this.sbTextEdit1.Size = new System.Drawing.Size(100, 20);
            this.sbTextEdit1.TabIndex = 4;
            this.sbTextEdit1.Valor = "";
            this.sbTextEdit1.ValorInteiro = 0;
            this.sbTextEdit1.TextChanged += new System.EventHandler(this.ApliqueFiltro);
            // 
            // sbTextEdit2
            // 
            this.sbLayoutPainelTabela1.SetColumnSpan(this.sbTextEdit2, 2);
            this.sbTextEdit2.Conteudo = null;
            this.sbTextEdit2.ID = null;
            this.sbTextEdit2.Location = new System.Drawing.Point(366, 29);
            this.sbTextEdit2.Marcado = false;
            this.sbTextEdit2.Name = "sbTextEdit2";
            this.sbTextEdit2.Nome = "txtFiltroDescricao";
            this.sbTextEdit2.Size = new System.Drawing.Size(265, 20);
            this.sbTextEdit2.TabIndex = 6;
            this.sbTextEdit2.Valor = "";
            this.sbTextEdit2.ValorInteiro = 0;
            this.sbTextEdit2.TextChanged += new System.EventHandler(this.ApliqueFiltro);
            // 
            // ckbSomenteCategoria
            // 
            this.ckbSomenteCategoria.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ckbSomenteCategoria.AutoSize = true;
            this.ckbSomenteCategoria.ID = null;
            this.ckbSomenteCategoria.Indice = "54";
            this.ckbSomenteCategoria.Location = new System.Drawing.Point(384, 339);
            this.ckbSomenteCategoria.Marcado = false;
            this.ckbSomenteCategoria.Name = "ckbSomenteCategoria";
            this.ckbSomenteCategoria.Nome = "ckbSomenteCategoria";
            this.ckbSomenteCategoria.Sabre.IndiceGlobalizacao = "54";
            this.ckbSomenteCategoria.Size = new System.Drawing.Size(112, 17);
            this.ckbSomenteCategoria.TabIndex = 7;
            this.ckbSomenteCategoria.Text = "Category products";
            this.toolTip1.SetToolTip(this.ckbSomenteCategoria, "Quando tiver uma categoria selecionada, mostrará somente os produtos associado a" +
        " ela.");
            this.ckbSomenteCategoria.UseVisualStyleBackColor = true;
            this.ckbSomenteCategoria.Valor = "False";
            this.ckbSomenteCategoria.ValorInteiro = 0;
            this.ckbSomenteCategoria.CheckedChanged += new System.EventHandler(this.ckbSomenteCategoria_CheckedChanged);
            // 
            // CadastroGrupoProduto
            // 
            this.Controls.Add(this.stpGruposProdutos);
            this.Name = "CadastroGrupoProduto";
            this.Size = new System.Drawing.Size(754, 396);
            this.stpGruposProdutos.ResumeLayout(false);
            this.tpGruposProdutos.ResumeLayout(false);
            this.lplGrupoProdutos.ResumeLayout(false);
            this.lplGrupoProdutos.PerformLayout();
            this.gpbGrupos.ResumeLayout(false);
            this.tpProdutosPorGrupo.ResumeLayout(false);
            this.tpProdutosPorGrupo.PerformLayout();
            this.sbLayoutPainelTabela1.ResumeLayout(false);
            this.sbLayoutPainelTabela1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Exposes the first-tab category tree so the controller can populate it and read
        /// selections.
        /// </summary>
        public TreeView ObtenhaTreeViewGrupoPrd1()
        {
            return treeView1;
        }

        public TreeView ObtenhaTreeViewGrupoPrd2()
        {
            return treeView2;
        }

        public SbCheckBoxList ObtenhaLstBoxProdutos()
        {
            return lbxProdutos;
        }

        private void btnDefinePai_Click(object sender, EventArgs e)
        {
            // Only a node whose Valor is an ICategoriaProduto becomes the parent; any other
            // selection leaves txtGrupoPai unchanged.
            if (treeView1.SelectedNode != null &&
                (treeView1.SelectedNode as SbTreeNode).Valor is ICategoriaProduto)
            {
                txtGrupoPai.Conteudo = (treeView1.SelectedNode as SbTreeNode).Valor;
            }
        }

        private void btnSelecionar_Click(object sender, EventArgs e)
        {
            if (Controlador != null)
                if (Controlador is IControladorCadastroCategoriaProduto)
                {
                    // Stored before the controller call, which may read NoSelecionado.
                    NoSelecionado = treeView1.SelectedNode as SbTreeNode;

                    (Controlador as IControladorCadastroCategoriaProduto).ApresentarItemSelecionado();

                    // The screen switches to Observacao status only when the grandparent control
                    // is a FormBaseCrudeWin; otherwise only the item is presented.
                    if (Parent != null && Parent.Parent != null)
                        if (Parent.Parent is FormBaseCrudeWin)
                            (Parent.Parent as FormBaseCrudeWin).PnlTrabalho.AlterarStatus(
                                EnumeradorStatusTela.Observacao);
                }
        }

        private void btnAssociar_Click(object sender, EventArgs e)
        {
            if (Controlador != null)
                if (Controlador is IControladorCadastroCategoriaProduto)
                    (Controlador as IControladorCadastroCategoriaProduto).SalvarAssociacoes();
        }

        /// <summary>
        /// ItemCheck fires before the state changes, so CurrentValue is the old state: a Checked
        /// item is being unchecked and is removed; any other item is being checked and is included.
        /// </summary>
        private void IncluirRemoverLista(object sender, ItemCheckEventArgs e)
        {
            if (tratarEventeCheck && Controlador != null)
                if (Controlador is IControladorCadastroCategoriaProduto)
                    if (e.CurrentValue == CheckState.Checked)
                        (Controlador as IControladorCadastroCategoriaProduto).RemoverItemLista(e.Index);
                    else
                        (Controlador as IControladorCadastroCategoriaProduto).IcluirItemLista(e.Index);
        }

        private void sbCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Each SetItemChecked raises ItemCheck, so with the flag on, toggling All includes or
            // removes every listed item through the controller, one index at a time.
            for (int nIndice = 0; nIndice < lbxProdutos.Items.Count; nIndice++)
                lbxProdutos.SetItemChecked(nIndice, ckbTodos.Checked);
        }

        private void treeView2_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The flag is off while checks are cleared and the selected category's products are
            // re-marked, so the reset is not reported as user changes.
            tratarEventeCheck = false;
            DesmarcarTodos();
            (Controlador as IControladorCadastroCategoriaProduto).MarcarProdutosAssociados();
            tratarEventeCheck = true;
        }

        private void DesmarcarTodos()
        {
            for (int nIndice = 0; nIndice < lbxProdutos.Items.Count; nIndice++)
                lbxProdutos.SetItemChecked(nIndice, false);
        }

        private void ApliqueFiltro(object sender, EventArgs e)
        {
            // The checks are cleared before the controller refilters the list, then the current
            // category's associations are marked again, all with reporting switched off.
            tratarEventeCheck = false;

            DesmarcarTodos();

            if (Controlador != null && Controlador is IControladorCadastroCategoriaProduto)
            {
                (Controlador as IControladorCadastroCategoriaProduto).ApliqueFilroProdutos();
                (Controlador as IControladorCadastroCategoriaProduto).MarcarProdutosAssociados();
            }

            tratarEventeCheck = true;
        }

        private void ckbSomenteCategoria_CheckedChanged(object sender, EventArgs e)
        {
            // Reuses the filter path so the product list is rebuilt and its checks restored.
            ApliqueFiltro(sender, e);
        }
    }
}
