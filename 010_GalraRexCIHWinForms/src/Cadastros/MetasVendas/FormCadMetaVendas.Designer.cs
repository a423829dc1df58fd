namespace GalraRex.CIH_WinForms.Cadastros.MetasVendas
{
    partial class FormCadMetaVendas
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.bPesquisar = new System.Windows.Forms.Button();
            this.bInserir = new System.Windows.Forms.Button();
            this.bAlterar = new System.Windows.Forms.Button();
            this.bExcluir = new System.Windows.Forms.Button();
            this.bCancelar = new System.Windows.Forms.Button();
            this.bSalvar = new System.Windows.Forms.Button();
            this.bImprimir = new System.Windows.Forms.Button();
            this.bSair = new System.Windows.Forms.Button();
            this.lblF1 = new System.Windows.Forms.Label();
            this.lblF2 = new System.Windows.Forms.Label();
            this.lblF3 = new System.Windows.Forms.Label();
            this.lblF4 = new System.Windows.Forms.Label();
            this.lblF5 = new System.Windows.Forms.Label();
            this.lblF6 = new System.Windows.Forms.Label();
            this.lblF7 = new System.Windows.Forms.Label();
            this.lblF8 = new System.Windows.Forms.Label();
            this.lblCodigo = new MetroFramework.Controls.MetroLabel();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.lblDescricao = new MetroFramework.Controls.MetroLabel();
            this.txtDescricao = new System.Windows.Forms.TextBox();
            this.lblSazonalidade = new MetroFramework.Controls.MetroLabel();
            this.txtCodigoSazonalidade = new System.Windows.Forms.TextBox();
            this.txtDescricaoSazonalidade = new System.Windows.Forms.TextBox();
            this.lblTipo = new MetroFramework.Controls.MetroLabel();
            this.cboTipo = new MetroFramework.Controls.MetroComboBox();
            this.lblRazao = new MetroFramework.Controls.MetroLabel();
            this.txtRazao = new System.Windows.Forms.TextBox();
            this.lblVendedor = new MetroFramework.Controls.MetroLabel();
            this.txtCodigoVendedor = new System.Windows.Forms.TextBox();
            this.txtNomeVendedor = new System.Windows.Forms.TextBox();
            this.lblValorItem = new MetroFramework.Controls.MetroLabel();
            this.txtValorItem = new System.Windows.Forms.TextBox();
            this.bAdicionarItem = new System.Windows.Forms.Button();
            this.bRemoverItem = new System.Windows.Forms.Button();
            this.gridItens = new System.Windows.Forms.DataGridView();
            this.lblReferencia = new MetroFramework.Controls.MetroLabel();
            this.txtCodigoReferencia = new System.Windows.Forms.TextBox();
            this.txtNomeReferencia = new System.Windows.Forms.TextBox();
            this.lblValorReferencia = new MetroFramework.Controls.MetroLabel();
            this.txtValorReferencia = new System.Windows.Forms.TextBox();
            this.bAdicionarReferencia = new System.Windows.Forms.Button();
            this.bRemoverReferencia = new System.Windows.Forms.Button();
            this.gridReferencias = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridItens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridReferencias)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1: the function-key buttons of the base form, with their key captions in panel2
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.bPesquisar);
            this.panel1.Controls.Add(this.bInserir);
            this.panel1.Controls.Add(this.bAlterar);
            this.panel1.Controls.Add(this.bExcluir);
            this.panel1.Controls.Add(this.bCancelar);
            this.panel1.Controls.Add(this.bSalvar);
            this.panel1.Controls.Add(this.bImprimir);
            this.panel1.Controls.Add(this.bSair);
            this.panel1.Location = new System.Drawing.Point(0, 570);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(696, 70);
            this.panel2.BackColor = System.Drawing.Color.FromArgb(0, 104, 172);
            this.panel2.Controls.Add(this.lblF1);
            this.panel2.Controls.Add(this.lblF2);
            this.panel2.Controls.Add(this.lblF3);
            this.panel2.Controls.Add(this.lblF4);
            this.panel2.Controls.Add(this.lblF5);
            this.panel2.Controls.Add(this.lblF6);
            this.panel2.Controls.Add(this.lblF7);
            this.panel2.Controls.Add(this.lblF8);
            this.panel2.Location = new System.Drawing.Point(0, 52);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(696, 18);
            // 
            // bPesquisar
            // 
            this.bPesquisar.FlatAppearance.BorderSize = 0;
            this.bPesquisar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bPesquisar.ForeColor = System.Drawing.Color.White;
            this.bPesquisar.Location = new System.Drawing.Point(7, 3);
            this.bPesquisar.Name = "bPesquisar";
            this.bPesquisar.Size = new System.Drawing.Size(80, 50);
            this.bPesquisar.TabStop = false;
            this.bPesquisar.Text = "Pesquisar";
            this.bPesquisar.Click += new System.EventHandler(this.bPesquisar_Click);
            this.lblF1.ForeColor = System.Drawing.Color.White;
            this.lblF1.Location = new System.Drawing.Point(7, 1);
            this.lblF1.Name = "lblF1";
            this.lblF1.Size = new System.Drawing.Size(80, 13);
            this.lblF1.Text = " F1";
            this.lblF1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bInserir
            // 
            this.bInserir.FlatAppearance.BorderSize = 0;
            this.bInserir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bInserir.ForeColor = System.Drawing.Color.White;
            this.bInserir.Location = new System.Drawing.Point(93, 3);
            this.bInserir.Name = "bInserir";
            this.bInserir.Size = new System.Drawing.Size(80, 50);
            this.bInserir.TabStop = false;
            this.bInserir.Text = "Inserir";
            this.bInserir.Click += new System.EventHandler(this.bInserir_Click);
            this.lblF2.ForeColor = System.Drawing.Color.White;
            this.lblF2.Location = new System.Drawing.Point(93, 1);
            this.lblF2.Name = "lblF2";
            this.lblF2.Size = new System.Drawing.Size(80, 13);
            this.lblF2.Text = " F2";
            this.lblF2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bAlterar
            // 
            this.bAlterar.FlatAppearance.BorderSize = 0;
            this.bAlterar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bAlterar.ForeColor = System.Drawing.Color.White;
            this.bAlterar.Location = new System.Drawing.Point(179, 3);
            this.bAlterar.Name = "bAlterar";
            this.bAlterar.Size = new System.Drawing.Size(80, 50);
            this.bAlterar.TabStop = false;
            this.bAlterar.Text = "Alterar";
            this.bAlterar.Click += new System.EventHandler(this.bAlterar_Click);
            this.lblF3.ForeColor = System.Drawing.Color.White;
            this.lblF3.Location = new System.Drawing.Point(179, 1);
            this.lblF3.Name = "lblF3";
            this.lblF3.Size = new System.Drawing.Size(80, 13);
            this.lblF3.Text = " F3";
            this.lblF3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bExcluir
            // 
            this.bExcluir.FlatAppearance.BorderSize = 0;
            this.bExcluir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bExcluir.ForeColor = System.Drawing.Color.White;
            this.bExcluir.Location = new System.Drawing.Point(265, 3);
            this.bExcluir.Name = "bExcluir";
            this.bExcluir.Size = new System.Drawing.Size(80, 50);
            this.bExcluir.TabStop = false;
            this.bExcluir.Text = "Excluir";
            this.bExcluir.Click += new System.EventHandler(this.bExcluir_Click);
            this.lblF4.ForeColor = System.Drawing.Color.White;
            this.lblF4.Location = new System.Drawing.Point(265, 1);
            this.lblF4.Name = "lblF4";
            this.lblF4.Size = new System.Drawing.Size(80, 13);
            this.lblF4.Text = " F4";
            this.lblF4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bCancelar
            // 
            this.bCancelar.FlatAppearance.BorderSize = 0;
            this.bCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCancelar.ForeColor = System.Drawing.Color.White;
            this.bCancelar.Location = new System.Drawing.Point(351, 3);
            this.bCancelar.Name = "bCancelar";
            this.bCancelar.Size = new System.Drawing.Size(80, 50);
            this.bCancelar.TabStop = false;
            this.bCancelar.Text = "Cancelar";
            this.bCancelar.Click += new System.EventHandler(this.bCancelar_Click);
            this.lblF5.ForeColor = System.Drawing.Color.White;
            this.lblF5.Location = new System.Drawing.Point(351, 1);
            this.lblF5.Name = "lblF5";
            this.lblF5.Size = new System.Drawing.Size(80, 13);
            this.lblF5.Text = " F5";
            this.lblF5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bSalvar
            // 
            this.bSalvar.FlatAppearance.BorderSize = 0;
            this.bSalvar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSalvar.ForeColor = System.Drawing.Color.White;
            this.bSalvar.Location = new System.Drawing.Point(437, 3);
            this.bSalvar.Name = "bSalvar";
            this.bSalvar.Size = new System.Drawing.Size(80, 50);
            this.bSalvar.TabStop = false;
            this.bSalvar.Text = "Salvar";
            this.bSalvar.Click += new System.EventHandler(this.bSalvar_Click);
            this.lblF6.ForeColor = System.Drawing.Color.White;
            this.lblF6.Location = new System.Drawing.Point(437, 1);
            this.lblF6.Name = "lblF6";
            this.lblF6.Size = new System.Drawing.Size(80, 13);
            this.lblF6.Text = " F6";
            this.lblF6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bImprimir
            // 
            this.bImprimir.FlatAppearance.BorderSize = 0;
            this.bImprimir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bImprimir.ForeColor = System.Drawing.Color.White;
            this.bImprimir.Location = new System.Drawing.Point(523, 3);
            this.bImprimir.Name = "bImprimir";
            this.bImprimir.Size = new System.Drawing.Size(80, 50);
            this.bImprimir.TabStop = false;
            this.bImprimir.Text = "Imprimir";
            this.bImprimir.Visible = false;
            this.lblF7.ForeColor = System.Drawing.Color.White;
            this.lblF7.Location = new System.Drawing.Point(523, 1);
            this.lblF7.Name = "lblF7";
            this.lblF7.Size = new System.Drawing.Size(80, 13);
            this.lblF7.Text = " F7";
            this.lblF7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblF7.Visible = false;
            // 
            // bSair
            // 
            this.bSair.FlatAppearance.BorderSize = 0;
            this.bSair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSair.ForeColor = System.Drawing.Color.White;
            this.bSair.Location = new System.Drawing.Point(609, 3);
            this.bSair.Name = "bSair";
            this.bSair.Size = new System.Drawing.Size(80, 50);
            this.bSair.TabStop = false;
            this.bSair.Text = "Sair";
            this.bSair.Click += new System.EventHandler(this.bSair_Click);
            this.lblF8.ForeColor = System.Drawing.Color.White;
            this.lblF8.Location = new System.Drawing.Point(609, 1);
            this.lblF8.Name = "lblF8";
            this.lblF8.Size = new System.Drawing.Size(80, 13);
            this.lblF8.Text = " F8";
            this.lblF8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.Location = new System.Drawing.Point(7, 60);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Text = "Código";
            // 
            // txtCodigo
            // 
            this.txtCodigo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigo.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigo.Location = new System.Drawing.Point(7, 82);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(119, 27);
            this.txtCodigo.ReadOnly = true;
            this.txtCodigo.TabStop = false;
            this.txtCodigo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDescricao
            // 
            this.lblDescricao.AutoSize = true;
            this.lblDescricao.Location = new System.Drawing.Point(156, 60);
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.Text = "Descrição";
            // 
            // txtDescricao
            // 
            this.txtDescricao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescricao.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescricao.Location = new System.Drawing.Point(156, 82);
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(533, 27);
            this.txtDescricao.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescricao.MaxLength = 60;
            this.txtDescricao.TabIndex = 0;
            // 
            // lblSazonalidade
            // 
            this.lblSazonalidade.AutoSize = true;
            this.lblSazonalidade.Location = new System.Drawing.Point(7, 115);
            this.lblSazonalidade.Name = "lblSazonalidade";
            this.lblSazonalidade.Text = "Sazonalidade";
            // 
            // txtCodigoSazonalidade
            // 
            this.txtCodigoSazonalidade.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoSazonalidade.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoSazonalidade.Location = new System.Drawing.Point(7, 137);
            this.txtCodigoSazonalidade.Name = "txtCodigoSazonalidade";
            this.txtCodigoSazonalidade.Size = new System.Drawing.Size(119, 27);
            this.txtCodigoSazonalidade.TabIndex = 1;
            this.txtCodigoSazonalidade.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCodigoSazonalidade.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigoSazonalidade_KeyDown);
            // 
            // txtDescricaoSazonalidade
            // 
            this.txtDescricaoSazonalidade.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescricaoSazonalidade.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescricaoSazonalidade.Location = new System.Drawing.Point(132, 137);
            this.txtDescricaoSazonalidade.Name = "txtDescricaoSazonalidade";
            this.txtDescricaoSazonalidade.Size = new System.Drawing.Size(250, 27);
            this.txtDescricaoSazonalidade.ReadOnly = true;
            this.txtDescricaoSazonalidade.TabStop = false;
            // 
            // lblTipo
            // 
            this.lblTipo.AutoSize = true;
            this.lblTipo.Location = new System.Drawing.Point(392, 115);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Text = "Tipo";
            // 
            // cboTipo
            // 
            this.cboTipo.Location = new System.Drawing.Point(392, 137);
            this.cboTipo.Name = "cboTipo";
            this.cboTipo.Size = new System.Drawing.Size(180, 29);
            this.cboTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipo.Items.AddRange(new object[] { "Valor", "Produto", "Fornecedor" });
            this.cboTipo.TabIndex = 2;
            this.cboTipo.SelectedIndexChanged += new System.EventHandler(this.cboTipo_SelectedIndexChanged);
            // 
            // lblRazao
            // 
            this.lblRazao.AutoSize = true;
            this.lblRazao.Location = new System.Drawing.Point(582, 115);
            this.lblRazao.Name = "lblRazao";
            this.lblRazao.Text = "Razão";
            // 
            // txtRazao
            // 
            this.txtRazao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRazao.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRazao.Location = new System.Drawing.Point(582, 137);
            this.txtRazao.Name = "txtRazao";
            this.txtRazao.Size = new System.Drawing.Size(107, 27);
            this.txtRazao.TabIndex = 3;
            this.txtRazao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblVendedor
            // 
            this.lblVendedor.AutoSize = true;
            this.lblVendedor.Location = new System.Drawing.Point(7, 172);
            this.lblVendedor.Name = "lblVendedor";
            this.lblVendedor.Text = "Vendedor";
            // 
            // txtCodigoVendedor
            // 
            this.txtCodigoVendedor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoVendedor.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoVendedor.Location = new System.Drawing.Point(7, 194);
            this.txtCodigoVendedor.Name = "txtCodigoVendedor";
            this.txtCodigoVendedor.Size = new System.Drawing.Size(119, 27);
            this.txtCodigoVendedor.TabIndex = 4;
            this.txtCodigoVendedor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCodigoVendedor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigoVendedor_KeyDown);
            // 
            // txtNomeVendedor
            // 
            this.txtNomeVendedor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNomeVendedor.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNomeVendedor.Location = new System.Drawing.Point(132, 194);
            this.txtNomeVendedor.Name = "txtNomeVendedor";
            this.txtNomeVendedor.Size = new System.Drawing.Size(300, 27);
            this.txtNomeVendedor.ReadOnly = true;
            this.txtNomeVendedor.TabStop = false;
            // 
            // lblValorItem
            // 
            this.lblValorItem.AutoSize = true;
            this.lblValorItem.Location = new System.Drawing.Point(438, 172);
            this.lblValorItem.Name = "lblValorItem";
            this.lblValorItem.Text = "Valor";
            // 
            // txtValorItem
            // 
            this.txtValorItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtValorItem.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValorItem.Location = new System.Drawing.Point(438, 194);
            this.txtValorItem.Name = "txtValorItem";
            this.txtValorItem.Size = new System.Drawing.Size(100, 27);
            this.txtValorItem.TabIndex = 5;
            this.txtValorItem.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // bAdicionarItem
            // 
            this.bAdicionarItem.Location = new System.Drawing.Point(544, 194);
            this.bAdicionarItem.Name = "bAdicionarItem";
            this.bAdicionarItem.Size = new System.Drawing.Size(70, 27);
            this.bAdicionarItem.TabIndex = 6;
            this.bAdicionarItem.Text = "Adicionar";
            this.bAdicionarItem.Click += new System.EventHandler(this.bAdicionarItem_Click);
            // 
            // bRemoverItem
            // 
            this.bRemoverItem.Location = new System.Drawing.Point(619, 194);
            this.bRemoverItem.Name = "bRemoverItem";
            this.bRemoverItem.Size = new System.Drawing.Size(70, 27);
            this.bRemoverItem.TabIndex = 7;
            this.bRemoverItem.Text = "Remover";
            this.bRemoverItem.Click += new System.EventHandler(this.bRemoverItem_Click);
            // 
            // gridItens
            // 
            this.gridItens.Location = new System.Drawing.Point(7, 228);
            this.gridItens.Name = "gridItens";
            this.gridItens.Size = new System.Drawing.Size(682, 140);
            this.gridItens.AllowUserToAddRows = false;
            this.gridItens.ReadOnly = true;
            this.gridItens.RowHeadersVisible = false;
            this.gridItens.MultiSelect = false;
            this.gridItens.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridItens.ColumnCount = 3;
            this.gridItens.Columns[1].Width = 280;
            this.gridItens.Columns[0].HeaderText = "Vendedor";
            this.gridItens.Columns[1].HeaderText = "Nome";
            this.gridItens.Columns[2].HeaderText = "Valor";
            this.gridItens.SelectionChanged += new System.EventHandler(this.gridItens_SelectionChanged);
            // 
            // lblReferencia
            // 
            this.lblReferencia.AutoSize = true;
            this.lblReferencia.Location = new System.Drawing.Point(7, 375);
            this.lblReferencia.Name = "lblReferencia";
            this.lblReferencia.Text = "Produto";
            // 
            // txtCodigoReferencia
            // 
            this.txtCodigoReferencia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoReferencia.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoReferencia.Location = new System.Drawing.Point(7, 397);
            this.txtCodigoReferencia.Name = "txtCodigoReferencia";
            this.txtCodigoReferencia.Size = new System.Drawing.Size(119, 27);
            this.txtCodigoReferencia.TabIndex = 8;
            this.txtCodigoReferencia.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCodigoReferencia.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigoReferencia_KeyDown);
            // 
            // txtNomeReferencia
            // 
            this.txtNomeReferencia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNomeReferencia.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNomeReferencia.Location = new System.Drawing.Point(132, 397);
            this.txtNomeReferencia.Name = "txtNomeReferencia";
            this.txtNomeReferencia.Size = new System.Drawing.Size(300, 27);
            this.txtNomeReferencia.ReadOnly = true;
            this.txtNomeReferencia.TabStop = false;
            // 
            // lblValorReferencia
            // 
            this.lblValorReferencia.AutoSize = true;
            this.lblValorReferencia.Location = new System.Drawing.Point(438, 375);
            this.lblValorReferencia.Name = "lblValorReferencia";
            this.lblValorReferencia.Text = "Valor";
            // 
            // txtValorReferencia
            // 
            this.txtValorReferencia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtValorReferencia.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValorReferencia.Location = new System.Drawing.Point(438, 397);
            this.txtValorReferencia.Name = "txtValorReferencia";
            this.txtValorReferencia.Size = new System.Drawing.Size(100, 27);
            this.txtValorReferencia.TabIndex = 9;
            this.txtValorReferencia.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // bAdicionarReferencia
            // 
            this.bAdicionarReferencia.Location = new System.Drawing.Point(544, 397);
            this.bAdicionarReferencia.Name = "bAdicionarReferencia";
            this.bAdicionarReferencia.Size = new System.Drawing.Size(70, 27);
            this.bAdicionarReferencia.TabIndex = 10;
            this.bAdicionarReferencia.Text = "Adicionar";
            this.bAdicionarReferencia.Click += new System.EventHandler(this.bAdicionarReferencia_Click);
            // 
            // bRemoverReferencia
            // 
            this.bRemoverReferencia.Location = new System.Drawing.Point(619, 397);
            this.bRemoverReferencia.Name = "bRemoverReferencia";
            this.bRemoverReferencia.Size = new System.Drawing.Size(70, 27);
            this.bRemoverReferencia.TabIndex = 11;
            this.bRemoverReferencia.Text = "Remover";
            this.bRemoverReferencia.Click += new System.EventHandler(this.bRemoverReferencia_Click);
            // 
            // gridReferencias
            // 
            this.gridReferencias.Location = new System.Drawing.Point(7, 431);
            this.gridReferencias.Name = "gridReferencias";
            this.gridReferencias.Size = new System.Drawing.Size(682, 130);
            this.gridReferencias.AllowUserToAddRows = false;
            this.gridReferencias.ReadOnly = true;
            this.gridReferencias.RowHeadersVisible = false;
            this.gridReferencias.MultiSelect = false;
            this.gridReferencias.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridReferencias.ColumnCount = 3;
            this.gridReferencias.Columns[1].Width = 280;
            this.gridReferencias.Columns[0].HeaderText = "Código";
            this.gridReferencias.Columns[1].HeaderText = "Nome";
            this.gridReferencias.Columns[2].HeaderText = "Valor";
            // 
            // FormCadMetaVendas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(696, 640);
            this.ControlBox = false;
            this.Controls.Add(this.gridReferencias);
            this.Controls.Add(this.bRemoverReferencia);
            this.Controls.Add(this.bAdicionarReferencia);
            this.Controls.Add(this.txtValorReferencia);
            this.Controls.Add(this.lblValorReferencia);
            this.Controls.Add(this.txtNomeReferencia);
            this.Controls.Add(this.txtCodigoReferencia);
            this.Controls.Add(this.lblReferencia);
            this.Controls.Add(this.gridItens);
            this.Controls.Add(this.bRemoverItem);
            this.Controls.Add(this.bAdicionarItem);
            this.Controls.Add(this.txtValorItem);
            this.Controls.Add(this.lblValorItem);
            this.Controls.Add(this.txtNomeVendedor);
            this.Controls.Add(this.txtCodigoVendedor);
            this.Controls.Add(this.lblVendedor);
            this.Controls.Add(this.txtRazao);
            this.Controls.Add(this.lblRazao);
            this.Controls.Add(this.cboTipo);
            this.Controls.Add(this.lblTipo);
            this.Controls.Add(this.txtDescricaoSazonalidade);
            this.Controls.Add(this.txtCodigoSazonalidade);
            this.Controls.Add(this.lblSazonalidade);
            this.Controls.Add(this.txtDescricao);
            this.Controls.Add(this.lblDescricao);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.lblCodigo);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.Name = "FormCadMetaVendas";
            this.Resizable = false;
            this.Text = "Cadastro de Metas de Vendas";
            ((System.ComponentModel.ISupportInitialize)(this.gridItens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridReferencias)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button bPesquisar;
        private System.Windows.Forms.Button bInserir;
        private System.Windows.Forms.Button bAlterar;
        private System.Windows.Forms.Button bExcluir;
        private System.Windows.Forms.Button bCancelar;
        private System.Windows.Forms.Button bSalvar;
        private System.Windows.Forms.Button bImprimir;
        private System.Windows.Forms.Button bSair;
        private System.Windows.Forms.Label lblF1;
        private System.Windows.Forms.Label lblF2;
        private System.Windows.Forms.Label lblF3;
        private System.Windows.Forms.Label lblF4;
        private System.Windows.Forms.Label lblF5;
        private System.Windows.Forms.Label lblF6;
        private System.Windows.Forms.Label lblF7;
        private System.Windows.Forms.Label lblF8;
        private MetroFramework.Controls.MetroLabel lblCodigo;
        private System.Windows.Forms.TextBox txtCodigo;
        private MetroFramework.Controls.MetroLabel lblDescricao;
        private System.Windows.Forms.TextBox txtDescricao;
        private MetroFramework.Controls.MetroLabel lblSazonalidade;
        private System.Windows.Forms.TextBox txtCodigoSazonalidade;
        private System.Windows.Forms.TextBox txtDescricaoSazonalidade;
        private MetroFramework.Controls.MetroLabel lblTipo;
        private MetroFramework.Controls.MetroComboBox cboTipo;
        private MetroFramework.Controls.MetroLabel lblRazao;
        private System.Windows.Forms.TextBox txtRazao;
        private MetroFramework.Controls.MetroLabel lblVendedor;
        private System.Windows.Forms.TextBox txtCodigoVendedor;
        private System.Windows.Forms.TextBox txtNomeVendedor;
        private MetroFramework.Controls.MetroLabel lblValorItem;
        private System.Windows.Forms.TextBox txtValorItem;
        private System.Windows.Forms.Button bAdicionarItem;
        private System.Windows.Forms.Button bRemoverItem;
        private System.Windows.Forms.DataGridView gridItens;
        private MetroFramework.Controls.MetroLabel lblReferencia;
        private System.Windows.Forms.TextBox txtCodigoReferencia;
        private System.Windows.Forms.TextBox txtNomeReferencia;
        private MetroFramework.Controls.MetroLabel lblValorReferencia;
        private System.Windows.Forms.TextBox txtValorReferencia;
        private System.Windows.Forms.Button bAdicionarReferencia;
        private System.Windows.Forms.Button bRemoverReferencia;
        private System.Windows.Forms.DataGridView gridReferencias;
    }
}
