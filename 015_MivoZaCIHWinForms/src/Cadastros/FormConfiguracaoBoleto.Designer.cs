namespace MivoZa.CIH_WinForms.Cadastros
{
    partial class FormConfiguracaoBoleto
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfiguracaoBoleto));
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
            this.lblBeneficiario = new MetroFramework.Controls.MetroLabel();
            this.painelAbado = new MetroFramework.Controls.MetroTabControl();
            this.tabConfiguracoesGerais = new MetroFramework.Controls.MetroTabPage();
            this.lblModalidade = new MetroFramework.Controls.MetroLabel();
            this.cboModalidade = new MetroFramework.Controls.MetroComboBox();
            this.txtDiasNegativar = new System.Windows.Forms.TextBox();
            this.metroLabel21 = new MetroFramework.Controls.MetroLabel();
            this.txtDiasDevolucao = new System.Windows.Forms.TextBox();
            this.metroLabel20 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel13 = new MetroFramework.Controls.MetroLabel();
            this.cboCodigoProtesto = new MetroFramework.Controls.MetroComboBox();
            this.lblVariacaoCarteira = new MetroFramework.Controls.MetroLabel();
            this.txtVariacaoCarteira = new System.Windows.Forms.TextBox();
            this.cboEspecie = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel12 = new MetroFramework.Controls.MetroLabel();
            this.cboLeiauteRetorno = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel11 = new MetroFramework.Controls.MetroLabel();
            this.cboLeiauteRemessa = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel8 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.cboAceite = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.cboCarteira = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.txtProximoNossoNumero = new System.Windows.Forms.TextBox();
            this.txtInicioNossoNumero = new System.Windows.Forms.TextBox();
            this.txtFimNossoNumero = new System.Windows.Forms.TextBox();
            this.txtSequenciaArquivoRemessa = new System.Windows.Forms.TextBox();
            this.txtLocalPagamento = new System.Windows.Forms.TextBox();
            this.tabConfiguracaoDiretorios = new MetroFramework.Controls.MetroTabPage();
            this.bEscolherDiretorioBoleto = new System.Windows.Forms.Button();
            this.bEscolherDiretorioRetorno = new System.Windows.Forms.Button();
            this.bEscolherDiretorioRemessa = new System.Windows.Forms.Button();
            this.metroLabel14 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel10 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel9 = new MetroFramework.Controls.MetroLabel();
            this.txtDiretorioArquivoRemessa = new System.Windows.Forms.TextBox();
            this.txtDiretorioArquivoRetorno = new System.Windows.Forms.TextBox();
            this.txtDiretorioArquivoBoleto = new System.Windows.Forms.TextBox();
            this.tabMensagens = new MetroFramework.Controls.MetroTabPage();
            this.gridMensagens = new MetroFramework.Controls.MetroGrid();
            this.Mensagem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Excluir = new System.Windows.Forms.DataGridViewButtonColumn();
            this.bAdicionarMensagem = new System.Windows.Forms.Button();
            this.metroLabel15 = new MetroFramework.Controls.MetroLabel();
            this.txtMensagem = new System.Windows.Forms.TextBox();
            this.tabDefinicoesImpressao = new MetroFramework.Controls.MetroTabPage();
            this.chkProtestarDiasUteisComum = new MetroFramework.Controls.MetroCheckBox();
            this.chkProtestarDiasUteisVenda = new MetroFramework.Controls.MetroCheckBox();
            this.chkFormatoCarneComum = new MetroFramework.Controls.MetroCheckBox();
            this.chkReciboPagadorComum = new MetroFramework.Controls.MetroCheckBox();
            this.chkComprovanteEntregaComum = new MetroFramework.Controls.MetroCheckBox();
            this.metroLabel19 = new MetroFramework.Controls.MetroLabel();
            this.chkFormatoCarneVenda = new MetroFramework.Controls.MetroCheckBox();
            this.chkReciboPagadorVenda = new MetroFramework.Controls.MetroCheckBox();
            this.chkComprovanteEntregaVenda = new MetroFramework.Controls.MetroCheckBox();
            this.metroLabel18 = new MetroFramework.Controls.MetroLabel();
            this.tabRegistroOnline = new MetroFramework.Controls.MetroTabPage();
            this.lblSecretPass = new MetroFramework.Controls.MetroLabel();
            this.txtSecretPass = new System.Windows.Forms.TextBox();
            this.lblClienteID = new MetroFramework.Controls.MetroLabel();
            this.txtClienteID = new System.Windows.Forms.TextBox();
            this.cboStatusRegistroOnline = new MetroFramework.Controls.MetroComboBox();
            this.lblStatusBoletoOnline = new MetroFramework.Controls.MetroLabel();
            this.lblCertificado = new MetroFramework.Controls.MetroLabel();
            this.bBuscarCertificado = new System.Windows.Forms.Button();
            this.txtCertificado = new System.Windows.Forms.TextBox();
            this.cboAmbiente = new MetroFramework.Controls.MetroComboBox();
            this.lblAmibenteRegistro = new MetroFramework.Controls.MetroLabel();
            this.lblCodigo = new MetroFramework.Controls.MetroLabel();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.txtCodigoBeneficiario = new System.Windows.Forms.TextBox();
            this.txtNomeBeneficiario = new System.Windows.Forms.TextBox();
            this.bCadastroBeneficiario = new System.Windows.Forms.Button();
            this.txtDescricao = new System.Windows.Forms.TextBox();
            this.metroLabel16 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel17 = new MetroFramework.Controls.MetroLabel();
            this.txtCodigoConfiguracaoEmail = new System.Windows.Forms.TextBox();
            this.txtDescricaoConfiguracaoEmail = new System.Windows.Forms.TextBox();
            this.txtVersaoLayout = new System.Windows.Forms.TextBox();
            this.lblVersaoLayout = new MetroFramework.Controls.MetroLabel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.painelAbado.SuspendLayout();
            this.tabConfiguracoesGerais.SuspendLayout();
            this.tabConfiguracaoDiretorios.SuspendLayout();
            this.tabMensagens.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMensagens)).BeginInit();
            this.tabDefinicoesImpressao.SuspendLayout();
            this.tabRegistroOnline.SuspendLayout();
            this.SuspendLayout();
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
            this.panel1.Location = new System.Drawing.Point(0, 473);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(851, 70);
            this.panel1.TabIndex = 57;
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
            this.panel2.Location = new System.Drawing.Point(0, 52);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(858, 18);
            this.panel2.TabIndex = 88;
            // 
            // lblF8
            // 
            this.lblF8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.lblF8.ForeColor = System.Drawing.Color.White;
            this.lblF8.Location = new System.Drawing.Point(734, 1);
            this.lblF8.Name = "lblF8";
            this.lblF8.Size = new System.Drawing.Size(80, 13);
            this.lblF8.TabIndex = 10;
            this.lblF8.Text = " F8";
            this.lblF8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblF7
            // 
            this.lblF7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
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
            this.lblF6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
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
            this.lblF5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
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
            this.lblF4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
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
            this.lblF2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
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
            this.lblF3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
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
            this.lblF1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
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
            this.bSair.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bSair.FlatAppearance.BorderSize = 0;
            this.bSair.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bSair.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bSair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSair.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bSair.ForeColor = System.Drawing.Color.White;
            this.bSair.Location = new System.Drawing.Point(737, 3);
            this.bSair.Name = "bSair";
            this.bSair.Size = new System.Drawing.Size(80, 50);
            this.bSair.TabIndex = 57;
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
            this.bImprimir.Location = new System.Drawing.Point(523, 3);
            this.bImprimir.Name = "bImprimir";
            this.bImprimir.Size = new System.Drawing.Size(80, 50);
            this.bImprimir.TabIndex = 56;
            this.bImprimir.Text = "Imprimir";
            this.bImprimir.UseVisualStyleBackColor = false;
            this.bImprimir.Visible = false;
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
            this.bExcluir.Location = new System.Drawing.Point(265, 3);
            this.bExcluir.Name = "bExcluir";
            this.bExcluir.Size = new System.Drawing.Size(80, 50);
            this.bExcluir.TabIndex = 53;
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
            this.bAlterar.Location = new System.Drawing.Point(179, 3);
            this.bAlterar.Name = "bAlterar";
            this.bAlterar.Size = new System.Drawing.Size(80, 50);
            this.bAlterar.TabIndex = 52;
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
            this.bInserir.Location = new System.Drawing.Point(93, 3);
            this.bInserir.Name = "bInserir";
            this.bInserir.Size = new System.Drawing.Size(80, 50);
            this.bInserir.TabIndex = 51;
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
            this.bPesquisar.Location = new System.Drawing.Point(7, 3);
            this.bPesquisar.Name = "bPesquisar";
            this.bPesquisar.Size = new System.Drawing.Size(80, 50);
            this.bPesquisar.TabIndex = 50;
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
            this.bCancelar.Location = new System.Drawing.Point(351, 3);
            this.bCancelar.Name = "bCancelar";
            this.bCancelar.Size = new System.Drawing.Size(80, 50);
            this.bCancelar.TabIndex = 54;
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
            this.bSalvar.Location = new System.Drawing.Point(437, 3);
            this.bSalvar.Name = "bSalvar";
            this.bSalvar.Size = new System.Drawing.Size(80, 50);
            this.bSalvar.TabIndex = 55;
            this.bSalvar.Text = "Salvar";
            this.bSalvar.UseVisualStyleBackColor = true;
            this.bSalvar.Click += new System.EventHandler(this.bSalvar_Click);
            // 
            // lblBeneficiario
            // 
            this.lblBeneficiario.AutoSize = true;
            this.lblBeneficiario.Location = new System.Drawing.Point(7, 124);
            this.lblBeneficiario.Name = "lblBeneficiario";
            this.lblBeneficiario.Size = new System.Drawing.Size(77, 19);
            this.lblBeneficiario.TabIndex = 58;
            this.lblBeneficiario.Text = "Beneficiário";
            // 
            // painelAbado
            // 
            this.painelAbado.Controls.Add(this.tabConfiguracoesGerais);
            this.painelAbado.Controls.Add(this.tabConfiguracaoDiretorios);
            this.painelAbado.Controls.Add(this.tabMensagens);
            this.painelAbado.Controls.Add(this.tabDefinicoesImpressao);
            this.painelAbado.Controls.Add(this.tabRegistroOnline);
            this.painelAbado.Location = new System.Drawing.Point(1, 173);
            this.painelAbado.Name = "painelAbado";
            this.painelAbado.SelectedIndex = 0;
            this.painelAbado.Size = new System.Drawing.Size(824, 297);
            this.painelAbado.TabIndex = 70;
            this.painelAbado.UseSelectable = true;
            // 
            // tabConfiguracoesGerais
            // 
            this.tabConfiguracoesGerais.Controls.Add(this.txtVersaoLayout);
            this.tabConfiguracoesGerais.Controls.Add(this.lblVersaoLayout);
            this.tabConfiguracoesGerais.Controls.Add(this.lblModalidade);
            this.tabConfiguracoesGerais.Controls.Add(this.cboModalidade);
            this.tabConfiguracoesGerais.Controls.Add(this.txtDiasNegativar);
            this.tabConfiguracoesGerais.Controls.Add(this.metroLabel21);
            this.tabConfiguracoesGerais.Controls.Add(this.txtDiasDevolucao);
            this.tabConfiguracoesGerais.Controls.Add(this.metroLabel20);
            this.tabConfiguracoesGerais.Controls.Add(this.metroLabel13);
            this.tabConfiguracoesGerais.Controls.Add(this.cboCodigoProtesto);
            this.tabConfiguracoesGerais.Controls.Add(this.lblVariacaoCarteira);
            this.tabConfiguracoesGerais.Controls.Add(this.txtVariacaoCarteira);
            this.tabConfiguracoesGerais.Controls.Add(this.cboEspecie);
            this.tabConfiguracoesGerais.Controls.Add(this.metroLabel12);
            this.tabConfiguracoesGerais.Controls.Add(this.cboLeiauteRetorno);
            this.tabConfiguracoesGerais.Controls.Add(this.metroLabel11);
            this.tabConfiguracoesGerais.Controls.Add(this.cboLeiauteRemessa);
            this.tabConfiguracoesGerais.Controls.Add(this.metroLabel8);
            this.tabConfiguracoesGerais.Controls.Add(this.metroLabel7);
            this.tabConfiguracoesGerais.Controls.Add(this.metroLabel6);
            this.tabConfiguracoesGerais.Controls.Add(this.cboAceite);
            this.tabConfiguracoesGerais.Controls.Add(this.metroLabel5);
            this.tabConfiguracoesGerais.Controls.Add(this.cboCarteira);
            this.tabConfiguracoesGerais.Controls.Add(this.metroLabel4);
            this.tabConfiguracoesGerais.Controls.Add(this.metroLabel3);
            this.tabConfiguracoesGerais.Controls.Add(this.metroLabel2);
            this.tabConfiguracoesGerais.Controls.Add(this.metroLabel1);
            this.tabConfiguracoesGerais.Controls.Add(this.txtProximoNossoNumero);
            this.tabConfiguracoesGerais.Controls.Add(this.txtInicioNossoNumero);
            this.tabConfiguracoesGerais.Controls.Add(this.txtFimNossoNumero);
            this.tabConfiguracoesGerais.Controls.Add(this.txtSequenciaArquivoRemessa);
            this.tabConfiguracoesGerais.Controls.Add(this.txtLocalPagamento);
            this.tabConfiguracoesGerais.HorizontalScrollbarBarColor = true;
            this.tabConfiguracoesGerais.HorizontalScrollbarHighlightOnWheel = false;
            this.tabConfiguracoesGerais.HorizontalScrollbarSize = 10;
            this.tabConfiguracoesGerais.Location = new System.Drawing.Point(4, 38);
            this.tabConfiguracoesGerais.Name = "tabConfiguracoesGerais";
            this.tabConfiguracoesGerais.Size = new System.Drawing.Size(816, 255);
            this.tabConfiguracoesGerais.TabIndex = 0;
            this.tabConfiguracoesGerais.Text = "Configurações Gerais";
            this.tabConfiguracoesGerais.VerticalScrollbarBarColor = true;
            this.tabConfiguracoesGerais.VerticalScrollbarHighlightOnWheel = false;
            this.tabConfiguracoesGerais.VerticalScrollbarSize = 10;
            // 
            // lblModalidade
            // 
            this.lblModalidade.AutoSize = true;
            this.lblModalidade.Location = new System.Drawing.Point(226, 140);
            this.lblModalidade.Name = "lblModalidade";
            this.lblModalidade.Size = new System.Drawing.Size(80, 19);
            this.lblModalidade.TabIndex = 92;
            this.lblModalidade.Text = "Modalidade";
            // 
            // cboModalidade
            // 
            this.cboModalidade.DropDownWidth = 146;
            this.cboModalidade.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboModalidade.FormattingEnabled = true;
            this.cboModalidade.ItemHeight = 23;
            this.cboModalidade.Items.AddRange(new object[] {
            "N",
            "S"});
            this.cboModalidade.Location = new System.Drawing.Point(226, 162);
            this.cboModalidade.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.cboModalidade.Name = "cboModalidade";
            this.cboModalidade.Size = new System.Drawing.Size(137, 29);
            this.cboModalidade.TabIndex = 91;
            this.cboModalidade.UseSelectable = true;
            // 
            // txtDiasNegativar
            // 
            this.txtDiasNegativar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDiasNegativar.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDiasNegativar.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiasNegativar.Location = new System.Drawing.Point(690, 164);
            this.txtDiasNegativar.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtDiasNegativar.Name = "txtDiasNegativar";
            this.txtDiasNegativar.Size = new System.Drawing.Size(122, 27);
            this.txtDiasNegativar.TabIndex = 16;
            this.txtDiasNegativar.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiasNegativar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiasNegativar_KeyPress);
            this.txtDiasNegativar.Leave += new System.EventHandler(this.txtDiasNegativar_Leave);
            // 
            // metroLabel21
            // 
            this.metroLabel21.AutoSize = true;
            this.metroLabel21.Location = new System.Drawing.Point(690, 141);
            this.metroLabel21.Name = "metroLabel21";
            this.metroLabel21.Size = new System.Drawing.Size(94, 19);
            this.metroLabel21.TabIndex = 90;
            this.metroLabel21.Text = "Dias Negativar";
            // 
            // txtDiasDevolucao
            // 
            this.txtDiasDevolucao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDiasDevolucao.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDiasDevolucao.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiasDevolucao.Location = new System.Drawing.Point(541, 164);
            this.txtDiasDevolucao.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtDiasDevolucao.Name = "txtDiasDevolucao";
            this.txtDiasDevolucao.Size = new System.Drawing.Size(125, 27);
            this.txtDiasDevolucao.TabIndex = 15;
            this.txtDiasDevolucao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiasDevolucao.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiasDevolucao_KeyPress);
            this.txtDiasDevolucao.Leave += new System.EventHandler(this.txtDiasDevolucao_Leave);
            // 
            // metroLabel20
            // 
            this.metroLabel20.AutoSize = true;
            this.metroLabel20.Location = new System.Drawing.Point(541, 141);
            this.metroLabel20.Name = "metroLabel20";
            this.metroLabel20.Size = new System.Drawing.Size(95, 19);
            this.metroLabel20.TabIndex = 88;
            this.metroLabel20.Text = "Dias Dev/Baixa";
            // 
            // metroLabel13
            // 
            this.metroLabel13.AutoSize = true;
            this.metroLabel13.Location = new System.Drawing.Point(2, 140);
            this.metroLabel13.Name = "metroLabel13";
            this.metroLabel13.Size = new System.Drawing.Size(212, 19);
            this.metroLabel13.TabIndex = 87;
            this.metroLabel13.Text = "Código e informações de protesto";
            // 
            // cboCodigoProtesto
            // 
            this.cboCodigoProtesto.DropDownWidth = 146;
            this.cboCodigoProtesto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboCodigoProtesto.FormattingEnabled = true;
            this.cboCodigoProtesto.ItemHeight = 23;
            this.cboCodigoProtesto.Items.AddRange(new object[] {
            " "});
            this.cboCodigoProtesto.Location = new System.Drawing.Point(2, 162);
            this.cboCodigoProtesto.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.cboCodigoProtesto.Name = "cboCodigoProtesto";
            this.cboCodigoProtesto.Size = new System.Drawing.Size(194, 29);
            this.cboCodigoProtesto.TabIndex = 14;
            this.cboCodigoProtesto.UseSelectable = true;
            // 
            // lblVariacaoCarteira
            // 
            this.lblVariacaoCarteira.AutoSize = true;
            this.lblVariacaoCarteira.Location = new System.Drawing.Point(264, 75);
            this.lblVariacaoCarteira.Name = "lblVariacaoCarteira";
            this.lblVariacaoCarteira.Size = new System.Drawing.Size(99, 19);
            this.lblVariacaoCarteira.TabIndex = 85;
            this.lblVariacaoCarteira.Text = "Var. da Carteira";
            this.lblVariacaoCarteira.Visible = false;
            // 
            // txtVariacaoCarteira
            // 
            this.txtVariacaoCarteira.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVariacaoCarteira.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVariacaoCarteira.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVariacaoCarteira.Location = new System.Drawing.Point(264, 97);
            this.txtVariacaoCarteira.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtVariacaoCarteira.Name = "txtVariacaoCarteira";
            this.txtVariacaoCarteira.Size = new System.Drawing.Size(99, 27);
            this.txtVariacaoCarteira.TabIndex = 9;
            this.txtVariacaoCarteira.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtVariacaoCarteira.Visible = false;
            // 
            // cboEspecie
            // 
            this.cboEspecie.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboEspecie.FormattingEnabled = true;
            this.cboEspecie.ItemHeight = 23;
            this.cboEspecie.Location = new System.Drawing.Point(541, 35);
            this.cboEspecie.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.cboEspecie.Name = "cboEspecie";
            this.cboEspecie.Size = new System.Drawing.Size(271, 29);
            this.cboEspecie.TabIndex = 7;
            this.cboEspecie.UseSelectable = true;
            // 
            // metroLabel12
            // 
            this.metroLabel12.AutoSize = true;
            this.metroLabel12.Location = new System.Drawing.Point(541, 73);
            this.metroLabel12.Name = "metroLabel12";
            this.metroLabel12.Size = new System.Drawing.Size(101, 19);
            this.metroLabel12.TabIndex = 81;
            this.metroLabel12.Text = "Leiaute Retorno";
            // 
            // cboLeiauteRetorno
            // 
            this.cboLeiauteRetorno.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboLeiauteRetorno.FormattingEnabled = true;
            this.cboLeiauteRetorno.ItemHeight = 23;
            this.cboLeiauteRetorno.Items.AddRange(new object[] {
            "CNAB400",
            "CNAB240",
            "CRB643",
            "OUTRO"});
            this.cboLeiauteRetorno.Location = new System.Drawing.Point(541, 95);
            this.cboLeiauteRetorno.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.cboLeiauteRetorno.Name = "cboLeiauteRetorno";
            this.cboLeiauteRetorno.Size = new System.Drawing.Size(122, 29);
            this.cboLeiauteRetorno.TabIndex = 12;
            this.cboLeiauteRetorno.UseSelectable = true;
            // 
            // metroLabel11
            // 
            this.metroLabel11.AutoSize = true;
            this.metroLabel11.Location = new System.Drawing.Point(396, 73);
            this.metroLabel11.Name = "metroLabel11";
            this.metroLabel11.Size = new System.Drawing.Size(105, 19);
            this.metroLabel11.TabIndex = 79;
            this.metroLabel11.Text = "Leiaute Remessa";
            // 
            // cboLeiauteRemessa
            // 
            this.cboLeiauteRemessa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboLeiauteRemessa.FormattingEnabled = true;
            this.cboLeiauteRemessa.ItemHeight = 23;
            this.cboLeiauteRemessa.Items.AddRange(new object[] {
            "CNAB400",
            "CNAB240",
            "CRB643",
            "OUTRO"});
            this.cboLeiauteRemessa.Location = new System.Drawing.Point(396, 95);
            this.cboLeiauteRemessa.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.cboLeiauteRemessa.Name = "cboLeiauteRemessa";
            this.cboLeiauteRemessa.Size = new System.Drawing.Size(115, 29);
            this.cboLeiauteRemessa.TabIndex = 11;
            this.cboLeiauteRemessa.UseSelectable = true;
            // 
            // metroLabel8
            // 
            this.metroLabel8.AutoSize = true;
            this.metroLabel8.Location = new System.Drawing.Point(3, 196);
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Size = new System.Drawing.Size(130, 19);
            this.metroLabel8.TabIndex = 76;
            this.metroLabel8.Text = "Local do Pagamento";
            // 
            // metroLabel7
            // 
            this.metroLabel7.AutoSize = true;
            this.metroLabel7.Location = new System.Drawing.Point(396, 140);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(45, 19);
            this.metroLabel7.TabIndex = 75;
            this.metroLabel7.Text = "Aceite";
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.Location = new System.Drawing.Point(541, 11);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(52, 19);
            this.metroLabel6.TabIndex = 72;
            this.metroLabel6.Text = "Especie";
            // 
            // cboAceite
            // 
            this.cboAceite.DropDownWidth = 146;
            this.cboAceite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboAceite.FormattingEnabled = true;
            this.cboAceite.ItemHeight = 23;
            this.cboAceite.Items.AddRange(new object[] {
            "N",
            "S"});
            this.cboAceite.Location = new System.Drawing.Point(396, 162);
            this.cboAceite.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.cboAceite.Name = "cboAceite";
            this.cboAceite.Size = new System.Drawing.Size(118, 29);
            this.cboAceite.TabIndex = 13;
            this.cboAceite.UseSelectable = true;
            this.cboAceite.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboAceite_KeyDown);
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.Location = new System.Drawing.Point(2, 75);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(57, 19);
            this.metroLabel5.TabIndex = 71;
            this.metroLabel5.Text = "Carteira";
            // 
            // cboCarteira
            // 
            this.cboCarteira.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboCarteira.FormattingEnabled = true;
            this.cboCarteira.ItemHeight = 23;
            this.cboCarteira.Location = new System.Drawing.Point(2, 97);
            this.cboCarteira.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.cboCarteira.Name = "cboCarteira";
            this.cboCarteira.Size = new System.Drawing.Size(361, 29);
            this.cboCarteira.TabIndex = 8;
            this.cboCarteira.UseSelectable = true;
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.Location = new System.Drawing.Point(393, 13);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(118, 19);
            this.metroLabel4.TabIndex = 68;
            this.metroLabel4.Text = "Seq. Arq. Remessa";
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.Location = new System.Drawing.Point(264, 11);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(91, 19);
            this.metroLabel3.TabIndex = 66;
            this.metroLabel3.Text = "Fim Nosso Nº";
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(135, 11);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(85, 19);
            this.metroLabel2.TabIndex = 64;
            this.metroLabel2.Text = "Ini. Nosso Nº";
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(2, 11);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(99, 19);
            this.metroLabel1.TabIndex = 62;
            this.metroLabel1.Text = "Prox. Nosso Nº";
            // 
            // txtProximoNossoNumero
            // 
            this.txtProximoNossoNumero.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProximoNossoNumero.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtProximoNossoNumero.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProximoNossoNumero.Location = new System.Drawing.Point(2, 35);
            this.txtProximoNossoNumero.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtProximoNossoNumero.MaxLength = 16;
            this.txtProximoNossoNumero.Name = "txtProximoNossoNumero";
            this.txtProximoNossoNumero.Size = new System.Drawing.Size(103, 27);
            this.txtProximoNossoNumero.TabIndex = 3;
            this.txtProximoNossoNumero.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtInicioNossoNumero
            // 
            this.txtInicioNossoNumero.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInicioNossoNumero.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtInicioNossoNumero.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInicioNossoNumero.Location = new System.Drawing.Point(135, 35);
            this.txtInicioNossoNumero.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtInicioNossoNumero.MaxLength = 16;
            this.txtInicioNossoNumero.Name = "txtInicioNossoNumero";
            this.txtInicioNossoNumero.Size = new System.Drawing.Size(99, 27);
            this.txtInicioNossoNumero.TabIndex = 4;
            this.txtInicioNossoNumero.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtFimNossoNumero
            // 
            this.txtFimNossoNumero.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFimNossoNumero.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFimNossoNumero.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFimNossoNumero.Location = new System.Drawing.Point(264, 35);
            this.txtFimNossoNumero.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtFimNossoNumero.MaxLength = 16;
            this.txtFimNossoNumero.Name = "txtFimNossoNumero";
            this.txtFimNossoNumero.Size = new System.Drawing.Size(99, 27);
            this.txtFimNossoNumero.TabIndex = 5;
            this.txtFimNossoNumero.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtSequenciaArquivoRemessa
            // 
            this.txtSequenciaArquivoRemessa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSequenciaArquivoRemessa.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSequenciaArquivoRemessa.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSequenciaArquivoRemessa.Location = new System.Drawing.Point(393, 35);
            this.txtSequenciaArquivoRemessa.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtSequenciaArquivoRemessa.MaxLength = 16;
            this.txtSequenciaArquivoRemessa.Name = "txtSequenciaArquivoRemessa";
            this.txtSequenciaArquivoRemessa.Size = new System.Drawing.Size(118, 27);
            this.txtSequenciaArquivoRemessa.TabIndex = 6;
            this.txtSequenciaArquivoRemessa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtLocalPagamento
            // 
            this.txtLocalPagamento.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLocalPagamento.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLocalPagamento.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLocalPagamento.Location = new System.Drawing.Point(2, 218);
            this.txtLocalPagamento.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtLocalPagamento.Multiline = true;
            this.txtLocalPagamento.Name = "txtLocalPagamento";
            this.txtLocalPagamento.Size = new System.Drawing.Size(810, 27);
            this.txtLocalPagamento.TabIndex = 10;
            // 
            // tabConfiguracaoDiretorios
            // 
            this.tabConfiguracaoDiretorios.Controls.Add(this.bEscolherDiretorioBoleto);
            this.tabConfiguracaoDiretorios.Controls.Add(this.bEscolherDiretorioRetorno);
            this.tabConfiguracaoDiretorios.Controls.Add(this.bEscolherDiretorioRemessa);
            this.tabConfiguracaoDiretorios.Controls.Add(this.metroLabel14);
            this.tabConfiguracaoDiretorios.Controls.Add(this.metroLabel10);
            this.tabConfiguracaoDiretorios.Controls.Add(this.metroLabel9);
            this.tabConfiguracaoDiretorios.Controls.Add(this.txtDiretorioArquivoRemessa);
            this.tabConfiguracaoDiretorios.Controls.Add(this.txtDiretorioArquivoRetorno);
            this.tabConfiguracaoDiretorios.Controls.Add(this.txtDiretorioArquivoBoleto);
            this.tabConfiguracaoDiretorios.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.tabConfiguracaoDiretorios.HorizontalScrollbarBarColor = true;
            this.tabConfiguracaoDiretorios.HorizontalScrollbarHighlightOnWheel = false;
            this.tabConfiguracaoDiretorios.HorizontalScrollbarSize = 10;
            this.tabConfiguracaoDiretorios.Location = new System.Drawing.Point(4, 38);
            this.tabConfiguracaoDiretorios.Name = "tabConfiguracaoDiretorios";
            this.tabConfiguracaoDiretorios.Size = new System.Drawing.Size(816, 255);
            this.tabConfiguracaoDiretorios.TabIndex = 1;
            this.tabConfiguracaoDiretorios.Text = "Configuração de Diretórios";
            this.tabConfiguracaoDiretorios.VerticalScrollbarBarColor = true;
            this.tabConfiguracaoDiretorios.VerticalScrollbarHighlightOnWheel = false;
            this.tabConfiguracaoDiretorios.VerticalScrollbarSize = 10;
            this.tabConfiguracaoDiretorios.Visible = false;
            // 
            // bEscolherDiretorioBoleto
            // 
            this.bEscolherDiretorioBoleto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.bEscolherDiretorioBoleto.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.bEscolherDiretorioBoleto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bEscolherDiretorioBoleto.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bEscolherDiretorioBoleto.ForeColor = System.Drawing.Color.White;
            this.bEscolherDiretorioBoleto.Location = new System.Drawing.Point(782, 161);
            this.bEscolherDiretorioBoleto.Name = "bEscolherDiretorioBoleto";
            this.bEscolherDiretorioBoleto.Size = new System.Drawing.Size(30, 27);
            this.bEscolherDiretorioBoleto.TabIndex = 72;
            this.bEscolherDiretorioBoleto.Text = "...";
            this.bEscolherDiretorioBoleto.UseVisualStyleBackColor = false;
            this.bEscolherDiretorioBoleto.Click += new System.EventHandler(this.bEscolherDiretorioBoleto_Click);
            // 
            // bEscolherDiretorioRetorno
            // 
            this.bEscolherDiretorioRetorno.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.bEscolherDiretorioRetorno.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.bEscolherDiretorioRetorno.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bEscolherDiretorioRetorno.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bEscolherDiretorioRetorno.ForeColor = System.Drawing.Color.White;
            this.bEscolherDiretorioRetorno.Location = new System.Drawing.Point(782, 97);
            this.bEscolherDiretorioRetorno.Name = "bEscolherDiretorioRetorno";
            this.bEscolherDiretorioRetorno.Size = new System.Drawing.Size(31, 27);
            this.bEscolherDiretorioRetorno.TabIndex = 69;
            this.bEscolherDiretorioRetorno.Text = "...";
            this.bEscolherDiretorioRetorno.UseVisualStyleBackColor = false;
            this.bEscolherDiretorioRetorno.Click += new System.EventHandler(this.bEscolherDiretorioRetorno_Click);
            // 
            // bEscolherDiretorioRemessa
            // 
            this.bEscolherDiretorioRemessa.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.bEscolherDiretorioRemessa.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.bEscolherDiretorioRemessa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bEscolherDiretorioRemessa.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bEscolherDiretorioRemessa.ForeColor = System.Drawing.Color.White;
            this.bEscolherDiretorioRemessa.Location = new System.Drawing.Point(782, 34);
            this.bEscolherDiretorioRemessa.Name = "bEscolherDiretorioRemessa";
            this.bEscolherDiretorioRemessa.Size = new System.Drawing.Size(30, 27);
            this.bEscolherDiretorioRemessa.TabIndex = 66;
            this.bEscolherDiretorioRemessa.Text = "...";
            this.bEscolherDiretorioRemessa.UseVisualStyleBackColor = false;
            this.bEscolherDiretorioRemessa.Click += new System.EventHandler(this.bEscolherDiretorioRemessa_Click);
            // 
            // metroLabel14
            // 
            this.metroLabel14.AutoSize = true;
            this.metroLabel14.Location = new System.Drawing.Point(0, 139);
            this.metroLabel14.Name = "metroLabel14";
            this.metroLabel14.Size = new System.Drawing.Size(202, 19);
            this.metroLabel14.TabIndex = 70;
            this.metroLabel14.Text = "Diretório dos Arquivos de Boleto";
            // 
            // metroLabel10
            // 
            this.metroLabel10.AutoSize = true;
            this.metroLabel10.Location = new System.Drawing.Point(0, 75);
            this.metroLabel10.Name = "metroLabel10";
            this.metroLabel10.Size = new System.Drawing.Size(211, 19);
            this.metroLabel10.TabIndex = 67;
            this.metroLabel10.Text = "Diretório dos Arquivos de Retorno";
            // 
            // metroLabel9
            // 
            this.metroLabel9.AutoSize = true;
            this.metroLabel9.Location = new System.Drawing.Point(3, 11);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new System.Drawing.Size(215, 19);
            this.metroLabel9.TabIndex = 64;
            this.metroLabel9.Text = "Diretório dos Arquivos de Remessa";
            // 
            // txtDiretorioArquivoRemessa
            // 
            this.txtDiretorioArquivoRemessa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDiretorioArquivoRemessa.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDiretorioArquivoRemessa.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiretorioArquivoRemessa.Location = new System.Drawing.Point(3, 34);
            this.txtDiretorioArquivoRemessa.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtDiretorioArquivoRemessa.Name = "txtDiretorioArquivoRemessa";
            this.txtDiretorioArquivoRemessa.Size = new System.Drawing.Size(809, 27);
            this.txtDiretorioArquivoRemessa.TabIndex = 14;
            // 
            // txtDiretorioArquivoRetorno
            // 
            this.txtDiretorioArquivoRetorno.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDiretorioArquivoRetorno.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDiretorioArquivoRetorno.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiretorioArquivoRetorno.Location = new System.Drawing.Point(3, 97);
            this.txtDiretorioArquivoRetorno.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtDiretorioArquivoRetorno.Name = "txtDiretorioArquivoRetorno";
            this.txtDiretorioArquivoRetorno.Size = new System.Drawing.Size(809, 27);
            this.txtDiretorioArquivoRetorno.TabIndex = 15;
            // 
            // txtDiretorioArquivoBoleto
            // 
            this.txtDiretorioArquivoBoleto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDiretorioArquivoBoleto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDiretorioArquivoBoleto.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiretorioArquivoBoleto.Location = new System.Drawing.Point(3, 161);
            this.txtDiretorioArquivoBoleto.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtDiretorioArquivoBoleto.Name = "txtDiretorioArquivoBoleto";
            this.txtDiretorioArquivoBoleto.Size = new System.Drawing.Size(809, 27);
            this.txtDiretorioArquivoBoleto.TabIndex = 16;
            this.txtDiretorioArquivoBoleto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiretorioArquivoBoleto_KeyDown);
            // 
            // tabMensagens
            // 
            this.tabMensagens.Controls.Add(this.gridMensagens);
            this.tabMensagens.Controls.Add(this.bAdicionarMensagem);
            this.tabMensagens.Controls.Add(this.metroLabel15);
            this.tabMensagens.Controls.Add(this.txtMensagem);
            this.tabMensagens.HorizontalScrollbarBarColor = true;
            this.tabMensagens.HorizontalScrollbarHighlightOnWheel = false;
            this.tabMensagens.HorizontalScrollbarSize = 10;
            this.tabMensagens.Location = new System.Drawing.Point(4, 38);
            this.tabMensagens.Name = "tabMensagens";
            this.tabMensagens.Size = new System.Drawing.Size(816, 255);
            this.tabMensagens.TabIndex = 2;
            this.tabMensagens.Text = "Mensagens";
            this.tabMensagens.VerticalScrollbarBarColor = true;
            this.tabMensagens.VerticalScrollbarHighlightOnWheel = false;
            this.tabMensagens.VerticalScrollbarSize = 10;
            this.tabMensagens.Visible = false;
            // 
            // gridMensagens
            // 
            this.gridMensagens.AllowUserToAddRows = false;
            this.gridMensagens.AllowUserToResizeRows = false;
            this.gridMensagens.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gridMensagens.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridMensagens.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridMensagens.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(198)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridMensagens.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridMensagens.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMensagens.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Mensagem,
            this.Excluir});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(198)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridMensagens.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridMensagens.EnableHeadersVisualStyles = false;
            this.gridMensagens.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridMensagens.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gridMensagens.Location = new System.Drawing.Point(3, 78);
            this.gridMensagens.Name = "gridMensagens";
            this.gridMensagens.ReadOnly = true;
            this.gridMensagens.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(198)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridMensagens.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridMensagens.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridMensagens.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridMensagens.Size = new System.Drawing.Size(809, 174);
            this.gridMensagens.TabIndex = 18;
            this.gridMensagens.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMensagens_CellClick);
            // 
            // Mensagem
            // 
            this.Mensagem.HeaderText = "Mensagem";
            this.Mensagem.Name = "Mensagem";
            this.Mensagem.ReadOnly = true;
            this.Mensagem.Width = 740;
            // 
            // Excluir
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            this.Excluir.DefaultCellStyle = dataGridViewCellStyle4;
            this.Excluir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Excluir.HeaderText = "";
            this.Excluir.Name = "Excluir";
            this.Excluir.ReadOnly = true;
            this.Excluir.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Excluir.Text = "Excluir";
            this.Excluir.Width = 25;
            // 
            // bAdicionarMensagem
            // 
            this.bAdicionarMensagem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.bAdicionarMensagem.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.bAdicionarMensagem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bAdicionarMensagem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bAdicionarMensagem.ForeColor = System.Drawing.Color.White;
            this.bAdicionarMensagem.Location = new System.Drawing.Point(785, 33);
            this.bAdicionarMensagem.Name = "bAdicionarMensagem";
            this.bAdicionarMensagem.Size = new System.Drawing.Size(27, 27);
            this.bAdicionarMensagem.TabIndex = 17;
            this.bAdicionarMensagem.Text = "+";
            this.bAdicionarMensagem.UseVisualStyleBackColor = false;
            this.bAdicionarMensagem.Click += new System.EventHandler(this.bAdicionarMensagem_Click);
            // 
            // metroLabel15
            // 
            this.metroLabel15.AutoSize = true;
            this.metroLabel15.Location = new System.Drawing.Point(3, 11);
            this.metroLabel15.Name = "metroLabel15";
            this.metroLabel15.Size = new System.Drawing.Size(74, 19);
            this.metroLabel15.TabIndex = 64;
            this.metroLabel15.Text = "Mensagem";
            // 
            // txtMensagem
            // 
            this.txtMensagem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMensagem.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMensagem.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMensagem.Location = new System.Drawing.Point(3, 33);
            this.txtMensagem.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtMensagem.Name = "txtMensagem";
            this.txtMensagem.Size = new System.Drawing.Size(809, 27);
            this.txtMensagem.TabIndex = 17;
            this.txtMensagem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMensagem_KeyDown);
            // 
            // tabDefinicoesImpressao
            // 
            this.tabDefinicoesImpressao.Controls.Add(this.chkProtestarDiasUteisComum);
            this.tabDefinicoesImpressao.Controls.Add(this.chkProtestarDiasUteisVenda);
            this.tabDefinicoesImpressao.Controls.Add(this.chkFormatoCarneComum);
            this.tabDefinicoesImpressao.Controls.Add(this.chkReciboPagadorComum);
            this.tabDefinicoesImpressao.Controls.Add(this.chkComprovanteEntregaComum);
            this.tabDefinicoesImpressao.Controls.Add(this.metroLabel19);
            this.tabDefinicoesImpressao.Controls.Add(this.chkFormatoCarneVenda);
            this.tabDefinicoesImpressao.Controls.Add(this.chkReciboPagadorVenda);
            this.tabDefinicoesImpressao.Controls.Add(this.chkComprovanteEntregaVenda);
            this.tabDefinicoesImpressao.Controls.Add(this.metroLabel18);
            this.tabDefinicoesImpressao.HorizontalScrollbarBarColor = true;
            this.tabDefinicoesImpressao.HorizontalScrollbarHighlightOnWheel = false;
            this.tabDefinicoesImpressao.HorizontalScrollbarSize = 10;
            this.tabDefinicoesImpressao.Location = new System.Drawing.Point(4, 38);
            this.tabDefinicoesImpressao.Name = "tabDefinicoesImpressao";
            this.tabDefinicoesImpressao.Size = new System.Drawing.Size(816, 255);
            this.tabDefinicoesImpressao.TabIndex = 3;
            this.tabDefinicoesImpressao.Text = "Definições de Impressão";
            this.tabDefinicoesImpressao.VerticalScrollbarBarColor = true;
            this.tabDefinicoesImpressao.VerticalScrollbarHighlightOnWheel = false;
            this.tabDefinicoesImpressao.VerticalScrollbarSize = 10;
            // 
            // chkProtestarDiasUteisComum
            // 
            this.chkProtestarDiasUteisComum.AutoSize = true;
            this.chkProtestarDiasUteisComum.Checked = true;
            this.chkProtestarDiasUteisComum.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkProtestarDiasUteisComum.Location = new System.Drawing.Point(413, 83);
            this.chkProtestarDiasUteisComum.Margin = new System.Windows.Forms.Padding(15, 3, 15, 3);
            this.chkProtestarDiasUteisComum.Name = "chkProtestarDiasUteisComum";
            this.chkProtestarDiasUteisComum.Size = new System.Drawing.Size(122, 15);
            this.chkProtestarDiasUteisComum.TabIndex = 109;
            this.chkProtestarDiasUteisComum.Text = "Protestar dias úteis";
            this.chkProtestarDiasUteisComum.UseSelectable = true;
            // 
            // chkProtestarDiasUteisVenda
            // 
            this.chkProtestarDiasUteisVenda.AutoSize = true;
            this.chkProtestarDiasUteisVenda.Checked = true;
            this.chkProtestarDiasUteisVenda.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkProtestarDiasUteisVenda.Location = new System.Drawing.Point(413, 33);
            this.chkProtestarDiasUteisVenda.Margin = new System.Windows.Forms.Padding(15, 3, 15, 3);
            this.chkProtestarDiasUteisVenda.Name = "chkProtestarDiasUteisVenda";
            this.chkProtestarDiasUteisVenda.Size = new System.Drawing.Size(122, 15);
            this.chkProtestarDiasUteisVenda.TabIndex = 108;
            this.chkProtestarDiasUteisVenda.Text = "Protestar dias úteis";
            this.chkProtestarDiasUteisVenda.UseSelectable = true;
            // 
            // chkFormatoCarneComum
            // 
            this.chkFormatoCarneComum.AutoSize = true;
            this.chkFormatoCarneComum.Location = new System.Drawing.Point(293, 83);
            this.chkFormatoCarneComum.Name = "chkFormatoCarneComum";
            this.chkFormatoCarneComum.Size = new System.Drawing.Size(102, 15);
            this.chkFormatoCarneComum.TabIndex = 23;
            this.chkFormatoCarneComum.Text = "Formato Carnê";
            this.chkFormatoCarneComum.UseSelectable = true;
            // 
            // chkReciboPagadorComum
            // 
            this.chkReciboPagadorComum.AutoSize = true;
            this.chkReciboPagadorComum.Location = new System.Drawing.Point(164, 83);
            this.chkReciboPagadorComum.Name = "chkReciboPagadorComum";
            this.chkReciboPagadorComum.Size = new System.Drawing.Size(123, 15);
            this.chkReciboPagadorComum.TabIndex = 22;
            this.chkReciboPagadorComum.Text = "Recibo do Pagador";
            this.chkReciboPagadorComum.UseSelectable = true;
            // 
            // chkComprovanteEntregaComum
            // 
            this.chkComprovanteEntregaComum.AutoSize = true;
            this.chkComprovanteEntregaComum.Location = new System.Drawing.Point(3, 83);
            this.chkComprovanteEntregaComum.Name = "chkComprovanteEntregaComum";
            this.chkComprovanteEntregaComum.Size = new System.Drawing.Size(155, 15);
            this.chkComprovanteEntregaComum.TabIndex = 21;
            this.chkComprovanteEntregaComum.Text = "Comprovante de Entrega";
            this.chkComprovanteEntregaComum.UseSelectable = true;
            // 
            // metroLabel19
            // 
            this.metroLabel19.AutoSize = true;
            this.metroLabel19.Location = new System.Drawing.Point(3, 61);
            this.metroLabel19.Name = "metroLabel19";
            this.metroLabel19.Size = new System.Drawing.Size(171, 19);
            this.metroLabel19.TabIndex = 70;
            this.metroLabel19.Text = "Boletos na geração comum";
            // 
            // chkFormatoCarneVenda
            // 
            this.chkFormatoCarneVenda.AutoSize = true;
            this.chkFormatoCarneVenda.Location = new System.Drawing.Point(293, 33);
            this.chkFormatoCarneVenda.Name = "chkFormatoCarneVenda";
            this.chkFormatoCarneVenda.Size = new System.Drawing.Size(102, 15);
            this.chkFormatoCarneVenda.TabIndex = 20;
            this.chkFormatoCarneVenda.Text = "Formato Carnê";
            this.chkFormatoCarneVenda.UseSelectable = true;
            // 
            // chkReciboPagadorVenda
            // 
            this.chkReciboPagadorVenda.AutoSize = true;
            this.chkReciboPagadorVenda.Location = new System.Drawing.Point(164, 33);
            this.chkReciboPagadorVenda.Name = "chkReciboPagadorVenda";
            this.chkReciboPagadorVenda.Size = new System.Drawing.Size(123, 15);
            this.chkReciboPagadorVenda.TabIndex = 19;
            this.chkReciboPagadorVenda.Text = "Recibo do Pagador";
            this.chkReciboPagadorVenda.UseSelectable = true;
            // 
            // chkComprovanteEntregaVenda
            // 
            this.chkComprovanteEntregaVenda.AutoSize = true;
            this.chkComprovanteEntregaVenda.Location = new System.Drawing.Point(3, 33);
            this.chkComprovanteEntregaVenda.Name = "chkComprovanteEntregaVenda";
            this.chkComprovanteEntregaVenda.Size = new System.Drawing.Size(155, 15);
            this.chkComprovanteEntregaVenda.TabIndex = 18;
            this.chkComprovanteEntregaVenda.Text = "Comprovante de Entrega";
            this.chkComprovanteEntregaVenda.UseSelectable = true;
            // 
            // metroLabel18
            // 
            this.metroLabel18.AutoSize = true;
            this.metroLabel18.Location = new System.Drawing.Point(3, 11);
            this.metroLabel18.Name = "metroLabel18";
            this.metroLabel18.Size = new System.Drawing.Size(110, 19);
            this.metroLabel18.TabIndex = 63;
            this.metroLabel18.Text = "Boletos na Venda";
            // 
            // tabRegistroOnline
            // 
            this.tabRegistroOnline.Controls.Add(this.lblSecretPass);
            this.tabRegistroOnline.Controls.Add(this.txtSecretPass);
            this.tabRegistroOnline.Controls.Add(this.lblClienteID);
            this.tabRegistroOnline.Controls.Add(this.txtClienteID);
            this.tabRegistroOnline.Controls.Add(this.cboStatusRegistroOnline);
            this.tabRegistroOnline.Controls.Add(this.lblStatusBoletoOnline);
            this.tabRegistroOnline.Controls.Add(this.lblCertificado);
            this.tabRegistroOnline.Controls.Add(this.bBuscarCertificado);
            this.tabRegistroOnline.Controls.Add(this.txtCertificado);
            this.tabRegistroOnline.Controls.Add(this.cboAmbiente);
            this.tabRegistroOnline.Controls.Add(this.lblAmibenteRegistro);
            this.tabRegistroOnline.HorizontalScrollbarBarColor = true;
            this.tabRegistroOnline.HorizontalScrollbarHighlightOnWheel = false;
            this.tabRegistroOnline.HorizontalScrollbarSize = 10;
            this.tabRegistroOnline.Location = new System.Drawing.Point(4, 38);
            this.tabRegistroOnline.Name = "tabRegistroOnline";
            this.tabRegistroOnline.Size = new System.Drawing.Size(816, 255);
            this.tabRegistroOnline.TabIndex = 4;
            this.tabRegistroOnline.Text = "Registro Online";
            this.tabRegistroOnline.VerticalScrollbarBarColor = true;
            this.tabRegistroOnline.VerticalScrollbarHighlightOnWheel = false;
            this.tabRegistroOnline.VerticalScrollbarSize = 10;
            // 
            // lblSecretPass
            // 
            this.lblSecretPass.AutoSize = true;
            this.lblSecretPass.Location = new System.Drawing.Point(2, 128);
            this.lblSecretPass.Name = "lblSecretPass";
            this.lblSecretPass.Size = new System.Drawing.Size(73, 19);
            this.lblSecretPass.TabIndex = 102;
            this.lblSecretPass.Text = "Secret Pass";
            // 
            // txtSecretPass
            // 
            this.txtSecretPass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSecretPass.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSecretPass.Location = new System.Drawing.Point(0, 150);
            this.txtSecretPass.Margin = new System.Windows.Forms.Padding(15, 3, 0, 15);
            this.txtSecretPass.Name = "txtSecretPass";
            this.txtSecretPass.Size = new System.Drawing.Size(796, 27);
            this.txtSecretPass.TabIndex = 101;
            // 
            // lblClienteID
            // 
            this.lblClienteID.AutoSize = true;
            this.lblClienteID.Location = new System.Drawing.Point(2, 69);
            this.lblClienteID.Name = "lblClienteID";
            this.lblClienteID.Size = new System.Drawing.Size(65, 19);
            this.lblClienteID.TabIndex = 100;
            this.lblClienteID.Text = "Cliente ID";
            // 
            // txtClienteID
            // 
            this.txtClienteID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtClienteID.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClienteID.Location = new System.Drawing.Point(0, 91);
            this.txtClienteID.Margin = new System.Windows.Forms.Padding(15, 3, 0, 15);
            this.txtClienteID.Name = "txtClienteID";
            this.txtClienteID.Size = new System.Drawing.Size(796, 27);
            this.txtClienteID.TabIndex = 99;
            // 
            // cboStatusRegistroOnline
            // 
            this.cboStatusRegistroOnline.DropDownWidth = 146;
            this.cboStatusRegistroOnline.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboStatusRegistroOnline.FormattingEnabled = true;
            this.cboStatusRegistroOnline.ItemHeight = 23;
            this.cboStatusRegistroOnline.Items.AddRange(new object[] {
            "Inativo",
            "Ativo"});
            this.cboStatusRegistroOnline.Location = new System.Drawing.Point(2, 33);
            this.cboStatusRegistroOnline.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.cboStatusRegistroOnline.Name = "cboStatusRegistroOnline";
            this.cboStatusRegistroOnline.Size = new System.Drawing.Size(166, 29);
            this.cboStatusRegistroOnline.TabIndex = 98;
            this.cboStatusRegistroOnline.UseSelectable = true;
            // 
            // lblStatusBoletoOnline
            // 
            this.lblStatusBoletoOnline.AutoSize = true;
            this.lblStatusBoletoOnline.Location = new System.Drawing.Point(2, 11);
            this.lblStatusBoletoOnline.Name = "lblStatusBoletoOnline";
            this.lblStatusBoletoOnline.Size = new System.Drawing.Size(137, 19);
            this.lblStatusBoletoOnline.TabIndex = 97;
            this.lblStatusBoletoOnline.Text = "Status Registro Online";
            // 
            // lblCertificado
            // 
            this.lblCertificado.AutoSize = true;
            this.lblCertificado.Location = new System.Drawing.Point(2, 191);
            this.lblCertificado.Name = "lblCertificado";
            this.lblCertificado.Size = new System.Drawing.Size(74, 19);
            this.lblCertificado.TabIndex = 96;
            this.lblCertificado.Text = "Certificado";
            // 
            // bBuscarCertificado
            // 
            this.bBuscarCertificado.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.bBuscarCertificado.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.bBuscarCertificado.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bBuscarCertificado.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bBuscarCertificado.ForeColor = System.Drawing.Color.White;
            this.bBuscarCertificado.Location = new System.Drawing.Point(769, 213);
            this.bBuscarCertificado.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.bBuscarCertificado.Name = "bBuscarCertificado";
            this.bBuscarCertificado.Size = new System.Drawing.Size(27, 27);
            this.bBuscarCertificado.TabIndex = 97;
            this.bBuscarCertificado.Text = "+";
            this.bBuscarCertificado.UseVisualStyleBackColor = false;
            this.bBuscarCertificado.Click += new System.EventHandler(this.bBuscarCertificado_Click);
            // 
            // txtCertificado
            // 
            this.txtCertificado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCertificado.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCertificado.Location = new System.Drawing.Point(0, 213);
            this.txtCertificado.Margin = new System.Windows.Forms.Padding(15, 3, 0, 15);
            this.txtCertificado.Name = "txtCertificado";
            this.txtCertificado.Size = new System.Drawing.Size(769, 27);
            this.txtCertificado.TabIndex = 96;
            // 
            // cboAmbiente
            // 
            this.cboAmbiente.DropDownWidth = 146;
            this.cboAmbiente.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboAmbiente.FormattingEnabled = true;
            this.cboAmbiente.ItemHeight = 23;
            this.cboAmbiente.Items.AddRange(new object[] {
            "Homologação",
            "Produção"});
            this.cboAmbiente.Location = new System.Drawing.Point(198, 33);
            this.cboAmbiente.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.cboAmbiente.Name = "cboAmbiente";
            this.cboAmbiente.Size = new System.Drawing.Size(166, 29);
            this.cboAmbiente.TabIndex = 64;
            this.cboAmbiente.UseSelectable = true;
            // 
            // lblAmibenteRegistro
            // 
            this.lblAmibenteRegistro.AutoSize = true;
            this.lblAmibenteRegistro.Location = new System.Drawing.Point(198, 11);
            this.lblAmibenteRegistro.Name = "lblAmibenteRegistro";
            this.lblAmibenteRegistro.Size = new System.Drawing.Size(66, 19);
            this.lblAmibenteRegistro.TabIndex = 63;
            this.lblAmibenteRegistro.Text = "Ambiente";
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
            this.txtCodigo.TabIndex = 80;
            this.txtCodigo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCodigoBeneficiario
            // 
            this.txtCodigoBeneficiario.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoBeneficiario.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodigoBeneficiario.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoBeneficiario.Location = new System.Drawing.Point(7, 146);
            this.txtCodigoBeneficiario.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtCodigoBeneficiario.Name = "txtCodigoBeneficiario";
            this.txtCodigoBeneficiario.Size = new System.Drawing.Size(99, 27);
            this.txtCodigoBeneficiario.TabIndex = 1;
            this.txtCodigoBeneficiario.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCodigoBeneficiario.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigoBeneficiario_KeyDown);
            // 
            // txtNomeBeneficiario
            // 
            this.txtNomeBeneficiario.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNomeBeneficiario.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNomeBeneficiario.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNomeBeneficiario.Location = new System.Drawing.Point(136, 146);
            this.txtNomeBeneficiario.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtNomeBeneficiario.Name = "txtNomeBeneficiario";
            this.txtNomeBeneficiario.ReadOnly = true;
            this.txtNomeBeneficiario.Size = new System.Drawing.Size(261, 27);
            this.txtNomeBeneficiario.TabIndex = 82;
            // 
            // bCadastroBeneficiario
            // 
            this.bCadastroBeneficiario.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.bCadastroBeneficiario.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.bCadastroBeneficiario.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCadastroBeneficiario.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCadastroBeneficiario.ForeColor = System.Drawing.Color.White;
            this.bCadastroBeneficiario.Location = new System.Drawing.Point(370, 146);
            this.bCadastroBeneficiario.Name = "bCadastroBeneficiario";
            this.bCadastroBeneficiario.Size = new System.Drawing.Size(27, 27);
            this.bCadastroBeneficiario.TabIndex = 93;
            this.bCadastroBeneficiario.Text = "+";
            this.bCadastroBeneficiario.UseVisualStyleBackColor = false;
            this.bCadastroBeneficiario.Click += new System.EventHandler(this.bCadastroBeneficiario_Click);
            // 
            // txtDescricao
            // 
            this.txtDescricao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescricao.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescricao.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescricao.Location = new System.Drawing.Point(136, 82);
            this.txtDescricao.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(681, 27);
            this.txtDescricao.TabIndex = 0;
            // 
            // metroLabel16
            // 
            this.metroLabel16.AutoSize = true;
            this.metroLabel16.Location = new System.Drawing.Point(136, 60);
            this.metroLabel16.Name = "metroLabel16";
            this.metroLabel16.Size = new System.Drawing.Size(65, 19);
            this.metroLabel16.TabIndex = 95;
            this.metroLabel16.Text = "Descrição";
            // 
            // metroLabel17
            // 
            this.metroLabel17.AutoSize = true;
            this.metroLabel17.Location = new System.Drawing.Point(427, 124);
            this.metroLabel17.Name = "metroLabel17";
            this.metroLabel17.Size = new System.Drawing.Size(149, 19);
            this.metroLabel17.TabIndex = 97;
            this.metroLabel17.Text = "Configuração de E-mail";
            // 
            // txtCodigoConfiguracaoEmail
            // 
            this.txtCodigoConfiguracaoEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoConfiguracaoEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodigoConfiguracaoEmail.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoConfiguracaoEmail.Location = new System.Drawing.Point(427, 146);
            this.txtCodigoConfiguracaoEmail.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtCodigoConfiguracaoEmail.Name = "txtCodigoConfiguracaoEmail";
            this.txtCodigoConfiguracaoEmail.Size = new System.Drawing.Size(99, 27);
            this.txtCodigoConfiguracaoEmail.TabIndex = 2;
            this.txtCodigoConfiguracaoEmail.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCodigoConfiguracaoEmail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigoConfiguracaoEmail_KeyDown);
            // 
            // txtDescricaoConfiguracaoEmail
            // 
            this.txtDescricaoConfiguracaoEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescricaoConfiguracaoEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescricaoConfiguracaoEmail.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescricaoConfiguracaoEmail.Location = new System.Drawing.Point(556, 146);
            this.txtDescricaoConfiguracaoEmail.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtDescricaoConfiguracaoEmail.Name = "txtDescricaoConfiguracaoEmail";
            this.txtDescricaoConfiguracaoEmail.ReadOnly = true;
            this.txtDescricaoConfiguracaoEmail.Size = new System.Drawing.Size(261, 27);
            this.txtDescricaoConfiguracaoEmail.TabIndex = 98;
            // 
            // txtVersaoLayout
            // 
            this.txtVersaoLayout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVersaoLayout.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVersaoLayout.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVersaoLayout.Location = new System.Drawing.Point(690, 97);
            this.txtVersaoLayout.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtVersaoLayout.Name = "txtVersaoLayout";
            this.txtVersaoLayout.Size = new System.Drawing.Size(122, 27);
            this.txtVersaoLayout.TabIndex = 93;
            this.txtVersaoLayout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblVersaoLayout
            // 
            this.lblVersaoLayout.AutoSize = true;
            this.lblVersaoLayout.Location = new System.Drawing.Point(690, 75);
            this.lblVersaoLayout.Name = "lblVersaoLayout";
            this.lblVersaoLayout.Size = new System.Drawing.Size(110, 19);
            this.lblVersaoLayout.TabIndex = 94;
            this.lblVersaoLayout.Text = "Versão do Layout";
            // 
            // FormConfiguracaoBoleto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(824, 543);
            this.ControlBox = false;
            this.Controls.Add(this.metroLabel17);
            this.Controls.Add(this.txtCodigoConfiguracaoEmail);
            this.Controls.Add(this.metroLabel16);
            this.Controls.Add(this.txtDescricao);
            this.Controls.Add(this.bCadastroBeneficiario);
            this.Controls.Add(this.lblCodigo);
            this.Controls.Add(this.painelAbado);
            this.Controls.Add(this.lblBeneficiario);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.txtCodigoBeneficiario);
            this.Controls.Add(this.txtNomeBeneficiario);
            this.Controls.Add(this.txtDescricaoConfiguracaoEmail);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormConfiguracaoBoleto";
            this.Resizable = false;
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Cadastro de Configurações de Boleto";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.painelAbado.ResumeLayout(false);
            this.tabConfiguracoesGerais.ResumeLayout(false);
            this.tabConfiguracoesGerais.PerformLayout();
            this.tabConfiguracaoDiretorios.ResumeLayout(false);
            this.tabConfiguracaoDiretorios.PerformLayout();
            this.tabMensagens.ResumeLayout(false);
            this.tabMensagens.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMensagens)).EndInit();
            this.tabDefinicoesImpressao.ResumeLayout(false);
            this.tabDefinicoesImpressao.PerformLayout();
            this.tabRegistroOnline.ResumeLayout(false);
            this.tabRegistroOnline.PerformLayout();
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
        private MetroFramework.Controls.MetroLabel lblBeneficiario;
        private MetroFramework.Controls.MetroTabControl painelAbado;
        private MetroFramework.Controls.MetroTabPage tabConfiguracoesGerais;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroComboBox cboCarteira;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel metroLabel8;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private MetroFramework.Controls.MetroTabPage tabConfiguracaoDiretorios;
        private MetroFramework.Controls.MetroLabel metroLabel12;
        private MetroFramework.Controls.MetroComboBox cboLeiauteRetorno;
        private MetroFramework.Controls.MetroLabel metroLabel11;
        private MetroFramework.Controls.MetroComboBox cboLeiauteRemessa;
        private System.Windows.Forms.Button bEscolherDiretorioBoleto;
        private MetroFramework.Controls.MetroLabel metroLabel14;
        private System.Windows.Forms.Button bEscolherDiretorioRetorno;
        private MetroFramework.Controls.MetroLabel metroLabel10;
        private System.Windows.Forms.Button bEscolherDiretorioRemessa;
        private MetroFramework.Controls.MetroLabel metroLabel9;
        private MetroFramework.Controls.MetroLabel lblCodigo;
        private MetroFramework.Controls.MetroTabPage tabMensagens;
        private System.Windows.Forms.Button bAdicionarMensagem;
        private MetroFramework.Controls.MetroLabel metroLabel15;
        private MetroFramework.Controls.MetroGrid gridMensagens;
        private System.Windows.Forms.TextBox txtProximoNossoNumero;
        private System.Windows.Forms.TextBox txtInicioNossoNumero;
        private System.Windows.Forms.TextBox txtFimNossoNumero;
        private System.Windows.Forms.TextBox txtSequenciaArquivoRemessa;
        private System.Windows.Forms.TextBox txtLocalPagamento;
        private System.Windows.Forms.TextBox txtDiretorioArquivoRemessa;
        private System.Windows.Forms.TextBox txtDiretorioArquivoRetorno;
        private System.Windows.Forms.TextBox txtDiretorioArquivoBoleto;
        private System.Windows.Forms.TextBox txtMensagem;
        private System.Windows.Forms.TextBox txtCodigo;
        private System.Windows.Forms.TextBox txtCodigoBeneficiario;
        private System.Windows.Forms.TextBox txtNomeBeneficiario;
        private System.Windows.Forms.Button bCadastroBeneficiario;
        private System.Windows.Forms.TextBox txtDescricao;
        private MetroFramework.Controls.MetroLabel metroLabel16;
        private MetroFramework.Controls.MetroComboBox cboEspecie;
        private MetroFramework.Controls.MetroLabel metroLabel17;
        private System.Windows.Forms.TextBox txtCodigoConfiguracaoEmail;
        private System.Windows.Forms.TextBox txtDescricaoConfiguracaoEmail;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mensagem;
        private System.Windows.Forms.DataGridViewButtonColumn Excluir;
        private MetroFramework.Controls.MetroLabel lblVariacaoCarteira;
        private System.Windows.Forms.TextBox txtVariacaoCarteira;
        private MetroFramework.Controls.MetroTabPage tabDefinicoesImpressao;
        private MetroFramework.Controls.MetroLabel metroLabel18;
        private MetroFramework.Controls.MetroCheckBox chkReciboPagadorComum;
        private MetroFramework.Controls.MetroCheckBox chkComprovanteEntregaComum;
        private MetroFramework.Controls.MetroLabel metroLabel19;
        private MetroFramework.Controls.MetroCheckBox chkFormatoCarneVenda;
        private MetroFramework.Controls.MetroCheckBox chkReciboPagadorVenda;
        private MetroFramework.Controls.MetroCheckBox chkComprovanteEntregaVenda;
        private MetroFramework.Controls.MetroCheckBox chkFormatoCarneComum;
        private MetroFramework.Controls.MetroCheckBox chkProtestarDiasUteisComum;
        private MetroFramework.Controls.MetroCheckBox chkProtestarDiasUteisVenda;
        private MetroFramework.Controls.MetroLabel metroLabel13;
        private MetroFramework.Controls.MetroComboBox cboCodigoProtesto;
        private MetroFramework.Controls.MetroLabel metroLabel7;
        private MetroFramework.Controls.MetroComboBox cboAceite;
        private System.Windows.Forms.TextBox txtDiasDevolucao;
        private MetroFramework.Controls.MetroLabel metroLabel20;
        private System.Windows.Forms.TextBox txtDiasNegativar;
        private MetroFramework.Controls.MetroLabel metroLabel21;
        private MetroFramework.Controls.MetroTabPage tabRegistroOnline;
        private MetroFramework.Controls.MetroLabel lblCertificado;
        private System.Windows.Forms.Button bBuscarCertificado;
        private System.Windows.Forms.TextBox txtCertificado;
        private MetroFramework.Controls.MetroComboBox cboAmbiente;
        private MetroFramework.Controls.MetroLabel lblAmibenteRegistro;
        private MetroFramework.Controls.MetroLabel lblSecretPass;
        private System.Windows.Forms.TextBox txtSecretPass;
        private MetroFramework.Controls.MetroLabel lblClienteID;
        private System.Windows.Forms.TextBox txtClienteID;
        private MetroFramework.Controls.MetroComboBox cboStatusRegistroOnline;
        private MetroFramework.Controls.MetroLabel lblStatusBoletoOnline;
        private MetroFramework.Controls.MetroLabel lblModalidade;
        private MetroFramework.Controls.MetroComboBox cboModalidade;
        private System.Windows.Forms.TextBox txtVersaoLayout;
        private MetroFramework.Controls.MetroLabel lblVersaoLayout;
    }
}
