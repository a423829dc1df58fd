namespace GalraRex.CIH_WinForms.Integracao.Dominio
{
    partial class FormIntegracaoDominio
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIntegracaoDominio));
            this.tabConfiguracoes = new MetroFramework.Controls.MetroTabControl();
            this.tabOpcoesExportacao = new MetroFramework.Controls.MetroTabPage();
            this.bSalvarConfiguracoes = new System.Windows.Forms.Button();
            this.lblUsuarioDominio = new MetroFramework.Controls.MetroLabel();
            this.txtUsuarioDominio = new System.Windows.Forms.TextBox();
            this.chkUtilizarPlanoContasContabilidade = new MetroFramework.Controls.MetroCheckBox();
            this.lblNumeroSequencial = new MetroFramework.Controls.MetroLabel();
            this.bEscolherDiretorio = new System.Windows.Forms.Button();
            this.txtlNumeroSequencial = new System.Windows.Forms.TextBox();
            this.txtCodigoDominio = new System.Windows.Forms.TextBox();
            this.lblCodigoDominio = new MetroFramework.Controls.MetroLabel();
            this.txtCodigoFilialOuMatriz = new System.Windows.Forms.TextBox();
            this.lblDiretorioArquivo = new MetroFramework.Controls.MetroLabel();
            this.lblCodigoFilialOuMatriz = new MetroFramework.Controls.MetroLabel();
            this.txtDiretorioArquivo = new System.Windows.Forms.TextBox();
            this.tabFiltrosGeracaoArquivos = new MetroFramework.Controls.MetroTabControl();
            this.tabManual = new MetroFramework.Controls.MetroTabPage();
            this.bGerarArquivos = new System.Windows.Forms.Button();
            this.lblDataFinal = new MetroFramework.Controls.MetroLabel();
            this.dtpDataFinal = new System.Windows.Forms.DateTimePicker();
            this.dtpDataInicial = new System.Windows.Forms.DateTimePicker();
            this.lblDataInicial = new MetroFramework.Controls.MetroLabel();
            this.tabConfiguracoes.SuspendLayout();
            this.tabOpcoesExportacao.SuspendLayout();
            this.tabFiltrosGeracaoArquivos.SuspendLayout();
            this.tabManual.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabConfiguracoes
            // 
            this.tabConfiguracoes.Controls.Add(this.tabOpcoesExportacao);
            this.tabConfiguracoes.Location = new System.Drawing.Point(9, 63);
            this.tabConfiguracoes.Name = "tabConfiguracoes";
            this.tabConfiguracoes.SelectedIndex = 0;
            this.tabConfiguracoes.Size = new System.Drawing.Size(613, 158);
            this.tabConfiguracoes.TabIndex = 1;
            this.tabConfiguracoes.UseSelectable = true;
            // 
            // tabOpcoesExportacao
            // 
            this.tabOpcoesExportacao.Controls.Add(this.bSalvarConfiguracoes);
            this.tabOpcoesExportacao.Controls.Add(this.lblUsuarioDominio);
            this.tabOpcoesExportacao.Controls.Add(this.txtUsuarioDominio);
            this.tabOpcoesExportacao.Controls.Add(this.chkUtilizarPlanoContasContabilidade);
            this.tabOpcoesExportacao.Controls.Add(this.lblNumeroSequencial);
            this.tabOpcoesExportacao.Controls.Add(this.bEscolherDiretorio);
            this.tabOpcoesExportacao.Controls.Add(this.txtlNumeroSequencial);
            this.tabOpcoesExportacao.Controls.Add(this.txtCodigoDominio);
            this.tabOpcoesExportacao.Controls.Add(this.lblCodigoDominio);
            this.tabOpcoesExportacao.Controls.Add(this.txtCodigoFilialOuMatriz);
            this.tabOpcoesExportacao.Controls.Add(this.lblDiretorioArquivo);
            this.tabOpcoesExportacao.Controls.Add(this.lblCodigoFilialOuMatriz);
            this.tabOpcoesExportacao.Controls.Add(this.txtDiretorioArquivo);
            this.tabOpcoesExportacao.HorizontalScrollbarBarColor = true;
            this.tabOpcoesExportacao.HorizontalScrollbarHighlightOnWheel = false;
            this.tabOpcoesExportacao.HorizontalScrollbarSize = 10;
            this.tabOpcoesExportacao.Location = new System.Drawing.Point(4, 38);
            this.tabOpcoesExportacao.Name = "tabOpcoesExportacao";
            this.tabOpcoesExportacao.Size = new System.Drawing.Size(605, 116);
            this.tabOpcoesExportacao.TabIndex = 0;
            this.tabOpcoesExportacao.Text = "Configuração";
            this.tabOpcoesExportacao.VerticalScrollbarBarColor = true;
            this.tabOpcoesExportacao.VerticalScrollbarHighlightOnWheel = false;
            this.tabOpcoesExportacao.VerticalScrollbarSize = 10;
            // 
            // bSalvarConfiguracoes
            // 
            this.bSalvarConfiguracoes.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.bSalvarConfiguracoes.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.bSalvarConfiguracoes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSalvarConfiguracoes.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bSalvarConfiguracoes.ForeColor = System.Drawing.Color.White;
            this.bSalvarConfiguracoes.Location = new System.Drawing.Point(465, 78);
            this.bSalvarConfiguracoes.Name = "bSalvarConfiguracoes";
            this.bSalvarConfiguracoes.Size = new System.Drawing.Size(140, 27);
            this.bSalvarConfiguracoes.TabIndex = 9;
            this.bSalvarConfiguracoes.Text = "Salvar configuração";
            this.bSalvarConfiguracoes.UseVisualStyleBackColor = false;
            this.bSalvarConfiguracoes.Click += new System.EventHandler(this.bSalvarConfiguracoes_Click_1);
            // 
            // lblUsuarioDominio
            // 
            this.lblUsuarioDominio.AutoSize = true;
            this.lblUsuarioDominio.Location = new System.Drawing.Point(468, 0);
            this.lblUsuarioDominio.Name = "lblUsuarioDominio";
            this.lblUsuarioDominio.Size = new System.Drawing.Size(107, 19);
            this.lblUsuarioDominio.TabIndex = 86;
            this.lblUsuarioDominio.Text = "Usuário Domínio";
            // 
            // txtUsuarioDominio
            // 
            this.txtUsuarioDominio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUsuarioDominio.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUsuarioDominio.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUsuarioDominio.Location = new System.Drawing.Point(468, 22);
            this.txtUsuarioDominio.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtUsuarioDominio.MaxLength = 250;
            this.txtUsuarioDominio.Name = "txtUsuarioDominio";
            this.txtUsuarioDominio.Size = new System.Drawing.Size(137, 27);
            this.txtUsuarioDominio.TabIndex = 5;
            // 
            // chkUtilizarPlanoContasContabilidade
            // 
            this.chkUtilizarPlanoContasContabilidade.AutoSize = true;
            this.chkUtilizarPlanoContasContabilidade.FontSize = MetroFramework.MetroCheckBoxSize.Medium;
            this.chkUtilizarPlanoContasContabilidade.Location = new System.Drawing.Point(310, 55);
            this.chkUtilizarPlanoContasContabilidade.Name = "chkUtilizarPlanoContasContabilidade";
            this.chkUtilizarPlanoContasContabilidade.Size = new System.Drawing.Size(272, 19);
            this.chkUtilizarPlanoContasContabilidade.TabIndex = 6;
            this.chkUtilizarPlanoContasContabilidade.Text = "Utilizar plano de contas da contabilidade";
            this.chkUtilizarPlanoContasContabilidade.UseSelectable = true;
            // 
            // lblNumeroSequencial
            // 
            this.lblNumeroSequencial.AutoSize = true;
            this.lblNumeroSequencial.Location = new System.Drawing.Point(308, 0);
            this.lblNumeroSequencial.Name = "lblNumeroSequencial";
            this.lblNumeroSequencial.Size = new System.Drawing.Size(122, 19);
            this.lblNumeroSequencial.TabIndex = 78;
            this.lblNumeroSequencial.Text = "Número sequencial";
            // 
            // bEscolherDiretorio
            // 
            this.bEscolherDiretorio.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.bEscolherDiretorio.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.bEscolherDiretorio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bEscolherDiretorio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bEscolherDiretorio.ForeColor = System.Drawing.Color.White;
            this.bEscolherDiretorio.Location = new System.Drawing.Point(420, 78);
            this.bEscolherDiretorio.Name = "bEscolherDiretorio";
            this.bEscolherDiretorio.Size = new System.Drawing.Size(27, 27);
            this.bEscolherDiretorio.TabIndex = 8;
            this.bEscolherDiretorio.Text = "...";
            this.bEscolherDiretorio.UseVisualStyleBackColor = false;
            this.bEscolherDiretorio.Click += new System.EventHandler(this.bEscolherDiretorio_Click);
            // 
            // txtlNumeroSequencial
            // 
            this.txtlNumeroSequencial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtlNumeroSequencial.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtlNumeroSequencial.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtlNumeroSequencial.Location = new System.Drawing.Point(310, 22);
            this.txtlNumeroSequencial.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtlNumeroSequencial.MaxLength = 7;
            this.txtlNumeroSequencial.Name = "txtlNumeroSequencial";
            this.txtlNumeroSequencial.Size = new System.Drawing.Size(137, 27);
            this.txtlNumeroSequencial.TabIndex = 4;
            this.txtlNumeroSequencial.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCodigoDominio
            // 
            this.txtCodigoDominio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoDominio.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodigoDominio.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoDominio.Location = new System.Drawing.Point(3, 22);
            this.txtCodigoDominio.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtCodigoDominio.MaxLength = 7;
            this.txtCodigoDominio.Name = "txtCodigoDominio";
            this.txtCodigoDominio.Size = new System.Drawing.Size(137, 27);
            this.txtCodigoDominio.TabIndex = 2;
            this.txtCodigoDominio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCodigoDominio
            // 
            this.lblCodigoDominio.AutoSize = true;
            this.lblCodigoDominio.Location = new System.Drawing.Point(0, 0);
            this.lblCodigoDominio.Name = "lblCodigoDominio";
            this.lblCodigoDominio.Size = new System.Drawing.Size(107, 19);
            this.lblCodigoDominio.TabIndex = 75;
            this.lblCodigoDominio.Text = "Código Domínio";
            // 
            // txtCodigoFilialOuMatriz
            // 
            this.txtCodigoFilialOuMatriz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoFilialOuMatriz.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodigoFilialOuMatriz.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoFilialOuMatriz.Location = new System.Drawing.Point(155, 22);
            this.txtCodigoFilialOuMatriz.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtCodigoFilialOuMatriz.MaxLength = 7;
            this.txtCodigoFilialOuMatriz.Name = "txtCodigoFilialOuMatriz";
            this.txtCodigoFilialOuMatriz.Size = new System.Drawing.Size(137, 27);
            this.txtCodigoFilialOuMatriz.TabIndex = 3;
            this.txtCodigoFilialOuMatriz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDiretorioArquivo
            // 
            this.lblDiretorioArquivo.AutoSize = true;
            this.lblDiretorioArquivo.Location = new System.Drawing.Point(0, 56);
            this.lblDiretorioArquivo.Name = "lblDiretorioArquivo";
            this.lblDiretorioArquivo.Size = new System.Drawing.Size(272, 19);
            this.lblDiretorioArquivo.TabIndex = 71;
            this.lblDiretorioArquivo.Text = "Diretório onde os arquivo(s) serão gerado(s):";
            // 
            // lblCodigoFilialOuMatriz
            // 
            this.lblCodigoFilialOuMatriz.AutoSize = true;
            this.lblCodigoFilialOuMatriz.Location = new System.Drawing.Point(153, 0);
            this.lblCodigoFilialOuMatriz.Name = "lblCodigoFilialOuMatriz";
            this.lblCodigoFilialOuMatriz.Size = new System.Drawing.Size(143, 19);
            this.lblCodigoFilialOuMatriz.TabIndex = 70;
            this.lblCodigoFilialOuMatriz.Text = "Código Filial ou Matriz";
            // 
            // txtDiretorioArquivo
            // 
            this.txtDiretorioArquivo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDiretorioArquivo.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiretorioArquivo.Location = new System.Drawing.Point(2, 78);
            this.txtDiretorioArquivo.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtDiretorioArquivo.MaxLength = 250;
            this.txtDiretorioArquivo.Name = "txtDiretorioArquivo";
            this.txtDiretorioArquivo.Size = new System.Drawing.Size(418, 27);
            this.txtDiretorioArquivo.TabIndex = 7;
            // 
            // tabFiltrosGeracaoArquivos
            // 
            this.tabFiltrosGeracaoArquivos.Controls.Add(this.tabManual);
            this.tabFiltrosGeracaoArquivos.Location = new System.Drawing.Point(9, 227);
            this.tabFiltrosGeracaoArquivos.Name = "tabFiltrosGeracaoArquivos";
            this.tabFiltrosGeracaoArquivos.SelectedIndex = 0;
            this.tabFiltrosGeracaoArquivos.Size = new System.Drawing.Size(613, 100);
            this.tabFiltrosGeracaoArquivos.TabIndex = 10;
            this.tabFiltrosGeracaoArquivos.UseSelectable = true;
            // 
            // tabManual
            // 
            this.tabManual.Controls.Add(this.bGerarArquivos);
            this.tabManual.Controls.Add(this.lblDataFinal);
            this.tabManual.Controls.Add(this.dtpDataFinal);
            this.tabManual.Controls.Add(this.dtpDataInicial);
            this.tabManual.Controls.Add(this.lblDataInicial);
            this.tabManual.HorizontalScrollbarBarColor = true;
            this.tabManual.HorizontalScrollbarHighlightOnWheel = false;
            this.tabManual.HorizontalScrollbarSize = 10;
            this.tabManual.Location = new System.Drawing.Point(4, 38);
            this.tabManual.Name = "tabManual";
            this.tabManual.Size = new System.Drawing.Size(605, 58);
            this.tabManual.TabIndex = 0;
            this.tabManual.Text = "Informações para gerar o Arquivo";
            this.tabManual.VerticalScrollbarBarColor = true;
            this.tabManual.VerticalScrollbarHighlightOnWheel = false;
            this.tabManual.VerticalScrollbarSize = 10;
            // 
            // bGerarArquivos
            // 
            this.bGerarArquivos.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.bGerarArquivos.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.bGerarArquivos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bGerarArquivos.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bGerarArquivos.ForeColor = System.Drawing.Color.White;
            this.bGerarArquivos.Location = new System.Drawing.Point(465, 22);
            this.bGerarArquivos.Name = "bGerarArquivos";
            this.bGerarArquivos.Size = new System.Drawing.Size(140, 27);
            this.bGerarArquivos.TabIndex = 13;
            this.bGerarArquivos.Text = "Gerar arquivo";
            this.bGerarArquivos.UseVisualStyleBackColor = false;
            this.bGerarArquivos.Click += new System.EventHandler(this.bGerarArquivos_Click);
            // 
            // lblDataFinal
            // 
            this.lblDataFinal.AutoSize = true;
            this.lblDataFinal.Location = new System.Drawing.Point(155, 0);
            this.lblDataFinal.Name = "lblDataFinal";
            this.lblDataFinal.Size = new System.Drawing.Size(64, 19);
            this.lblDataFinal.TabIndex = 134;
            this.lblDataFinal.Text = "Data final";
            // 
            // dtpDataFinal
            // 
            this.dtpDataFinal.Font = new System.Drawing.Font("Tahoma", 14F);
            this.dtpDataFinal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDataFinal.Location = new System.Drawing.Point(153, 22);
            this.dtpDataFinal.Name = "dtpDataFinal";
            this.dtpDataFinal.Size = new System.Drawing.Size(119, 30);
            this.dtpDataFinal.TabIndex = 12;
            // 
            // dtpDataInicial
            // 
            this.dtpDataInicial.Font = new System.Drawing.Font("Tahoma", 14F);
            this.dtpDataInicial.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDataInicial.Location = new System.Drawing.Point(3, 22);
            this.dtpDataInicial.Name = "dtpDataInicial";
            this.dtpDataInicial.Size = new System.Drawing.Size(120, 30);
            this.dtpDataInicial.TabIndex = 11;
            // 
            // lblDataInicial
            // 
            this.lblDataInicial.AutoSize = true;
            this.lblDataInicial.Location = new System.Drawing.Point(0, 0);
            this.lblDataInicial.Name = "lblDataInicial";
            this.lblDataInicial.Size = new System.Drawing.Size(72, 19);
            this.lblDataInicial.TabIndex = 2;
            this.lblDataInicial.Text = "Data inicial";
            // 
            // FormIntegracaoDominio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(631, 355);
            this.Controls.Add(this.tabConfiguracoes);
            this.Controls.Add(this.tabFiltrosGeracaoArquivos);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Movable = false;
            this.Name = "FormIntegracaoDominio";
            this.Resizable = false;
            this.Text = "Integração Domínio";
            this.Load += new System.EventHandler(this.FormIntegracaoDominio_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormIntegracaoDominio_KeyDown);
            this.tabConfiguracoes.ResumeLayout(false);
            this.tabOpcoesExportacao.ResumeLayout(false);
            this.tabOpcoesExportacao.PerformLayout();
            this.tabFiltrosGeracaoArquivos.ResumeLayout(false);
            this.tabManual.ResumeLayout(false);
            this.tabManual.PerformLayout();
            this.ResumeLayout(false);

        }

        private MetroFramework.Controls.MetroTabControl tabConfiguracoes;
        private MetroFramework.Controls.MetroTabPage tabOpcoesExportacao;
        private MetroFramework.Controls.MetroTabControl tabFiltrosGeracaoArquivos;
        private MetroFramework.Controls.MetroTabPage tabManual;
        private System.Windows.Forms.Button bGerarArquivos;
        private MetroFramework.Controls.MetroLabel lblDataFinal;
        private System.Windows.Forms.DateTimePicker dtpDataFinal;
        private System.Windows.Forms.DateTimePicker dtpDataInicial;
        private MetroFramework.Controls.MetroLabel lblDataInicial;
        private System.Windows.Forms.TextBox txtCodigoDominio;
        private MetroFramework.Controls.MetroLabel lblCodigoDominio;
        private System.Windows.Forms.TextBox txtCodigoFilialOuMatriz;
        private MetroFramework.Controls.MetroLabel lblCodigoFilialOuMatriz;
        private MetroFramework.Controls.MetroLabel lblDiretorioArquivo;
        private System.Windows.Forms.TextBox txtDiretorioArquivo;
        private System.Windows.Forms.Button bEscolherDiretorio;
        private System.Windows.Forms.TextBox txtlNumeroSequencial;
        private MetroFramework.Controls.MetroLabel lblNumeroSequencial;
        private MetroFramework.Controls.MetroCheckBox chkUtilizarPlanoContasContabilidade;
        private MetroFramework.Controls.MetroLabel lblUsuarioDominio;
        private System.Windows.Forms.TextBox txtUsuarioDominio;
        private System.Windows.Forms.Button bSalvarConfiguracoes;
    }
}
