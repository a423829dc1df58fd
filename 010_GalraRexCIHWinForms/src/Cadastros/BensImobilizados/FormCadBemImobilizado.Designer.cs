namespace GalraRex.CIH_WinForms.Cadastros.BensImobilizados
{
    partial class FormCadBemImobilizado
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
            this.lblF8 = new System.Windows.Forms.Label();
            this.lblF7 = new System.Windows.Forms.Label();
            this.lblF6 = new System.Windows.Forms.Label();
            this.lblF5 = new System.Windows.Forms.Label();
            this.lblF4 = new System.Windows.Forms.Label();
            this.lblF2 = new System.Windows.Forms.Label();
            this.lblF3 = new System.Windows.Forms.Label();
            this.lblF1 = new System.Windows.Forms.Label();
            this.bSair = new System.Windows.Forms.Button();
            this.bImprimir = new System.Windows.Forms.Button();
            this.bExcluir = new System.Windows.Forms.Button();
            this.bAlterar = new System.Windows.Forms.Button();
            this.bInserir = new System.Windows.Forms.Button();
            this.bPesquisar = new System.Windows.Forms.Button();
            this.bCancelar = new System.Windows.Forms.Button();
            this.bSalvar = new System.Windows.Forms.Button();
            this.lblCodigo = new MetroFramework.Controls.MetroLabel();
            this.lblTipo = new MetroFramework.Controls.MetroLabel();
            this.lblProduto = new MetroFramework.Controls.MetroLabel();
            this.txtDescricaoProduto = new System.Windows.Forms.TextBox();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.cboTipo = new MetroFramework.Controls.MetroComboBox();
            this.txtCodigoProduto = new System.Windows.Forms.TextBox();
            this.txtCodigoContaContabil = new System.Windows.Forms.TextBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.txtDescricaoContaContabil = new System.Windows.Forms.TextBox();
            this.txtCodigoBemPrincipal = new System.Windows.Forms.TextBox();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.txtDescricaoBemPrincipal = new System.Windows.Forms.TextBox();
            this.txtCodigoUtilizacaoBem = new System.Windows.Forms.TextBox();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.txtNomeUtilizacaoBem = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.bSair);
            this.panel1.Controls.Add(this.bImprimir);
            this.panel1.Controls.Add(this.bExcluir);
            this.panel1.Controls.Add(this.bAlterar);
            this.panel1.Controls.Add(this.bInserir);
            this.panel1.Controls.Add(this.bPesquisar);
            this.panel1.Controls.Add(this.bCancelar);
            this.panel1.Controls.Add(this.bSalvar);
            this.panel1.Location = new System.Drawing.Point(0, 360);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(696, 70);
            this.panel1.TabIndex = 58;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(0, 104, 172);
            this.panel2.Controls.Add(this.lblF8);
            this.panel2.Controls.Add(this.lblF7);
            this.panel2.Controls.Add(this.lblF6);
            this.panel2.Controls.Add(this.lblF5);
            this.panel2.Controls.Add(this.lblF4);
            this.panel2.Controls.Add(this.lblF2);
            this.panel2.Controls.Add(this.lblF3);
            this.panel2.Controls.Add(this.lblF1);
            this.panel2.Location = new System.Drawing.Point(0, 52);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(813, 18);
            this.panel2.TabIndex = 88;
            // 
            // lblF8
            // 
            this.lblF8.BackColor = System.Drawing.Color.FromArgb(0, 104, 172);
            this.lblF8.ForeColor = System.Drawing.Color.White;
            this.lblF8.Location = new System.Drawing.Point(609, 1);
            this.lblF8.Name = "lblF8";
            this.lblF8.Size = new System.Drawing.Size(80, 13);
            this.lblF8.TabIndex = 10;
            this.lblF8.Text = " F8";
            this.lblF8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblF7
            // 
            this.lblF7.BackColor = System.Drawing.Color.FromArgb(0, 104, 172);
            this.lblF7.ForeColor = System.Drawing.Color.White;
            this.lblF7.Location = new System.Drawing.Point(523, 1);
            this.lblF7.Name = "lblF7";
            this.lblF7.Size = new System.Drawing.Size(80, 13);
            this.lblF7.TabIndex = 9;
            this.lblF7.Text = " F7";
            this.lblF7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblF7.Visible = false;
            // 
            // lblF6
            // 
            this.lblF6.BackColor = System.Drawing.Color.FromArgb(0, 104, 172);
            this.lblF6.ForeColor = System.Drawing.Color.White;
            this.lblF6.Location = new System.Drawing.Point(437, 1);
            this.lblF6.Name = "lblF6";
            this.lblF6.Size = new System.Drawing.Size(80, 13);
            this.lblF6.TabIndex = 8;
            this.lblF6.Text = " F6";
            this.lblF6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblF5
            // 
            this.lblF5.BackColor = System.Drawing.Color.FromArgb(0, 104, 172);
            this.lblF5.ForeColor = System.Drawing.Color.White;
            this.lblF5.Location = new System.Drawing.Point(351, 1);
            this.lblF5.Name = "lblF5";
            this.lblF5.Size = new System.Drawing.Size(80, 13);
            this.lblF5.TabIndex = 7;
            this.lblF5.Text = " F5";
            this.lblF5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblF4
            // 
            this.lblF4.BackColor = System.Drawing.Color.FromArgb(0, 104, 172);
            this.lblF4.ForeColor = System.Drawing.Color.White;
            this.lblF4.Location = new System.Drawing.Point(265, 1);
            this.lblF4.Name = "lblF4";
            this.lblF4.Size = new System.Drawing.Size(80, 13);
            this.lblF4.TabIndex = 6;
            this.lblF4.Text = " F4";
            this.lblF4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblF2
            // 
            this.lblF2.BackColor = System.Drawing.Color.FromArgb(0, 104, 172);
            this.lblF2.ForeColor = System.Drawing.Color.White;
            this.lblF2.Location = new System.Drawing.Point(93, 1);
            this.lblF2.Name = "lblF2";
            this.lblF2.Size = new System.Drawing.Size(80, 13);
            this.lblF2.TabIndex = 5;
            this.lblF2.Text = " F2";
            this.lblF2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblF3
            // 
            this.lblF3.BackColor = System.Drawing.Color.FromArgb(0, 104, 172);
            this.lblF3.ForeColor = System.Drawing.Color.White;
            this.lblF3.Location = new System.Drawing.Point(179, 1);
            this.lblF3.Name = "lblF3";
            this.lblF3.Size = new System.Drawing.Size(80, 13);
            this.lblF3.TabIndex = 4;
            this.lblF3.Text = " F3";
            this.lblF3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblF1
            // 
            this.lblF1.BackColor = System.Drawing.Color.FromArgb(0, 104, 172);
            this.lblF1.ForeColor = System.Drawing.Color.White;
            this.lblF1.Location = new System.Drawing.Point(7, 1);
            this.lblF1.Name = "lblF1";
            this.lblF1.Size = new System.Drawing.Size(80, 13);
            this.lblF1.TabIndex = 3;
            this.lblF1.Text = " F1";
            this.lblF1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bSair
            // 
            this.bSair.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(128, 255, 255);
            this.bSair.FlatAppearance.BorderSize = 0;
            this.bSair.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 104, 172);
            this.bSair.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 104, 172);
            this.bSair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSair.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bSair.ForeColor = System.Drawing.Color.White;
            this.bSair.Location = new System.Drawing.Point(609, 3);
            this.bSair.Name = "bSair";
            this.bSair.Size = new System.Drawing.Size(80, 50);
            this.bSair.TabIndex = 10;
            this.bSair.TabStop = false;
            this.bSair.Text = "Sair";
            this.bSair.UseVisualStyleBackColor = true;
            this.bSair.Click += new System.EventHandler(this.bSair_Click);
            // 
            // bImprimir
            // 
            this.bImprimir.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.bImprimir.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(128, 255, 255);
            this.bImprimir.FlatAppearance.BorderSize = 0;
            this.bImprimir.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 104, 172);
            this.bImprimir.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 104, 172);
            this.bImprimir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bImprimir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bImprimir.ForeColor = System.Drawing.Color.White;
            this.bImprimir.Location = new System.Drawing.Point(523, 3);
            this.bImprimir.Name = "bImprimir";
            this.bImprimir.Size = new System.Drawing.Size(80, 50);
            this.bImprimir.TabIndex = 9;
            this.bImprimir.TabStop = false;
            this.bImprimir.Text = "Imprimir";
            this.bImprimir.UseVisualStyleBackColor = false;
            this.bImprimir.Visible = false;
            // 
            // bExcluir
            // 
            this.bExcluir.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(128, 255, 255);
            this.bExcluir.FlatAppearance.BorderSize = 0;
            this.bExcluir.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 104, 172);
            this.bExcluir.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 104, 172);
            this.bExcluir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bExcluir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bExcluir.ForeColor = System.Drawing.Color.White;
            this.bExcluir.Location = new System.Drawing.Point(265, 3);
            this.bExcluir.Name = "bExcluir";
            this.bExcluir.Size = new System.Drawing.Size(80, 50);
            this.bExcluir.TabIndex = 6;
            this.bExcluir.TabStop = false;
            this.bExcluir.Text = "Excluir";
            this.bExcluir.UseVisualStyleBackColor = true;
            this.bExcluir.Click += new System.EventHandler(this.bExcluir_Click);
            // 
            // bAlterar
            // 
            this.bAlterar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(128, 255, 255);
            this.bAlterar.FlatAppearance.BorderSize = 0;
            this.bAlterar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 104, 172);
            this.bAlterar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 104, 172);
            this.bAlterar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bAlterar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bAlterar.ForeColor = System.Drawing.Color.White;
            this.bAlterar.Location = new System.Drawing.Point(179, 3);
            this.bAlterar.Name = "bAlterar";
            this.bAlterar.Size = new System.Drawing.Size(80, 50);
            this.bAlterar.TabIndex = 5;
            this.bAlterar.TabStop = false;
            this.bAlterar.Text = "Alterar";
            this.bAlterar.UseVisualStyleBackColor = true;
            this.bAlterar.Click += new System.EventHandler(this.bAlterar_Click);
            // 
            // bInserir
            // 
            this.bInserir.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(128, 255, 255);
            this.bInserir.FlatAppearance.BorderSize = 0;
            this.bInserir.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 104, 172);
            this.bInserir.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 104, 172);
            this.bInserir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bInserir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bInserir.ForeColor = System.Drawing.Color.White;
            this.bInserir.Location = new System.Drawing.Point(93, 3);
            this.bInserir.Name = "bInserir";
            this.bInserir.Size = new System.Drawing.Size(80, 50);
            this.bInserir.TabIndex = 4;
            this.bInserir.TabStop = false;
            this.bInserir.Text = "Inserir";
            this.bInserir.UseVisualStyleBackColor = true;
            this.bInserir.Click += new System.EventHandler(this.bInserir_Click);
            // 
            // bPesquisar
            // 
            this.bPesquisar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(128, 255, 255);
            this.bPesquisar.FlatAppearance.BorderSize = 0;
            this.bPesquisar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 104, 172);
            this.bPesquisar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 104, 172);
            this.bPesquisar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bPesquisar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bPesquisar.ForeColor = System.Drawing.Color.White;
            this.bPesquisar.Location = new System.Drawing.Point(7, 3);
            this.bPesquisar.Name = "bPesquisar";
            this.bPesquisar.Size = new System.Drawing.Size(80, 50);
            this.bPesquisar.TabIndex = 3;
            this.bPesquisar.TabStop = false;
            this.bPesquisar.Text = "Pesquisar";
            this.bPesquisar.UseVisualStyleBackColor = true;
            this.bPesquisar.Click += new System.EventHandler(this.bPesquisar_Click);
            // 
            // bCancelar
            // 
            this.bCancelar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(128, 255, 255);
            this.bCancelar.FlatAppearance.BorderSize = 0;
            this.bCancelar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 104, 172);
            this.bCancelar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 104, 172);
            this.bCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCancelar.ForeColor = System.Drawing.Color.White;
            this.bCancelar.Location = new System.Drawing.Point(351, 3);
            this.bCancelar.Name = "bCancelar";
            this.bCancelar.Size = new System.Drawing.Size(80, 50);
            this.bCancelar.TabIndex = 7;
            this.bCancelar.TabStop = false;
            this.bCancelar.Text = "Cancelar";
            this.bCancelar.UseVisualStyleBackColor = true;
            this.bCancelar.Click += new System.EventHandler(this.bCancelar_Click);
            // 
            // bSalvar
            // 
            this.bSalvar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(128, 255, 255);
            this.bSalvar.FlatAppearance.BorderSize = 0;
            this.bSalvar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 104, 172);
            this.bSalvar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 104, 172);
            this.bSalvar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSalvar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bSalvar.ForeColor = System.Drawing.Color.White;
            this.bSalvar.Location = new System.Drawing.Point(437, 3);
            this.bSalvar.Name = "bSalvar";
            this.bSalvar.Size = new System.Drawing.Size(80, 50);
            this.bSalvar.TabIndex = 8;
            this.bSalvar.TabStop = false;
            this.bSalvar.Text = "Salvar";
            this.bSalvar.UseVisualStyleBackColor = true;
            this.bSalvar.Click += new System.EventHandler(this.bSalvar_Click);
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.Location = new System.Drawing.Point(7, 60);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new System.Drawing.Size(53, 19);
            this.lblCodigo.TabIndex = 60;
            this.lblCodigo.Text = "Código";
            // 
            // lblTipo
            // 
            this.lblTipo.AutoSize = true;
            this.lblTipo.Location = new System.Drawing.Point(156, 60);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Size = new System.Drawing.Size(35, 19);
            this.lblTipo.TabIndex = 62;
            this.lblTipo.Text = "Tipo";
            // 
            // lblProduto
            // 
            this.lblProduto.AutoSize = true;
            this.lblProduto.Location = new System.Drawing.Point(7, 120);
            this.lblProduto.Name = "lblProduto";
            this.lblProduto.Size = new System.Drawing.Size(57, 19);
            this.lblProduto.TabIndex = 64;
            this.lblProduto.Text = "Produto";
            // 
            // txtDescricaoProduto
            // 
            this.txtDescricaoProduto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescricaoProduto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescricaoProduto.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescricaoProduto.Location = new System.Drawing.Point(156, 142);
            this.txtDescricaoProduto.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtDescricaoProduto.Name = "txtDescricaoProduto";
            this.txtDescricaoProduto.ReadOnly = true;
            this.txtDescricaoProduto.Size = new System.Drawing.Size(533, 27);
            this.txtDescricaoProduto.TabIndex = 1;
            this.txtDescricaoProduto.TabStop = false;
            // 
            // txtCodigo
            // 
            this.txtCodigo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodigo.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigo.Location = new System.Drawing.Point(7, 82);
            this.txtCodigo.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.ReadOnly = true;
            this.txtCodigo.Size = new System.Drawing.Size(119, 27);
            this.txtCodigo.TabIndex = 71;
            this.txtCodigo.TabStop = false;
            this.txtCodigo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboTipo
            // 
            this.cboTipo.FormattingEnabled = true;
            this.cboTipo.ItemHeight = 23;
            this.cboTipo.Location = new System.Drawing.Point(156, 82);
            this.cboTipo.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.cboTipo.Name = "cboTipo";
            this.cboTipo.Size = new System.Drawing.Size(121, 29);
            this.cboTipo.TabIndex = 0;
            this.cboTipo.UseSelectable = true;
            this.cboTipo.SelectedIndexChanged += new System.EventHandler(this.cboTipo_SelectedIndexChanged);
            // 
            // txtCodigoProduto
            // 
            this.txtCodigoProduto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoProduto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodigoProduto.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoProduto.Location = new System.Drawing.Point(7, 142);
            this.txtCodigoProduto.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtCodigoProduto.Name = "txtCodigoProduto";
            this.txtCodigoProduto.Size = new System.Drawing.Size(119, 27);
            this.txtCodigoProduto.TabIndex = 1;
            this.txtCodigoProduto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCodigoProduto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigoProduto_KeyDown);
            // 
            // txtCodigoContaContabil
            // 
            this.txtCodigoContaContabil.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoContaContabil.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodigoContaContabil.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoContaContabil.Location = new System.Drawing.Point(7, 201);
            this.txtCodigoContaContabil.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtCodigoContaContabil.Name = "txtCodigoContaContabil";
            this.txtCodigoContaContabil.Size = new System.Drawing.Size(119, 27);
            this.txtCodigoContaContabil.TabIndex = 2;
            this.txtCodigoContaContabil.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCodigoContaContabil.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigoContaContabil_KeyDown);
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(7, 179);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(97, 19);
            this.metroLabel1.TabIndex = 74;
            this.metroLabel1.Text = "Conta Contábil";
            // 
            // txtDescricaoContaContabil
            // 
            this.txtDescricaoContaContabil.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescricaoContaContabil.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescricaoContaContabil.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescricaoContaContabil.Location = new System.Drawing.Point(156, 201);
            this.txtDescricaoContaContabil.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtDescricaoContaContabil.Name = "txtDescricaoContaContabil";
            this.txtDescricaoContaContabil.ReadOnly = true;
            this.txtDescricaoContaContabil.Size = new System.Drawing.Size(533, 27);
            this.txtDescricaoContaContabil.TabIndex = 73;
            this.txtDescricaoContaContabil.TabStop = false;
            // 
            // txtCodigoBemPrincipal
            // 
            this.txtCodigoBemPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoBemPrincipal.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodigoBemPrincipal.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoBemPrincipal.Location = new System.Drawing.Point(7, 318);
            this.txtCodigoBemPrincipal.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtCodigoBemPrincipal.Name = "txtCodigoBemPrincipal";
            this.txtCodigoBemPrincipal.Size = new System.Drawing.Size(119, 27);
            this.txtCodigoBemPrincipal.TabIndex = 3;
            this.txtCodigoBemPrincipal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCodigoBemPrincipal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigoBemPrincipal_KeyDown);
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(7, 296);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(90, 19);
            this.metroLabel2.TabIndex = 77;
            this.metroLabel2.Text = "Bem Principal";
            // 
            // txtDescricaoBemPrincipal
            // 
            this.txtDescricaoBemPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescricaoBemPrincipal.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescricaoBemPrincipal.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescricaoBemPrincipal.Location = new System.Drawing.Point(156, 318);
            this.txtDescricaoBemPrincipal.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtDescricaoBemPrincipal.Name = "txtDescricaoBemPrincipal";
            this.txtDescricaoBemPrincipal.ReadOnly = true;
            this.txtDescricaoBemPrincipal.Size = new System.Drawing.Size(533, 27);
            this.txtDescricaoBemPrincipal.TabIndex = 76;
            this.txtDescricaoBemPrincipal.TabStop = false;
            // 
            // txtCodigoUtilizacaoBem
            // 
            this.txtCodigoUtilizacaoBem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoUtilizacaoBem.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodigoUtilizacaoBem.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoUtilizacaoBem.Location = new System.Drawing.Point(7, 261);
            this.txtCodigoUtilizacaoBem.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtCodigoUtilizacaoBem.Name = "txtCodigoUtilizacaoBem";
            this.txtCodigoUtilizacaoBem.Size = new System.Drawing.Size(119, 27);
            this.txtCodigoUtilizacaoBem.TabIndex = 78;
            this.txtCodigoUtilizacaoBem.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCodigoUtilizacaoBem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUtilizacaoBem_KeyDown);
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.Location = new System.Drawing.Point(7, 239);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(96, 19);
            this.metroLabel3.TabIndex = 80;
            this.metroLabel3.Text = "Utilizacao Bem";
            // 
            // txtNomeUtilizacaoBem
            // 
            this.txtNomeUtilizacaoBem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNomeUtilizacaoBem.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNomeUtilizacaoBem.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNomeUtilizacaoBem.Location = new System.Drawing.Point(156, 261);
            this.txtNomeUtilizacaoBem.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtNomeUtilizacaoBem.Name = "txtNomeUtilizacaoBem";
            this.txtNomeUtilizacaoBem.ReadOnly = true;
            this.txtNomeUtilizacaoBem.Size = new System.Drawing.Size(533, 27);
            this.txtNomeUtilizacaoBem.TabIndex = 79;
            this.txtNomeUtilizacaoBem.TabStop = false;
            // 
            // FormCadBemImobilizado
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(695, 430);
            this.ControlBox = false;
            this.Controls.Add(this.txtCodigoUtilizacaoBem);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.txtNomeUtilizacaoBem);
            this.Controls.Add(this.txtCodigoBemPrincipal);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.txtDescricaoBemPrincipal);
            this.Controls.Add(this.txtCodigoContaContabil);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.txtDescricaoContaContabil);
            this.Controls.Add(this.txtCodigoProduto);
            this.Controls.Add(this.cboTipo);
            this.Controls.Add(this.lblProduto);
            this.Controls.Add(this.lblTipo);
            this.Controls.Add(this.lblCodigo);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtDescricaoProduto);
            this.Controls.Add(this.txtCodigo);
            this.MaximizeBox = false;
            this.Name = "FormCadBemImobilizado";
            this.Resizable = false;
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.Text = "Cadastro de Bens Imobilizados";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblF8;
        private System.Windows.Forms.Label lblF7;
        private System.Windows.Forms.Label lblF6;
        private System.Windows.Forms.Label lblF5;
        private System.Windows.Forms.Label lblF4;
        private System.Windows.Forms.Label lblF2;
        private System.Windows.Forms.Label lblF3;
        private System.Windows.Forms.Label lblF1;
        public System.Windows.Forms.Button bSair;
        private System.Windows.Forms.Button bImprimir;
        private System.Windows.Forms.Button bExcluir;
        private System.Windows.Forms.Button bAlterar;
        private System.Windows.Forms.Button bInserir;
        private System.Windows.Forms.Button bPesquisar;
        private System.Windows.Forms.Button bCancelar;
        private System.Windows.Forms.Button bSalvar;
        private MetroFramework.Controls.MetroLabel lblCodigo;
        private MetroFramework.Controls.MetroLabel lblTipo;
        private MetroFramework.Controls.MetroLabel lblProduto;
        private System.Windows.Forms.TextBox txtDescricaoProduto;
        private System.Windows.Forms.TextBox txtCodigo;
        private MetroFramework.Controls.MetroComboBox cboTipo;
        private System.Windows.Forms.TextBox txtCodigoProduto;
        private System.Windows.Forms.TextBox txtCodigoContaContabil;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private System.Windows.Forms.TextBox txtDescricaoContaContabil;
        private System.Windows.Forms.TextBox txtCodigoBemPrincipal;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private System.Windows.Forms.TextBox txtDescricaoBemPrincipal;
        private System.Windows.Forms.TextBox txtCodigoUtilizacaoBem;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private System.Windows.Forms.TextBox txtNomeUtilizacaoBem;
    }
}
