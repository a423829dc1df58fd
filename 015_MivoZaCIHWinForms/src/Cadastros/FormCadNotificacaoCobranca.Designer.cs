namespace MivoZa.CIH_WinForms.Cadastros
{
    partial class FormCadNotificacaoCobranca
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCadNotificacaoCobranca));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblF8 = new System.Windows.Forms.Label();
            this.lblF6 = new System.Windows.Forms.Label();
            this.lblF5 = new System.Windows.Forms.Label();
            this.lblF4 = new System.Windows.Forms.Label();
            this.lblF2 = new System.Windows.Forms.Label();
            this.lblF3 = new System.Windows.Forms.Label();
            this.lblF1 = new System.Windows.Forms.Label();
            this.bSair = new System.Windows.Forms.Button();
            this.bExcluir = new System.Windows.Forms.Button();
            this.bAlterar = new System.Windows.Forms.Button();
            this.bInserir = new System.Windows.Forms.Button();
            this.bPesquisar = new System.Windows.Forms.Button();
            this.bCancelar = new System.Windows.Forms.Button();
            this.bSalvar = new System.Windows.Forms.Button();
            this.lblCodigoConfiguracaoBancaria = new MetroFramework.Controls.MetroLabel();
            this.painelAbado = new MetroFramework.Controls.MetroTabControl();
            this.tabConfiguracoesGerais = new MetroFramework.Controls.MetroTabPage();
            this.lblCodigoConfiguracaoEmail = new MetroFramework.Controls.MetroLabel();
            this.lblTipoDocumento = new MetroFramework.Controls.MetroLabel();
            this.lblConfiguracaoBancaria = new MetroFramework.Controls.MetroLabel();
            this.lblCodigo = new MetroFramework.Controls.MetroLabel();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.txtCodigoConfiguracaoBoleto = new System.Windows.Forms.TextBox();
            this.txtDescricaoConfiguracaoBoleto = new System.Windows.Forms.TextBox();
            this.txtDescricao = new System.Windows.Forms.TextBox();
            this.lblDescricaoNotificacao = new MetroFramework.Controls.MetroLabel();
            this.lblConfiguracaoEmail = new MetroFramework.Controls.MetroLabel();
            this.txtCodigoConfiguracaoEmail = new System.Windows.Forms.TextBox();
            this.txtDescricaoConfiguracaoEmail = new System.Windows.Forms.TextBox();
            this.chkInativo = new MetroFramework.Controls.MetroCheckBox();
            this.cboTipoDocumento = new MetroFramework.Controls.MetroComboBox();
            this.gridNotificacoes = new MetroFramework.Controls.MetroGrid();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TipoNotificacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Notificacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Objeto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bAdicionar = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.painelAbado.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridNotificacoes)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.bSair);
            this.panel1.Controls.Add(this.bExcluir);
            this.panel1.Controls.Add(this.bAlterar);
            this.panel1.Controls.Add(this.bInserir);
            this.panel1.Controls.Add(this.bPesquisar);
            this.panel1.Controls.Add(this.bCancelar);
            this.panel1.Controls.Add(this.bSalvar);
            this.panel1.Location = new System.Drawing.Point(0, 394);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(824, 70);
            this.panel1.TabIndex = 57;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(0, 104, 172);
            this.panel2.Controls.Add(this.lblF8);
            this.panel2.Controls.Add(this.lblF6);
            this.panel2.Controls.Add(this.lblF5);
            this.panel2.Controls.Add(this.lblF4);
            this.panel2.Controls.Add(this.lblF2);
            this.panel2.Controls.Add(this.lblF3);
            this.panel2.Controls.Add(this.lblF1);
            this.panel2.Location = new System.Drawing.Point(0, 50);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(858, 17);
            this.panel2.TabIndex = 88;
            // 
            // lblF8
            // 
            this.lblF8.BackColor = System.Drawing.Color.FromArgb(0, 104, 172);
            this.lblF8.ForeColor = System.Drawing.Color.White;
            this.lblF8.Location = new System.Drawing.Point(740, 2);
            this.lblF8.Name = "lblF8";
            this.lblF8.Size = new System.Drawing.Size(80, 13);
            this.lblF8.TabIndex = 10;
            this.lblF8.Text = " F8";
            this.lblF8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblF6
            // 
            this.lblF6.BackColor = System.Drawing.Color.FromArgb(0, 104, 172);
            this.lblF6.ForeColor = System.Drawing.Color.White;
            this.lblF6.Location = new System.Drawing.Point(427, 2);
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
            this.lblF5.Location = new System.Drawing.Point(344, 2);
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
            this.lblF4.Location = new System.Drawing.Point(258, 2);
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
            this.lblF2.Location = new System.Drawing.Point(86, 2);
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
            this.lblF3.Location = new System.Drawing.Point(169, 2);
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
            this.lblF1.Location = new System.Drawing.Point(0, 2);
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
            this.bSair.Location = new System.Drawing.Point(741, 0);
            this.bSair.Name = "bSair";
            this.bSair.Size = new System.Drawing.Size(80, 50);
            this.bSair.TabIndex = 23;
            this.bSair.Text = "Sair";
            this.bSair.UseVisualStyleBackColor = true;
            this.bSair.Click += new System.EventHandler(this.bSair_Click);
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
            this.bExcluir.Location = new System.Drawing.Point(258, 1);
            this.bExcluir.Name = "bExcluir";
            this.bExcluir.Size = new System.Drawing.Size(80, 50);
            this.bExcluir.TabIndex = 20;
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
            this.bAlterar.Location = new System.Drawing.Point(172, 1);
            this.bAlterar.Name = "bAlterar";
            this.bAlterar.Size = new System.Drawing.Size(80, 50);
            this.bAlterar.TabIndex = 19;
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
            this.bInserir.Location = new System.Drawing.Point(86, 1);
            this.bInserir.Name = "bInserir";
            this.bInserir.Size = new System.Drawing.Size(80, 50);
            this.bInserir.TabIndex = 18;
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
            this.bPesquisar.Location = new System.Drawing.Point(0, 1);
            this.bPesquisar.Name = "bPesquisar";
            this.bPesquisar.Size = new System.Drawing.Size(80, 50);
            this.bPesquisar.TabIndex = 17;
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
            this.bCancelar.Location = new System.Drawing.Point(344, 1);
            this.bCancelar.Name = "bCancelar";
            this.bCancelar.Size = new System.Drawing.Size(80, 50);
            this.bCancelar.TabIndex = 21;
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
            this.bSalvar.Location = new System.Drawing.Point(427, 1);
            this.bSalvar.Name = "bSalvar";
            this.bSalvar.Size = new System.Drawing.Size(80, 50);
            this.bSalvar.TabIndex = 22;
            this.bSalvar.Text = "Salvar";
            this.bSalvar.UseVisualStyleBackColor = true;
            this.bSalvar.Click += new System.EventHandler(this.bSalvar_Click);
            // 
            // lblCodigoConfiguracaoBancaria
            // 
            this.lblCodigoConfiguracaoBancaria.AutoSize = true;
            this.lblCodigoConfiguracaoBancaria.Location = new System.Drawing.Point(7, 113);
            this.lblCodigoConfiguracaoBancaria.Name = "lblCodigoConfiguracaoBancaria";
            this.lblCodigoConfiguracaoBancaria.Size = new System.Drawing.Size(53, 19);
            this.lblCodigoConfiguracaoBancaria.TabIndex = 58;
            this.lblCodigoConfiguracaoBancaria.Text = "Código";
            // 
            // painelAbado
            // 
            this.painelAbado.Controls.Add(this.tabConfiguracoesGerais);
            this.painelAbado.Location = new System.Drawing.Point(3, 164);
            this.painelAbado.Name = "painelAbado";
            this.painelAbado.SelectedIndex = 0;
            this.painelAbado.Size = new System.Drawing.Size(813, 44);
            this.painelAbado.TabIndex = 70;
            this.painelAbado.UseSelectable = true;
            // 
            // tabConfiguracoesGerais
            // 
            this.tabConfiguracoesGerais.HorizontalScrollbarBarColor = true;
            this.tabConfiguracoesGerais.HorizontalScrollbarHighlightOnWheel = false;
            this.tabConfiguracoesGerais.HorizontalScrollbarSize = 10;
            this.tabConfiguracoesGerais.Location = new System.Drawing.Point(4, 38);
            this.tabConfiguracoesGerais.Name = "tabConfiguracoesGerais";
            this.tabConfiguracoesGerais.Size = new System.Drawing.Size(805, 2);
            this.tabConfiguracoesGerais.TabIndex = 0;
            this.tabConfiguracoesGerais.Text = "Notificações";
            this.tabConfiguracoesGerais.VerticalScrollbarBarColor = true;
            this.tabConfiguracoesGerais.VerticalScrollbarHighlightOnWheel = false;
            this.tabConfiguracoesGerais.VerticalScrollbarSize = 10;
            // 
            // lblCodigoConfiguracaoEmail
            // 
            this.lblCodigoConfiguracaoEmail.AutoSize = true;
            this.lblCodigoConfiguracaoEmail.Location = new System.Drawing.Point(427, 113);
            this.lblCodigoConfiguracaoEmail.Name = "lblCodigoConfiguracaoEmail";
            this.lblCodigoConfiguracaoEmail.Size = new System.Drawing.Size(53, 19);
            this.lblCodigoConfiguracaoEmail.TabIndex = 68;
            this.lblCodigoConfiguracaoEmail.Text = "Código";
            // 
            // lblTipoDocumento
            // 
            this.lblTipoDocumento.AutoSize = true;
            this.lblTipoDocumento.Location = new System.Drawing.Point(556, 57);
            this.lblTipoDocumento.Name = "lblTipoDocumento";
            this.lblTipoDocumento.Size = new System.Drawing.Size(125, 19);
            this.lblTipoDocumento.TabIndex = 66;
            this.lblTipoDocumento.Text = "Tipo de documento";
            // 
            // lblConfiguracaoBancaria
            // 
            this.lblConfiguracaoBancaria.AutoSize = true;
            this.lblConfiguracaoBancaria.Location = new System.Drawing.Point(136, 113);
            this.lblConfiguracaoBancaria.Name = "lblConfiguracaoBancaria";
            this.lblConfiguracaoBancaria.Size = new System.Drawing.Size(142, 19);
            this.lblConfiguracaoBancaria.TabIndex = 64;
            this.lblConfiguracaoBancaria.Text = "Configuração Bancária";
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.Location = new System.Drawing.Point(7, 60);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new System.Drawing.Size(53, 19);
            this.lblCodigo.TabIndex = 72;
            this.lblCodigo.Text = "Código";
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
            this.txtCodigo.Size = new System.Drawing.Size(99, 27);
            this.txtCodigo.TabIndex = 1;
            this.txtCodigo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCodigoConfiguracaoBoleto
            // 
            this.txtCodigoConfiguracaoBoleto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoConfiguracaoBoleto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodigoConfiguracaoBoleto.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoConfiguracaoBoleto.Location = new System.Drawing.Point(7, 135);
            this.txtCodigoConfiguracaoBoleto.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtCodigoConfiguracaoBoleto.Name = "txtCodigoConfiguracaoBoleto";
            this.txtCodigoConfiguracaoBoleto.Size = new System.Drawing.Size(99, 27);
            this.txtCodigoConfiguracaoBoleto.TabIndex = 5;
            this.txtCodigoConfiguracaoBoleto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCodigoConfiguracaoBoleto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigoConfiguracaoBancaria_KeyDown);
            // 
            // txtDescricaoConfiguracaoBoleto
            // 
            this.txtDescricaoConfiguracaoBoleto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescricaoConfiguracaoBoleto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescricaoConfiguracaoBoleto.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescricaoConfiguracaoBoleto.Location = new System.Drawing.Point(136, 135);
            this.txtDescricaoConfiguracaoBoleto.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtDescricaoConfiguracaoBoleto.Name = "txtDescricaoConfiguracaoBoleto";
            this.txtDescricaoConfiguracaoBoleto.ReadOnly = true;
            this.txtDescricaoConfiguracaoBoleto.Size = new System.Drawing.Size(261, 27);
            this.txtDescricaoConfiguracaoBoleto.TabIndex = 6;
            // 
            // txtDescricao
            // 
            this.txtDescricao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescricao.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescricao.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescricao.Location = new System.Drawing.Point(136, 82);
            this.txtDescricao.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(390, 27);
            this.txtDescricao.TabIndex = 2;
            // 
            // lblDescricaoNotificacao
            // 
            this.lblDescricaoNotificacao.AutoSize = true;
            this.lblDescricaoNotificacao.Location = new System.Drawing.Point(136, 60);
            this.lblDescricaoNotificacao.Name = "lblDescricaoNotificacao";
            this.lblDescricaoNotificacao.Size = new System.Drawing.Size(65, 19);
            this.lblDescricaoNotificacao.TabIndex = 95;
            this.lblDescricaoNotificacao.Text = "Descrição";
            // 
            // lblConfiguracaoEmail
            // 
            this.lblConfiguracaoEmail.AutoSize = true;
            this.lblConfiguracaoEmail.Location = new System.Drawing.Point(556, 113);
            this.lblConfiguracaoEmail.Name = "lblConfiguracaoEmail";
            this.lblConfiguracaoEmail.Size = new System.Drawing.Size(149, 19);
            this.lblConfiguracaoEmail.TabIndex = 97;
            this.lblConfiguracaoEmail.Text = "Configuração de E-mail";
            // 
            // txtCodigoConfiguracaoEmail
            // 
            this.txtCodigoConfiguracaoEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoConfiguracaoEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodigoConfiguracaoEmail.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoConfiguracaoEmail.Location = new System.Drawing.Point(427, 135);
            this.txtCodigoConfiguracaoEmail.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtCodigoConfiguracaoEmail.Name = "txtCodigoConfiguracaoEmail";
            this.txtCodigoConfiguracaoEmail.Size = new System.Drawing.Size(99, 27);
            this.txtCodigoConfiguracaoEmail.TabIndex = 7;
            this.txtCodigoConfiguracaoEmail.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCodigoConfiguracaoEmail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigoConfiguracaoEmail_KeyDown);
            // 
            // txtDescricaoConfiguracaoEmail
            // 
            this.txtDescricaoConfiguracaoEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescricaoConfiguracaoEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescricaoConfiguracaoEmail.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescricaoConfiguracaoEmail.Location = new System.Drawing.Point(556, 135);
            this.txtDescricaoConfiguracaoEmail.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtDescricaoConfiguracaoEmail.Name = "txtDescricaoConfiguracaoEmail";
            this.txtDescricaoConfiguracaoEmail.ReadOnly = true;
            this.txtDescricaoConfiguracaoEmail.Size = new System.Drawing.Size(261, 27);
            this.txtDescricaoConfiguracaoEmail.TabIndex = 8;
            // 
            // chkInativo
            // 
            this.chkInativo.AutoSize = true;
            this.chkInativo.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkInativo.Location = new System.Drawing.Point(468, 61);
            this.chkInativo.Name = "chkInativo";
            this.chkInativo.Size = new System.Drawing.Size(59, 15);
            this.chkInativo.TabIndex = 3;
            this.chkInativo.Text = "Inativo";
            this.chkInativo.UseSelectable = true;
            // 
            // cboTipoDocumento
            // 
            this.cboTipoDocumento.DropDownWidth = 146;
            this.cboTipoDocumento.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboTipoDocumento.FormattingEnabled = true;
            this.cboTipoDocumento.ItemHeight = 23;
            this.cboTipoDocumento.Location = new System.Drawing.Point(556, 80);
            this.cboTipoDocumento.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.cboTipoDocumento.Name = "cboTipoDocumento";
            this.cboTipoDocumento.Size = new System.Drawing.Size(261, 29);
            this.cboTipoDocumento.TabIndex = 4;
            this.cboTipoDocumento.UseSelectable = true;
            this.cboTipoDocumento.SelectedIndexChanged += new System.EventHandler(this.cboTipoDocumento_SelectedIndexChanged);
            // 
            // gridNotificacoes
            // 
            this.gridNotificacoes.AllowUserToAddRows = false;
            this.gridNotificacoes.AllowUserToResizeRows = false;
            this.gridNotificacoes.BackgroundColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.gridNotificacoes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridNotificacoes.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridNotificacoes.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridNotificacoes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridNotificacoes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridNotificacoes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.TipoNotificacao,
            this.Notificacao,
            this.Objeto});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridNotificacoes.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridNotificacoes.EnableHeadersVisualStyles = false;
            this.gridNotificacoes.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridNotificacoes.GridColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.gridNotificacoes.Location = new System.Drawing.Point(7, 202);
            this.gridNotificacoes.MultiSelect = false;
            this.gridNotificacoes.Name = "gridNotificacoes";
            this.gridNotificacoes.ReadOnly = true;
            this.gridNotificacoes.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridNotificacoes.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridNotificacoes.RowHeadersVisible = false;
            this.gridNotificacoes.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridNotificacoes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridNotificacoes.Size = new System.Drawing.Size(809, 183);
            this.gridNotificacoes.TabIndex = 9;
            this.gridNotificacoes.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridNotificacoes_CellContentClick);
            this.gridNotificacoes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridNotificacoes_KeyDown);
            this.gridNotificacoes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridNotificacoes_KeyPress);
            this.gridNotificacoes.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridNotificacoes_MouseDoubleClick);
            // 
            // ID
            // 
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            this.ID.Width = 50;
            // 
            // TipoNotificacao
            // 
            this.TipoNotificacao.HeaderText = "Tipo";
            this.TipoNotificacao.Name = "TipoNotificacao";
            this.TipoNotificacao.ReadOnly = true;
            this.TipoNotificacao.Width = 160;
            // 
            // Notificacao
            // 
            this.Notificacao.HeaderText = "Notificação";
            this.Notificacao.Name = "Notificacao";
            this.Notificacao.ReadOnly = true;
            this.Notificacao.Width = 645;
            // 
            // Objeto
            // 
            this.Objeto.HeaderText = "Objeto";
            this.Objeto.Name = "Objeto";
            this.Objeto.ReadOnly = true;
            this.Objeto.Visible = false;
            // 
            // bAdicionar
            // 
            this.bAdicionar.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.bAdicionar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.bAdicionar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bAdicionar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bAdicionar.ForeColor = System.Drawing.Color.White;
            this.bAdicionar.Location = new System.Drawing.Point(678, 170);
            this.bAdicionar.Name = "bAdicionar";
            this.bAdicionar.Size = new System.Drawing.Size(138, 27);
            this.bAdicionar.TabIndex = 8;
            this.bAdicionar.Text = "Adicionar";
            this.bAdicionar.UseVisualStyleBackColor = false;
            this.bAdicionar.Click += new System.EventHandler(this.bAdicionar_Click);
            // 
            // FormCadNotificacaoCobranca
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(824, 459);
            this.ControlBox = false;
            this.Controls.Add(this.bAdicionar);
            this.Controls.Add(this.gridNotificacoes);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cboTipoDocumento);
            this.Controls.Add(this.chkInativo);
            this.Controls.Add(this.lblConfiguracaoEmail);
            this.Controls.Add(this.txtCodigoConfiguracaoEmail);
            this.Controls.Add(this.lblDescricaoNotificacao);
            this.Controls.Add(this.txtDescricao);
            this.Controls.Add(this.lblCodigo);
            this.Controls.Add(this.lblCodigoConfiguracaoBancaria);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.txtCodigoConfiguracaoBoleto);
            this.Controls.Add(this.txtDescricaoConfiguracaoBoleto);
            this.Controls.Add(this.txtDescricaoConfiguracaoEmail);
            this.Controls.Add(this.lblTipoDocumento);
            this.Controls.Add(this.lblConfiguracaoBancaria);
            this.Controls.Add(this.lblCodigoConfiguracaoEmail);
            this.Controls.Add(this.painelAbado);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormCadNotificacaoCobranca";
            this.Resizable = false;
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Notificação de cobrança";
            this.Load += new System.EventHandler(this.FormCadNotificacaoCobranca_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.painelAbado.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridNotificacoes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblF8;
        private System.Windows.Forms.Label lblF6;
        private System.Windows.Forms.Label lblF5;
        private System.Windows.Forms.Label lblF4;
        private System.Windows.Forms.Label lblF2;
        private System.Windows.Forms.Label lblF3;
        private System.Windows.Forms.Label lblF1;
        public System.Windows.Forms.Button bSair;
        private System.Windows.Forms.Button bExcluir;
        private System.Windows.Forms.Button bAlterar;
        private System.Windows.Forms.Button bInserir;
        private System.Windows.Forms.Button bPesquisar;
        private System.Windows.Forms.Button bCancelar;
        private System.Windows.Forms.Button bSalvar;
        private MetroFramework.Controls.MetroLabel lblCodigoConfiguracaoBancaria;
        private MetroFramework.Controls.MetroTabControl painelAbado;
        private MetroFramework.Controls.MetroTabPage tabConfiguracoesGerais;
        private MetroFramework.Controls.MetroLabel lblCodigoConfiguracaoEmail;
        private MetroFramework.Controls.MetroLabel lblTipoDocumento;
        private MetroFramework.Controls.MetroLabel lblConfiguracaoBancaria;
        private MetroFramework.Controls.MetroLabel lblCodigo;
        private System.Windows.Forms.TextBox txtCodigo;
        private System.Windows.Forms.TextBox txtCodigoConfiguracaoBoleto;
        private System.Windows.Forms.TextBox txtDescricaoConfiguracaoBoleto;
        private System.Windows.Forms.TextBox txtDescricao;
        private MetroFramework.Controls.MetroLabel lblDescricaoNotificacao;
        private MetroFramework.Controls.MetroLabel lblConfiguracaoEmail;
        private System.Windows.Forms.TextBox txtCodigoConfiguracaoEmail;
        private System.Windows.Forms.TextBox txtDescricaoConfiguracaoEmail;
        private MetroFramework.Controls.MetroCheckBox chkInativo;
        private MetroFramework.Controls.MetroComboBox cboTipoDocumento;
        private MetroFramework.Controls.MetroGrid gridNotificacoes;
        private System.Windows.Forms.Button bAdicionar;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn TipoNotificacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn Notificacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn Objeto;
    }
}
