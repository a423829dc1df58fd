namespace GalraRex.CIH_WinForms.Cadastros.ContasContabeis
{
    partial class FormCadContasContabeis
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.metroTabControl1 = new MetroFramework.Controls.MetroTabControl();
            this.metroTabPage1 = new MetroFramework.Controls.MetroTabPage();
            this.bGerarNumero = new System.Windows.Forms.Button();
            this.bEsquemaCentrosCusto = new System.Windows.Forms.Button();
            this.txtConta = new System.Windows.Forms.MaskedTextBox();
            this.cboTipo = new MetroFramework.Controls.MetroComboBox();
            this.lblTipo = new MetroFramework.Controls.MetroLabel();
            this.chkInativo = new MetroFramework.Controls.MetroCheckBox();
            this.cboSinteticoAnalitico = new MetroFramework.Controls.MetroComboBox();
            this.lblSinteticoAnalitico = new MetroFramework.Controls.MetroLabel();
            this.lblContaReduzida = new MetroFramework.Controls.MetroLabel();
            this.txtContaReduzida = new System.Windows.Forms.TextBox();
            this.txtDescricao = new System.Windows.Forms.TextBox();
            this.lblDescricao = new MetroFramework.Controls.MetroLabel();
            this.chkBalanceteAnalitico = new MetroFramework.Controls.MetroCheckBox();
            this.cboNatureza = new MetroFramework.Controls.MetroComboBox();
            this.lblNatureza = new MetroFramework.Controls.MetroLabel();
            this.txtDigito = new System.Windows.Forms.TextBox();
            this.lblDigito = new MetroFramework.Controls.MetroLabel();
            this.lblConta = new MetroFramework.Controls.MetroLabel();
            this.metroTabPage2 = new MetroFramework.Controls.MetroTabPage();
            this.txtDataInclusaoReferenciada = new System.Windows.Forms.DateTimePicker();
            this.txtDescricaoReferenciada = new System.Windows.Forms.TextBox();
            this.lblDescricaoReferenciado = new MetroFramework.Controls.MetroLabel();
            this.txtContaReferenciadaRFB = new System.Windows.Forms.TextBox();
            this.lblContaReferenciadaRFB = new MetroFramework.Controls.MetroLabel();
            this.txtNivelReferenciada = new System.Windows.Forms.TextBox();
            this.lblNivelReferenciado = new MetroFramework.Controls.MetroLabel();
            this.lblDataInclusaoReferenciado = new MetroFramework.Controls.MetroLabel();
            this.cboSinteticoAnaliticoReferenciada = new MetroFramework.Controls.MetroComboBox();
            this.lblSinteticoAnaliticoRererenciado = new MetroFramework.Controls.MetroLabel();
            this.cboGrupoContaReferenciada = new MetroFramework.Controls.MetroComboBox();
            this.lblGrupoContaReferenciado = new MetroFramework.Controls.MetroLabel();
            this.cboNaturezaReferenciada = new MetroFramework.Controls.MetroComboBox();
            this.lblNaturezaReferenciado = new MetroFramework.Controls.MetroLabel();
            this.txtDigitoReferenciada = new System.Windows.Forms.TextBox();
            this.lblDigitoReferenciado = new MetroFramework.Controls.MetroLabel();
            this.txtContaReferenciada = new System.Windows.Forms.TextBox();
            this.lblContaReferenciado = new MetroFramework.Controls.MetroLabel();
            this.lblContaReduzidaReferenciado = new MetroFramework.Controls.MetroLabel();
            this.txtContaReduzidaReferenciada = new System.Windows.Forms.TextBox();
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
            this.chkExigeDadosPessoa = new MetroFramework.Controls.MetroCheckBox();
            this.metroTabControl1.SuspendLayout();
            this.metroTabPage1.SuspendLayout();
            this.metroTabPage2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroTabControl1
            // 
            this.metroTabControl1.Controls.Add(this.metroTabPage1);
            this.metroTabControl1.Controls.Add(this.metroTabPage2);
            this.metroTabControl1.Location = new System.Drawing.Point(0, 78);
            this.metroTabControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.metroTabControl1.Name = "metroTabControl1";
            this.metroTabControl1.SelectedIndex = 0;
            this.metroTabControl1.Size = new System.Drawing.Size(928, 358);
            this.metroTabControl1.TabIndex = 79;
            this.metroTabControl1.UseSelectable = true;
            // 
            // metroTabPage1
            // 
            this.metroTabPage1.Controls.Add(this.chkExigeDadosPessoa);
            this.metroTabPage1.Controls.Add(this.bGerarNumero);
            this.metroTabPage1.Controls.Add(this.bEsquemaCentrosCusto);
            this.metroTabPage1.Controls.Add(this.txtConta);
            this.metroTabPage1.Controls.Add(this.cboTipo);
            this.metroTabPage1.Controls.Add(this.lblTipo);
            this.metroTabPage1.Controls.Add(this.chkInativo);
            this.metroTabPage1.Controls.Add(this.cboSinteticoAnalitico);
            this.metroTabPage1.Controls.Add(this.lblSinteticoAnalitico);
            this.metroTabPage1.Controls.Add(this.lblContaReduzida);
            this.metroTabPage1.Controls.Add(this.txtContaReduzida);
            this.metroTabPage1.Controls.Add(this.txtDescricao);
            this.metroTabPage1.Controls.Add(this.lblDescricao);
            this.metroTabPage1.Controls.Add(this.chkBalanceteAnalitico);
            this.metroTabPage1.Controls.Add(this.cboNatureza);
            this.metroTabPage1.Controls.Add(this.lblNatureza);
            this.metroTabPage1.Controls.Add(this.txtDigito);
            this.metroTabPage1.Controls.Add(this.lblDigito);
            this.metroTabPage1.Controls.Add(this.lblConta);
            this.metroTabPage1.HorizontalScrollbarBarColor = true;
            this.metroTabPage1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroTabPage1.HorizontalScrollbarSize = 12;
            this.metroTabPage1.Location = new System.Drawing.Point(4, 38);
            this.metroTabPage1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.metroTabPage1.Name = "metroTabPage1";
            this.metroTabPage1.Size = new System.Drawing.Size(920, 316);
            this.metroTabPage1.TabIndex = 0;
            this.metroTabPage1.Text = "Dados do Cadastro";
            this.metroTabPage1.VerticalScrollbarBarColor = true;
            this.metroTabPage1.VerticalScrollbarHighlightOnWheel = false;
            this.metroTabPage1.VerticalScrollbarSize = 13;
            // 
            // bGerarNumero
            // 
            this.bGerarNumero.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.bGerarNumero.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bGerarNumero.FlatAppearance.BorderSize = 0;
            this.bGerarNumero.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bGerarNumero.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bGerarNumero.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bGerarNumero.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bGerarNumero.ForeColor = System.Drawing.Color.White;
            this.bGerarNumero.Location = new System.Drawing.Point(431, 124);
            this.bGerarNumero.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bGerarNumero.Name = "bGerarNumero";
            this.bGerarNumero.Size = new System.Drawing.Size(56, 33);
            this.bGerarNumero.TabIndex = 90;
            this.bGerarNumero.TabStop = false;
            this.bGerarNumero.Text = "Gerar";
            this.bGerarNumero.UseVisualStyleBackColor = false;
            this.bGerarNumero.Click += new System.EventHandler(this.BGerarNumero_Click);
            // 
            // bEsquemaCentrosCusto
            // 
            this.bEsquemaCentrosCusto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.bEsquemaCentrosCusto.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bEsquemaCentrosCusto.FlatAppearance.BorderSize = 0;
            this.bEsquemaCentrosCusto.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bEsquemaCentrosCusto.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bEsquemaCentrosCusto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bEsquemaCentrosCusto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bEsquemaCentrosCusto.ForeColor = System.Drawing.Color.White;
            this.bEsquemaCentrosCusto.Location = new System.Drawing.Point(9, 258);
            this.bEsquemaCentrosCusto.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bEsquemaCentrosCusto.Name = "bEsquemaCentrosCusto";
            this.bEsquemaCentrosCusto.Size = new System.Drawing.Size(280, 33);
            this.bEsquemaCentrosCusto.TabIndex = 89;
            this.bEsquemaCentrosCusto.TabStop = false;
            this.bEsquemaCentrosCusto.Text = "Esquema de Centros de Custo";
            this.bEsquemaCentrosCusto.UseVisualStyleBackColor = false;
            this.bEsquemaCentrosCusto.Click += new System.EventHandler(this.bEsquemaCentrosCusto_Click);
            // 
            // txtConta
            // 
            this.txtConta.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtConta.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConta.Location = new System.Drawing.Point(211, 124);
            this.txtConta.Margin = new System.Windows.Forms.Padding(20, 4, 20, 18);
            this.txtConta.Name = "txtConta";
            this.txtConta.Size = new System.Drawing.Size(222, 32);
            this.txtConta.TabIndex = 2;
            this.txtConta.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtConta.Leave += new System.EventHandler(this.txtConta_Leave);
            // 
            // cboTipo
            // 
            this.cboTipo.FormattingEnabled = true;
            this.cboTipo.ItemHeight = 24;
            this.cboTipo.Items.AddRange(new object[] {
            "C - Receitas",
            "D - Despesas",
            "O - Outros"});
            this.cboTipo.Location = new System.Drawing.Point(732, 124);
            this.cboTipo.Margin = new System.Windows.Forms.Padding(20, 4, 20, 18);
            this.cboTipo.Name = "cboTipo";
            this.cboTipo.Size = new System.Drawing.Size(180, 30);
            this.cboTipo.TabIndex = 5;
            this.cboTipo.UseSelectable = true;
            // 
            // lblTipo
            // 
            this.lblTipo.AutoSize = true;
            this.lblTipo.Location = new System.Drawing.Point(732, 97);
            this.lblTipo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Size = new System.Drawing.Size(36, 20);
            this.lblTipo.TabIndex = 88;
            this.lblTipo.Text = "Tipo";
            // 
            // chkInativo
            // 
            this.chkInativo.AutoSize = true;
            this.chkInativo.Location = new System.Drawing.Point(211, 34);
            this.chkInativo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkInativo.Name = "chkInativo";
            this.chkInativo.Size = new System.Drawing.Size(62, 17);
            this.chkInativo.TabIndex = 86;
            this.chkInativo.Text = "Inativo";
            this.chkInativo.UseSelectable = true;
            // 
            // cboSinteticoAnalitico
            // 
            this.cboSinteticoAnalitico.FormattingEnabled = true;
            this.cboSinteticoAnalitico.ItemHeight = 24;
            this.cboSinteticoAnalitico.Items.AddRange(new object[] {
            "Sintético",
            "Analítico"});
            this.cboSinteticoAnalitico.Location = new System.Drawing.Point(9, 43);
            this.cboSinteticoAnalitico.Margin = new System.Windows.Forms.Padding(20, 4, 20, 18);
            this.cboSinteticoAnalitico.Name = "cboSinteticoAnalitico";
            this.cboSinteticoAnalitico.Size = new System.Drawing.Size(160, 30);
            this.cboSinteticoAnalitico.TabIndex = 0;
            this.cboSinteticoAnalitico.UseSelectable = true;
            // 
            // lblSinteticoAnalitico
            // 
            this.lblSinteticoAnalitico.AutoSize = true;
            this.lblSinteticoAnalitico.Location = new System.Drawing.Point(8, 16);
            this.lblSinteticoAnalitico.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSinteticoAnalitico.Name = "lblSinteticoAnalitico";
            this.lblSinteticoAnalitico.Size = new System.Drawing.Size(118, 20);
            this.lblSinteticoAnalitico.TabIndex = 85;
            this.lblSinteticoAnalitico.Text = "Sintético/Analítico";
            // 
            // lblContaReduzida
            // 
            this.lblContaReduzida.AutoSize = true;
            this.lblContaReduzida.Location = new System.Drawing.Point(9, 97);
            this.lblContaReduzida.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblContaReduzida.Name = "lblContaReduzida";
            this.lblContaReduzida.Size = new System.Drawing.Size(106, 20);
            this.lblContaReduzida.TabIndex = 82;
            this.lblContaReduzida.Text = "Conta Reduzida";
            // 
            // txtContaReduzida
            // 
            this.txtContaReduzida.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtContaReduzida.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtContaReduzida.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContaReduzida.Location = new System.Drawing.Point(9, 124);
            this.txtContaReduzida.Margin = new System.Windows.Forms.Padding(20, 4, 20, 18);
            this.txtContaReduzida.Name = "txtContaReduzida";
            this.txtContaReduzida.ReadOnly = true;
            this.txtContaReduzida.Size = new System.Drawing.Size(158, 32);
            this.txtContaReduzida.TabIndex = 1;
            this.txtContaReduzida.TabStop = false;
            this.txtContaReduzida.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtDescricao
            // 
            this.txtDescricao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescricao.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescricao.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescricao.Location = new System.Drawing.Point(9, 203);
            this.txtDescricao.Margin = new System.Windows.Forms.Padding(20, 4, 20, 18);
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(903, 32);
            this.txtDescricao.TabIndex = 6;
            // 
            // lblDescricao
            // 
            this.lblDescricao.AutoSize = true;
            this.lblDescricao.Location = new System.Drawing.Point(9, 176);
            this.lblDescricao.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.Size = new System.Drawing.Size(70, 20);
            this.lblDescricao.TabIndex = 81;
            this.lblDescricao.Text = "Descrição";
            // 
            // chkBalanceteAnalitico
            // 
            this.chkBalanceteAnalitico.AutoSize = true;
            this.chkBalanceteAnalitico.Location = new System.Drawing.Point(211, 60);
            this.chkBalanceteAnalitico.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkBalanceteAnalitico.Name = "chkBalanceteAnalitico";
            this.chkBalanceteAnalitico.Size = new System.Drawing.Size(132, 17);
            this.chkBalanceteAnalitico.TabIndex = 79;
            this.chkBalanceteAnalitico.Text = "Balancete Analítico";
            this.chkBalanceteAnalitico.UseSelectable = true;
            // 
            // cboNatureza
            // 
            this.cboNatureza.FormattingEnabled = true;
            this.cboNatureza.ItemHeight = 24;
            this.cboNatureza.Items.AddRange(new object[] {
            "C",
            "D"});
            this.cboNatureza.Location = new System.Drawing.Point(609, 124);
            this.cboNatureza.Margin = new System.Windows.Forms.Padding(20, 4, 20, 18);
            this.cboNatureza.Name = "cboNatureza";
            this.cboNatureza.Size = new System.Drawing.Size(81, 30);
            this.cboNatureza.TabIndex = 4;
            this.cboNatureza.UseSelectable = true;
            // 
            // lblNatureza
            // 
            this.lblNatureza.AutoSize = true;
            this.lblNatureza.Location = new System.Drawing.Point(609, 97);
            this.lblNatureza.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNatureza.Name = "lblNatureza";
            this.lblNatureza.Size = new System.Drawing.Size(66, 20);
            this.lblNatureza.TabIndex = 77;
            this.lblNatureza.Text = "Natureza";
            // 
            // txtDigito
            // 
            this.txtDigito.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDigito.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDigito.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDigito.Location = new System.Drawing.Point(511, 124);
            this.txtDigito.Margin = new System.Windows.Forms.Padding(20, 4, 20, 18);
            this.txtDigito.MaxLength = 2;
            this.txtDigito.Name = "txtDigito";
            this.txtDigito.ReadOnly = true;
            this.txtDigito.Size = new System.Drawing.Size(58, 32);
            this.txtDigito.TabIndex = 3;
            this.txtDigito.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDigito
            // 
            this.lblDigito.AutoSize = true;
            this.lblDigito.Location = new System.Drawing.Point(511, 97);
            this.lblDigito.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDigito.Name = "lblDigito";
            this.lblDigito.Size = new System.Drawing.Size(45, 20);
            this.lblDigito.TabIndex = 68;
            this.lblDigito.Text = "Digito";
            // 
            // lblConta
            // 
            this.lblConta.AutoSize = true;
            this.lblConta.Location = new System.Drawing.Point(208, 97);
            this.lblConta.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblConta.Name = "lblConta";
            this.lblConta.Size = new System.Drawing.Size(45, 20);
            this.lblConta.TabIndex = 66;
            this.lblConta.Text = "Conta";
            // 
            // metroTabPage2
            // 
            this.metroTabPage2.Controls.Add(this.txtDataInclusaoReferenciada);
            this.metroTabPage2.Controls.Add(this.txtDescricaoReferenciada);
            this.metroTabPage2.Controls.Add(this.lblDescricaoReferenciado);
            this.metroTabPage2.Controls.Add(this.txtContaReferenciadaRFB);
            this.metroTabPage2.Controls.Add(this.lblContaReferenciadaRFB);
            this.metroTabPage2.Controls.Add(this.txtNivelReferenciada);
            this.metroTabPage2.Controls.Add(this.lblNivelReferenciado);
            this.metroTabPage2.Controls.Add(this.lblDataInclusaoReferenciado);
            this.metroTabPage2.Controls.Add(this.cboSinteticoAnaliticoReferenciada);
            this.metroTabPage2.Controls.Add(this.lblSinteticoAnaliticoRererenciado);
            this.metroTabPage2.Controls.Add(this.cboGrupoContaReferenciada);
            this.metroTabPage2.Controls.Add(this.lblGrupoContaReferenciado);
            this.metroTabPage2.Controls.Add(this.cboNaturezaReferenciada);
            this.metroTabPage2.Controls.Add(this.lblNaturezaReferenciado);
            this.metroTabPage2.Controls.Add(this.txtDigitoReferenciada);
            this.metroTabPage2.Controls.Add(this.lblDigitoReferenciado);
            this.metroTabPage2.Controls.Add(this.txtContaReferenciada);
            this.metroTabPage2.Controls.Add(this.lblContaReferenciado);
            this.metroTabPage2.Controls.Add(this.lblContaReduzidaReferenciado);
            this.metroTabPage2.Controls.Add(this.txtContaReduzidaReferenciada);
            this.metroTabPage2.HorizontalScrollbarBarColor = true;
            this.metroTabPage2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroTabPage2.HorizontalScrollbarSize = 12;
            this.metroTabPage2.Location = new System.Drawing.Point(4, 38);
            this.metroTabPage2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.metroTabPage2.Name = "metroTabPage2";
            this.metroTabPage2.Size = new System.Drawing.Size(920, 316);
            this.metroTabPage2.TabIndex = 1;
            this.metroTabPage2.Text = "Dados da Conta Referênciada";
            this.metroTabPage2.VerticalScrollbarBarColor = true;
            this.metroTabPage2.VerticalScrollbarHighlightOnWheel = false;
            this.metroTabPage2.VerticalScrollbarSize = 13;
            // 
            // txtDataInclusaoReferenciada
            // 
            this.txtDataInclusaoReferenciada.Font = new System.Drawing.Font("Tahoma", 14F);
            this.txtDataInclusaoReferenciada.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtDataInclusaoReferenciada.Location = new System.Drawing.Point(207, 127);
            this.txtDataInclusaoReferenciada.Margin = new System.Windows.Forms.Padding(20, 4, 20, 18);
            this.txtDataInclusaoReferenciada.Name = "txtDataInclusaoReferenciada";
            this.txtDataInclusaoReferenciada.Size = new System.Drawing.Size(157, 36);
            this.txtDataInclusaoReferenciada.TabIndex = 14;
            // 
            // txtDescricaoReferenciada
            // 
            this.txtDescricaoReferenciada.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescricaoReferenciada.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescricaoReferenciada.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescricaoReferenciada.Location = new System.Drawing.Point(9, 208);
            this.txtDescricaoReferenciada.Margin = new System.Windows.Forms.Padding(20, 4, 20, 18);
            this.txtDescricaoReferenciada.Name = "txtDescricaoReferenciada";
            this.txtDescricaoReferenciada.Size = new System.Drawing.Size(903, 32);
            this.txtDescricaoReferenciada.TabIndex = 17;
            // 
            // lblDescricaoReferenciado
            // 
            this.lblDescricaoReferenciado.AutoSize = true;
            this.lblDescricaoReferenciado.Location = new System.Drawing.Point(9, 181);
            this.lblDescricaoReferenciado.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDescricaoReferenciado.Name = "lblDescricaoReferenciado";
            this.lblDescricaoReferenciado.Size = new System.Drawing.Size(70, 20);
            this.lblDescricaoReferenciado.TabIndex = 106;
            this.lblDescricaoReferenciado.Text = "Descrição";
            // 
            // txtContaReferenciadaRFB
            // 
            this.txtContaReferenciadaRFB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtContaReferenciadaRFB.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtContaReferenciadaRFB.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContaReferenciadaRFB.Location = new System.Drawing.Point(504, 127);
            this.txtContaReferenciadaRFB.Margin = new System.Windows.Forms.Padding(20, 4, 20, 18);
            this.txtContaReferenciadaRFB.Name = "txtContaReferenciadaRFB";
            this.txtContaReferenciadaRFB.Size = new System.Drawing.Size(402, 32);
            this.txtContaReferenciadaRFB.TabIndex = 16;
            // 
            // lblContaReferenciadaRFB
            // 
            this.lblContaReferenciadaRFB.AutoSize = true;
            this.lblContaReferenciadaRFB.Location = new System.Drawing.Point(504, 100);
            this.lblContaReferenciadaRFB.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblContaReferenciadaRFB.Name = "lblContaReferenciadaRFB";
            this.lblContaReferenciadaRFB.Size = new System.Drawing.Size(157, 20);
            this.lblContaReferenciadaRFB.TabIndex = 104;
            this.lblContaReferenciadaRFB.Text = "Conta Referenciada RFB";
            // 
            // txtNivelReferenciada
            // 
            this.txtNivelReferenciada.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNivelReferenciada.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNivelReferenciada.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNivelReferenciada.Location = new System.Drawing.Point(405, 127);
            this.txtNivelReferenciada.Margin = new System.Windows.Forms.Padding(20, 4, 20, 18);
            this.txtNivelReferenciada.MaxLength = 2;
            this.txtNivelReferenciada.Name = "txtNivelReferenciada";
            this.txtNivelReferenciada.Size = new System.Drawing.Size(58, 32);
            this.txtNivelReferenciada.TabIndex = 15;
            this.txtNivelReferenciada.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNivelReferenciado
            // 
            this.lblNivelReferenciado.AutoSize = true;
            this.lblNivelReferenciado.Location = new System.Drawing.Point(405, 100);
            this.lblNivelReferenciado.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNivelReferenciado.Name = "lblNivelReferenciado";
            this.lblNivelReferenciado.Size = new System.Drawing.Size(41, 20);
            this.lblNivelReferenciado.TabIndex = 102;
            this.lblNivelReferenciado.Text = "Nível";
            // 
            // lblDataInclusaoReferenciado
            // 
            this.lblDataInclusaoReferenciado.AutoSize = true;
            this.lblDataInclusaoReferenciado.Location = new System.Drawing.Point(207, 100);
            this.lblDataInclusaoReferenciado.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDataInclusaoReferenciado.Name = "lblDataInclusaoReferenciado";
            this.lblDataInclusaoReferenciado.Size = new System.Drawing.Size(91, 20);
            this.lblDataInclusaoReferenciado.TabIndex = 99;
            this.lblDataInclusaoReferenciado.Text = "Data Inclusão";
            // 
            // cboSinteticoAnaliticoReferenciada
            // 
            this.cboSinteticoAnaliticoReferenciada.FormattingEnabled = true;
            this.cboSinteticoAnaliticoReferenciada.ItemHeight = 23;
            this.cboSinteticoAnaliticoReferenciada.Items.AddRange(new object[] {
            "Sintético",
            "Analítico"});
            this.cboSinteticoAnaliticoReferenciada.Location = new System.Drawing.Point(9, 46);
            this.cboSinteticoAnaliticoReferenciada.Margin = new System.Windows.Forms.Padding(20, 4, 20, 18);
            this.cboSinteticoAnaliticoReferenciada.Name = "cboSinteticoAnaliticoReferenciada";
            this.cboSinteticoAnaliticoReferenciada.Size = new System.Drawing.Size(157, 29);
            this.cboSinteticoAnaliticoReferenciada.TabIndex = 8;
            this.cboSinteticoAnaliticoReferenciada.UseSelectable = true;
            // 
            // lblSinteticoAnaliticoRererenciado
            // 
            this.lblSinteticoAnaliticoRererenciado.AutoSize = true;
            this.lblSinteticoAnaliticoRererenciado.Location = new System.Drawing.Point(9, 18);
            this.lblSinteticoAnaliticoRererenciado.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSinteticoAnaliticoRererenciado.Name = "lblSinteticoAnaliticoRererenciado";
            this.lblSinteticoAnaliticoRererenciado.Size = new System.Drawing.Size(118, 20);
            this.lblSinteticoAnaliticoRererenciado.TabIndex = 98;
            this.lblSinteticoAnaliticoRererenciado.Text = "Sintético/Analítico";
            // 
            // cboGrupoContaReferenciada
            // 
            this.cboGrupoContaReferenciada.FormattingEnabled = true;
            this.cboGrupoContaReferenciada.ItemHeight = 23;
            this.cboGrupoContaReferenciada.Items.AddRange(new object[] {
            "01 - Ativo",
            "02 - Passivo",
            "03 - Patrimônio líquido",
            "04 - Contas de Resultado",
            "05 - Contas de Compensação",
            "09 - Outras"});
            this.cboGrupoContaReferenciada.Location = new System.Drawing.Point(9, 127);
            this.cboGrupoContaReferenciada.Margin = new System.Windows.Forms.Padding(20, 4, 20, 18);
            this.cboGrupoContaReferenciada.Name = "cboGrupoContaReferenciada";
            this.cboGrupoContaReferenciada.Size = new System.Drawing.Size(160, 29);
            this.cboGrupoContaReferenciada.TabIndex = 13;
            this.cboGrupoContaReferenciada.UseSelectable = true;
            // 
            // lblGrupoContaReferenciado
            // 
            this.lblGrupoContaReferenciado.AutoSize = true;
            this.lblGrupoContaReferenciado.Location = new System.Drawing.Point(9, 100);
            this.lblGrupoContaReferenciado.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblGrupoContaReferenciado.Name = "lblGrupoContaReferenciado";
            this.lblGrupoContaReferenciado.Size = new System.Drawing.Size(108, 20);
            this.lblGrupoContaReferenciado.TabIndex = 96;
            this.lblGrupoContaReferenciado.Text = "Grupo de Conta";
            // 
            // cboNaturezaReferenciada
            // 
            this.cboNaturezaReferenciada.FormattingEnabled = true;
            this.cboNaturezaReferenciada.ItemHeight = 23;
            this.cboNaturezaReferenciada.Items.AddRange(new object[] {
            "C",
            "D"});
            this.cboNaturezaReferenciada.Location = new System.Drawing.Point(824, 46);
            this.cboNaturezaReferenciada.Margin = new System.Windows.Forms.Padding(20, 4, 20, 18);
            this.cboNaturezaReferenciada.Name = "cboNaturezaReferenciada";
            this.cboNaturezaReferenciada.Size = new System.Drawing.Size(81, 29);
            this.cboNaturezaReferenciada.TabIndex = 12;
            this.cboNaturezaReferenciada.UseSelectable = true;
            // 
            // lblNaturezaReferenciado
            // 
            this.lblNaturezaReferenciado.AutoSize = true;
            this.lblNaturezaReferenciado.Location = new System.Drawing.Point(824, 18);
            this.lblNaturezaReferenciado.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNaturezaReferenciado.Name = "lblNaturezaReferenciado";
            this.lblNaturezaReferenciado.Size = new System.Drawing.Size(66, 20);
            this.lblNaturezaReferenciado.TabIndex = 94;
            this.lblNaturezaReferenciado.Text = "Natureza";
            // 
            // txtDigitoReferenciada
            // 
            this.txtDigitoReferenciada.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDigitoReferenciada.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDigitoReferenciada.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDigitoReferenciada.Location = new System.Drawing.Point(725, 46);
            this.txtDigitoReferenciada.Margin = new System.Windows.Forms.Padding(20, 4, 20, 18);
            this.txtDigitoReferenciada.MaxLength = 2;
            this.txtDigitoReferenciada.Name = "txtDigitoReferenciada";
            this.txtDigitoReferenciada.Size = new System.Drawing.Size(58, 32);
            this.txtDigitoReferenciada.TabIndex = 11;
            this.txtDigitoReferenciada.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDigitoReferenciado
            // 
            this.lblDigitoReferenciado.AutoSize = true;
            this.lblDigitoReferenciado.Location = new System.Drawing.Point(725, 18);
            this.lblDigitoReferenciado.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDigitoReferenciado.Name = "lblDigitoReferenciado";
            this.lblDigitoReferenciado.Size = new System.Drawing.Size(45, 20);
            this.lblDigitoReferenciado.TabIndex = 92;
            this.lblDigitoReferenciado.Text = "Digito";
            // 
            // txtContaReferenciada
            // 
            this.txtContaReferenciada.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtContaReferenciada.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtContaReferenciada.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContaReferenciada.Location = new System.Drawing.Point(405, 46);
            this.txtContaReferenciada.Margin = new System.Windows.Forms.Padding(20, 4, 20, 18);
            this.txtContaReferenciada.Name = "txtContaReferenciada";
            this.txtContaReferenciada.Size = new System.Drawing.Size(279, 32);
            this.txtContaReferenciada.TabIndex = 10;
            // 
            // lblContaReferenciado
            // 
            this.lblContaReferenciado.AutoSize = true;
            this.lblContaReferenciado.Location = new System.Drawing.Point(405, 18);
            this.lblContaReferenciado.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblContaReferenciado.Name = "lblContaReferenciado";
            this.lblContaReferenciado.Size = new System.Drawing.Size(45, 20);
            this.lblContaReferenciado.TabIndex = 90;
            this.lblContaReferenciado.Text = "Conta";
            // 
            // lblContaReduzidaReferenciado
            // 
            this.lblContaReduzidaReferenciado.AutoSize = true;
            this.lblContaReduzidaReferenciado.Location = new System.Drawing.Point(207, 18);
            this.lblContaReduzidaReferenciado.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblContaReduzidaReferenciado.Name = "lblContaReduzidaReferenciado";
            this.lblContaReduzidaReferenciado.Size = new System.Drawing.Size(106, 20);
            this.lblContaReduzidaReferenciado.TabIndex = 84;
            this.lblContaReduzidaReferenciado.Text = "Conta Reduzida";
            // 
            // txtContaReduzidaReferenciada
            // 
            this.txtContaReduzidaReferenciada.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtContaReduzidaReferenciada.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtContaReduzidaReferenciada.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContaReduzidaReferenciada.Location = new System.Drawing.Point(207, 46);
            this.txtContaReduzidaReferenciada.Margin = new System.Windows.Forms.Padding(20, 4, 20, 18);
            this.txtContaReduzidaReferenciada.Name = "txtContaReduzidaReferenciada";
            this.txtContaReduzidaReferenciada.Size = new System.Drawing.Size(158, 32);
            this.txtContaReduzidaReferenciada.TabIndex = 9;
            this.txtContaReduzidaReferenciada.TabStop = false;
            this.txtContaReduzidaReferenciada.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.bSair);
            this.panel1.Controls.Add(this.bImprimir);
            this.panel1.Controls.Add(this.bExcluir);
            this.panel1.Controls.Add(this.bAlterar);
            this.panel1.Controls.Add(this.bInserir);
            this.panel1.Controls.Add(this.bPesquisar);
            this.panel1.Controls.Add(this.bCancelar);
            this.panel1.Controls.Add(this.bSalvar);
            this.panel1.Location = new System.Drawing.Point(0, 443);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(979, 86);
            this.panel1.TabIndex = 80;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.panel2.Controls.Add(this.lblF8);
            this.panel2.Controls.Add(this.lblF7);
            this.panel2.Controls.Add(this.lblF6);
            this.panel2.Controls.Add(this.lblF5);
            this.panel2.Controls.Add(this.lblF4);
            this.panel2.Controls.Add(this.lblF2);
            this.panel2.Controls.Add(this.lblF3);
            this.panel2.Controls.Add(this.lblF1);
            this.panel2.Location = new System.Drawing.Point(0, 64);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1084, 22);
            this.panel2.TabIndex = 88;
            // 
            // lblF8
            // 
            this.lblF8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.lblF8.ForeColor = System.Drawing.Color.White;
            this.lblF8.Location = new System.Drawing.Point(812, 1);
            this.lblF8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblF8.Name = "lblF8";
            this.lblF8.Size = new System.Drawing.Size(107, 16);
            this.lblF8.TabIndex = 10;
            this.lblF8.Text = " F8";
            this.lblF8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblF7
            // 
            this.lblF7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.lblF7.ForeColor = System.Drawing.Color.White;
            this.lblF7.Location = new System.Drawing.Point(697, 1);
            this.lblF7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblF7.Name = "lblF7";
            this.lblF7.Size = new System.Drawing.Size(107, 16);
            this.lblF7.TabIndex = 9;
            this.lblF7.Text = " F7";
            this.lblF7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblF6
            // 
            this.lblF6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.lblF6.ForeColor = System.Drawing.Color.White;
            this.lblF6.Location = new System.Drawing.Point(583, 1);
            this.lblF6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblF6.Name = "lblF6";
            this.lblF6.Size = new System.Drawing.Size(107, 16);
            this.lblF6.TabIndex = 8;
            this.lblF6.Text = " F6";
            this.lblF6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblF5
            // 
            this.lblF5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.lblF5.ForeColor = System.Drawing.Color.White;
            this.lblF5.Location = new System.Drawing.Point(468, 1);
            this.lblF5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblF5.Name = "lblF5";
            this.lblF5.Size = new System.Drawing.Size(107, 16);
            this.lblF5.TabIndex = 7;
            this.lblF5.Text = " F5";
            this.lblF5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblF4
            // 
            this.lblF4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.lblF4.ForeColor = System.Drawing.Color.White;
            this.lblF4.Location = new System.Drawing.Point(353, 1);
            this.lblF4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblF4.Name = "lblF4";
            this.lblF4.Size = new System.Drawing.Size(107, 16);
            this.lblF4.TabIndex = 6;
            this.lblF4.Text = " F4";
            this.lblF4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblF2
            // 
            this.lblF2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.lblF2.ForeColor = System.Drawing.Color.White;
            this.lblF2.Location = new System.Drawing.Point(124, 1);
            this.lblF2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblF2.Name = "lblF2";
            this.lblF2.Size = new System.Drawing.Size(107, 16);
            this.lblF2.TabIndex = 5;
            this.lblF2.Text = " F2";
            this.lblF2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblF3
            // 
            this.lblF3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.lblF3.ForeColor = System.Drawing.Color.White;
            this.lblF3.Location = new System.Drawing.Point(239, 1);
            this.lblF3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblF3.Name = "lblF3";
            this.lblF3.Size = new System.Drawing.Size(107, 16);
            this.lblF3.TabIndex = 4;
            this.lblF3.Text = " F3";
            this.lblF3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblF1
            // 
            this.lblF1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.lblF1.ForeColor = System.Drawing.Color.White;
            this.lblF1.Location = new System.Drawing.Point(9, 1);
            this.lblF1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblF1.Name = "lblF1";
            this.lblF1.Size = new System.Drawing.Size(107, 16);
            this.lblF1.TabIndex = 3;
            this.lblF1.Text = " F1";
            this.lblF1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bSair
            // 
            this.bSair.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bSair.FlatAppearance.BorderSize = 0;
            this.bSair.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bSair.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bSair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSair.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bSair.ForeColor = System.Drawing.Color.White;
            this.bSair.Location = new System.Drawing.Point(812, 4);
            this.bSair.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bSair.Name = "bSair";
            this.bSair.Size = new System.Drawing.Size(107, 62);
            this.bSair.TabIndex = 10;
            this.bSair.TabStop = false;
            this.bSair.Text = "Sair";
            this.bSair.UseVisualStyleBackColor = true;
            this.bSair.Click += new System.EventHandler(this.bSair_Click);
            // 
            // bImprimir
            // 
            this.bImprimir.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.bImprimir.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bImprimir.FlatAppearance.BorderSize = 0;
            this.bImprimir.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bImprimir.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bImprimir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bImprimir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bImprimir.ForeColor = System.Drawing.Color.White;
            this.bImprimir.Location = new System.Drawing.Point(697, 4);
            this.bImprimir.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bImprimir.Name = "bImprimir";
            this.bImprimir.Size = new System.Drawing.Size(107, 62);
            this.bImprimir.TabIndex = 9;
            this.bImprimir.TabStop = false;
            this.bImprimir.Text = "Imprimir";
            this.bImprimir.UseVisualStyleBackColor = false;
            this.bImprimir.Click += new System.EventHandler(this.bImprimir_Click);
            // 
            // bExcluir
            // 
            this.bExcluir.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bExcluir.FlatAppearance.BorderSize = 0;
            this.bExcluir.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bExcluir.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bExcluir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bExcluir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bExcluir.ForeColor = System.Drawing.Color.White;
            this.bExcluir.Location = new System.Drawing.Point(353, 4);
            this.bExcluir.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bExcluir.Name = "bExcluir";
            this.bExcluir.Size = new System.Drawing.Size(107, 62);
            this.bExcluir.TabIndex = 6;
            this.bExcluir.TabStop = false;
            this.bExcluir.Text = "Excluir";
            this.bExcluir.UseVisualStyleBackColor = true;
            this.bExcluir.Click += new System.EventHandler(this.bExcluir_Click);
            // 
            // bAlterar
            // 
            this.bAlterar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bAlterar.FlatAppearance.BorderSize = 0;
            this.bAlterar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bAlterar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bAlterar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bAlterar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bAlterar.ForeColor = System.Drawing.Color.White;
            this.bAlterar.Location = new System.Drawing.Point(239, 4);
            this.bAlterar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bAlterar.Name = "bAlterar";
            this.bAlterar.Size = new System.Drawing.Size(107, 62);
            this.bAlterar.TabIndex = 5;
            this.bAlterar.TabStop = false;
            this.bAlterar.Text = "Alterar";
            this.bAlterar.UseVisualStyleBackColor = true;
            this.bAlterar.Click += new System.EventHandler(this.bAlterar_Click);
            // 
            // bInserir
            // 
            this.bInserir.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bInserir.FlatAppearance.BorderSize = 0;
            this.bInserir.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bInserir.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bInserir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bInserir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bInserir.ForeColor = System.Drawing.Color.White;
            this.bInserir.Location = new System.Drawing.Point(124, 4);
            this.bInserir.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bInserir.Name = "bInserir";
            this.bInserir.Size = new System.Drawing.Size(107, 62);
            this.bInserir.TabIndex = 4;
            this.bInserir.TabStop = false;
            this.bInserir.Text = "Inserir";
            this.bInserir.UseVisualStyleBackColor = true;
            this.bInserir.Click += new System.EventHandler(this.bInserir_Click);
            // 
            // bPesquisar
            // 
            this.bPesquisar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bPesquisar.FlatAppearance.BorderSize = 0;
            this.bPesquisar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bPesquisar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bPesquisar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bPesquisar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bPesquisar.ForeColor = System.Drawing.Color.White;
            this.bPesquisar.Location = new System.Drawing.Point(9, 4);
            this.bPesquisar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bPesquisar.Name = "bPesquisar";
            this.bPesquisar.Size = new System.Drawing.Size(107, 62);
            this.bPesquisar.TabIndex = 3;
            this.bPesquisar.TabStop = false;
            this.bPesquisar.Text = "Pesquisar";
            this.bPesquisar.UseVisualStyleBackColor = true;
            this.bPesquisar.Click += new System.EventHandler(this.bPesquisar_Click);
            // 
            // bCancelar
            // 
            this.bCancelar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bCancelar.FlatAppearance.BorderSize = 0;
            this.bCancelar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bCancelar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCancelar.ForeColor = System.Drawing.Color.White;
            this.bCancelar.Location = new System.Drawing.Point(468, 4);
            this.bCancelar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bCancelar.Name = "bCancelar";
            this.bCancelar.Size = new System.Drawing.Size(107, 62);
            this.bCancelar.TabIndex = 7;
            this.bCancelar.TabStop = false;
            this.bCancelar.Text = "Cancelar";
            this.bCancelar.UseVisualStyleBackColor = true;
            this.bCancelar.Click += new System.EventHandler(this.bCancelar_Click);
            // 
            // bSalvar
            // 
            this.bSalvar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bSalvar.FlatAppearance.BorderSize = 0;
            this.bSalvar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bSalvar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bSalvar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSalvar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bSalvar.ForeColor = System.Drawing.Color.White;
            this.bSalvar.Location = new System.Drawing.Point(583, 4);
            this.bSalvar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bSalvar.Name = "bSalvar";
            this.bSalvar.Size = new System.Drawing.Size(107, 62);
            this.bSalvar.TabIndex = 8;
            this.bSalvar.TabStop = false;
            this.bSalvar.Text = "Salvar";
            this.bSalvar.UseVisualStyleBackColor = true;
            this.bSalvar.Click += new System.EventHandler(this.bSalvar_Click);
            // 
            // chkExigeDadosPessoa
            // 
            this.chkExigeDadosPessoa.AutoSize = true;
            this.chkExigeDadosPessoa.Location = new System.Drawing.Point(394, 34);
            this.chkExigeDadosPessoa.Margin = new System.Windows.Forms.Padding(4);
            this.chkExigeDadosPessoa.Name = "chkExigeDadosPessoa";
            this.chkExigeDadosPessoa.Size = new System.Drawing.Size(142, 17);
            this.chkExigeDadosPessoa.TabIndex = 91;
            this.chkExigeDadosPessoa.Text = "Exige Dados Pessoa";
            this.chkExigeDadosPessoa.UseSelectable = true;
            // 
            // FormCadContasContabeis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(927, 529);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.metroTabControl1);
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "FormCadContasContabeis";
            this.Padding = new System.Windows.Forms.Padding(36, 91, 36, 31);
            this.Resizable = false;
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.Text = "Cadastro de Contas Contábeis";
            this.metroTabControl1.ResumeLayout(false);
            this.metroTabPage1.ResumeLayout(false);
            this.metroTabPage1.PerformLayout();
            this.metroTabPage2.ResumeLayout(false);
            this.metroTabPage2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroTabControl metroTabControl1;
        private MetroFramework.Controls.MetroTabPage metroTabPage1;
        private MetroFramework.Controls.MetroTabPage metroTabPage2;
        private MetroFramework.Controls.MetroCheckBox chkInativo;
        private MetroFramework.Controls.MetroComboBox cboSinteticoAnalitico;
        private MetroFramework.Controls.MetroLabel lblSinteticoAnalitico;
        private MetroFramework.Controls.MetroLabel lblContaReduzida;
        private System.Windows.Forms.TextBox txtContaReduzida;
        private System.Windows.Forms.TextBox txtDescricao;
        private MetroFramework.Controls.MetroLabel lblDescricao;
        private MetroFramework.Controls.MetroCheckBox chkBalanceteAnalitico;
        private MetroFramework.Controls.MetroComboBox cboNatureza;
        private MetroFramework.Controls.MetroLabel lblNatureza;
        private System.Windows.Forms.TextBox txtDigito;
        private MetroFramework.Controls.MetroLabel lblDigito;
        private MetroFramework.Controls.MetroLabel lblConta;
        private MetroFramework.Controls.MetroComboBox cboTipo;
        private MetroFramework.Controls.MetroLabel lblTipo;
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
        private MetroFramework.Controls.MetroLabel lblContaReduzidaReferenciado;
        private System.Windows.Forms.TextBox txtContaReduzidaReferenciada;
        private System.Windows.Forms.TextBox txtDescricaoReferenciada;
        private MetroFramework.Controls.MetroLabel lblDescricaoReferenciado;
        private System.Windows.Forms.TextBox txtContaReferenciadaRFB;
        private MetroFramework.Controls.MetroLabel lblContaReferenciadaRFB;
        private System.Windows.Forms.TextBox txtNivelReferenciada;
        private MetroFramework.Controls.MetroLabel lblNivelReferenciado;
        private MetroFramework.Controls.MetroLabel lblDataInclusaoReferenciado;
        private MetroFramework.Controls.MetroComboBox cboSinteticoAnaliticoReferenciada;
        private MetroFramework.Controls.MetroLabel lblSinteticoAnaliticoRererenciado;
        private MetroFramework.Controls.MetroComboBox cboGrupoContaReferenciada;
        private MetroFramework.Controls.MetroLabel lblGrupoContaReferenciado;
        private MetroFramework.Controls.MetroComboBox cboNaturezaReferenciada;
        private MetroFramework.Controls.MetroLabel lblNaturezaReferenciado;
        private System.Windows.Forms.TextBox txtDigitoReferenciada;
        private MetroFramework.Controls.MetroLabel lblDigitoReferenciado;
        private System.Windows.Forms.TextBox txtContaReferenciada;
        private MetroFramework.Controls.MetroLabel lblContaReferenciado;
        private System.Windows.Forms.DateTimePicker txtDataInclusaoReferenciada;
        private System.Windows.Forms.MaskedTextBox txtConta;
        private System.Windows.Forms.Button bEsquemaCentrosCusto;
        private System.Windows.Forms.Button bGerarNumero;
        private MetroFramework.Controls.MetroCheckBox chkExigeDadosPessoa;
    }
}
