namespace SPED.CIH_WinForms
{
    partial class frmSpedFiscal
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSpedFiscal));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btGerarSped = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.cbxEmpresa = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSair = new System.Windows.Forms.ToolStripButton();
            this.sbLabel1 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.cbxEmpresas = new JalteTia.Apresentacao.Win.Controles.SbComboBox();
            this.sbLabel2 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbGroupBox1 = new JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox();
            this.chkGerarArquivoContabilidade = new JalteTia.Apresentacao.Win.Controles.SbCheckBox();
            this.chkGerarInventario = new JalteTia.Apresentacao.Win.Controles.SbCheckBox();
            this.sbLabel4 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbGroupBox2 = new JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox();
            this.cbxRamoAtividade = new JalteTia.Apresentacao.Win.Controles.SbComboBox();
            this.sbGroupBox3 = new JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox();
            this.sbGroupBox4 = new JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox();
            this.optPerfilC = new JalteTia.Apresentacao.Win.Controles.SbRadioButtom();
            this.optPerfilB = new JalteTia.Apresentacao.Win.Controles.SbRadioButtom();
            this.optPerfilA = new JalteTia.Apresentacao.Win.Controles.SbRadioButtom();
            this.sbGroupBox5 = new JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox();
            this.optRemessaSubstituto = new JalteTia.Apresentacao.Win.Controles.SbRadioButtom();
            this.optRemessaOriginal = new JalteTia.Apresentacao.Win.Controles.SbRadioButtom();
            this.txtDataInicial = new JalteTia.Apresentacao.Win.Controles.SbDateEdit();
            this.txtDataFinal = new JalteTia.Apresentacao.Win.Controles.SbDateEdit();
            this.popupCarregando = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.sbLabel5 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.cbxRegimeTributario = new JalteTia.Apresentacao.Win.Controles.SbComboBox();
            this.toolStrip1.SuspendLayout();
            this.sbGroupBox1.SuspendLayout();
            this.sbGroupBox2.SuspendLayout();
            this.sbGroupBox3.SuspendLayout();
            this.sbGroupBox4.SuspendLayout();
            this.sbGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupCarregando)).BeginInit();
            this.popupCarregando.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btGerarSped,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.cbxEmpresa,
            this.toolStripSeparator3,
            this.btnSair});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(543, 54);
            this.toolStrip1.TabIndex = 6;
            this.toolStrip1.Tag = "";
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btGerarSped
            // 
            this.btGerarSped.Image = global::SPED.CIH_WinForms.Properties.Resources.processar;
            this.btGerarSped.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btGerarSped.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btGerarSped.Name = "btGerarSped";
            this.btGerarSped.Size = new System.Drawing.Size(69, 51);
            this.btGerarSped.Text = "Gerar SPED";
            this.btGerarSped.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btGerarSped.ToolTipText = "Gravar o documento SPED do período (F5)";
            this.btGerarSped.Click += new System.EventHandler(this.btGerarSped_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 54);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(56, 51);
            this.toolStripLabel1.Text = "Conexao:";
            // 
            // cbxEmpresa
            // 
            this.cbxEmpresa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxEmpresa.Name = "cbxEmpresa";
            this.cbxEmpresa.Size = new System.Drawing.Size(121, 54);
            this.cbxEmpresa.ToolTipText = "Selecione a conexão de fonte de dados.";
            this.cbxEmpresa.SelectedIndexChanged += new System.EventHandler(this.cbxEmpresa_SelectedIndexChanged);
            this.cbxEmpresa.TextChanged += new System.EventHandler(this.cbxEmpresa_TextChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 54);
            // 
            // btnSair
            // 
            this.btnSair.Image = global::SPED.CIH_WinForms.Properties.Resources.sair2;
            this.btnSair.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSair.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(36, 51);
            this.btnSair.Text = "Sair";
            this.btnSair.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSair.ToolTipText = "Fechar o aplicativo (Esc)";
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // sbLabel1
            // 
            this.sbLabel1.AutoSize = true;
            this.sbLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.sbLabel1.ID = null;
            this.sbLabel1.Indice = null;
            this.sbLabel1.Limpavel = false;
            this.sbLabel1.Location = new System.Drawing.Point(12, 70);
            this.sbLabel1.Marcado = false;
            this.sbLabel1.Name = "sbLabel1";
            this.sbLabel1.Nome = "sbLabel1";
            this.sbLabel1.Sabre.IndiceGlobalizacao = null;
            this.sbLabel1.Size = new System.Drawing.Size(278, 13);
            this.sbLabel1.TabIndex = 7;
            this.sbLabel1.Text = "Selecione a empresa referente à geração do Documento:";
            this.sbLabel1.Valor = "Selecione a empresa referente à geração do Documento:";
            this.sbLabel1.ValorInteiro = 0;
            this.sbLabel1.ValorObjeto = "Selecione a empresa referente à geração do Documento:";
            // 
            // cbxEmpresas
            // 
            this.cbxEmpresas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxEmpresas.FormattingEnabled = true;
            this.cbxEmpresas.Habilitavel = true;
            this.cbxEmpresas.ID = null;
            this.cbxEmpresas.Location = new System.Drawing.Point(15, 95);
            this.cbxEmpresas.Marcado = false;
            this.cbxEmpresas.Name = "cbxEmpresas";
            this.cbxEmpresas.Nome = "cbxEmpresas";
            this.cbxEmpresas.Size = new System.Drawing.Size(515, 21);
            this.cbxEmpresas.TabIndex = 8;
            this.cbxEmpresas.Valor = "";
            this.cbxEmpresas.ValorBooleano = false;
            this.cbxEmpresas.ValorInteiro = -1;
            this.cbxEmpresas.ValorObjeto = null;
            this.cbxEmpresas.SelectedIndexChanged += new System.EventHandler(this.cbxEmpresas_SelectedIndexChanged);
            // 
            // sbLabel2
            // 
            this.sbLabel2.AutoSize = true;
            this.sbLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.sbLabel2.ID = null;
            this.sbLabel2.Indice = null;
            this.sbLabel2.Limpavel = false;
            this.sbLabel2.Location = new System.Drawing.Point(12, 139);
            this.sbLabel2.Marcado = false;
            this.sbLabel2.Name = "sbLabel2";
            this.sbLabel2.Nome = "sbLabel2";
            this.sbLabel2.Sabre.IndiceGlobalizacao = null;
            this.sbLabel2.Size = new System.Drawing.Size(45, 13);
            this.sbLabel2.TabIndex = 13;
            this.sbLabel2.Text = "Período";
            this.sbLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.sbLabel2.Valor = "Período";
            this.sbLabel2.ValorInteiro = 0;
            this.sbLabel2.ValorObjeto = "Período";
            // 
            // sbGroupBox1
            // 
            this.sbGroupBox1.Bloqueavel = false;
            this.sbGroupBox1.Controls.Add(this.chkGerarArquivoContabilidade);
            this.sbGroupBox1.Controls.Add(this.chkGerarInventario);
            this.sbGroupBox1.Habilitavel = true;
            this.sbGroupBox1.ID = null;
            this.sbGroupBox1.Indice = null;
            this.sbGroupBox1.Location = new System.Drawing.Point(195, 139);
            this.sbGroupBox1.Marcado = false;
            this.sbGroupBox1.Name = "sbGroupBox1";
            this.sbGroupBox1.Nome = "sbGroupBox1";
            this.sbGroupBox1.Sabre.IndiceGlobalizacao = null;
            this.sbGroupBox1.Size = new System.Drawing.Size(336, 85);
            this.sbGroupBox1.TabIndex = 14;
            this.sbGroupBox1.TabStop = false;
            this.sbGroupBox1.Text = "Opções";
            this.sbGroupBox1.Valor = "Opções";
            this.sbGroupBox1.ValorInteiro = 0;
            this.sbGroupBox1.ValorObjeto = "Opções";
            // 
            // chkGerarArquivoContabilidade
            // 
            this.chkGerarArquivoContabilidade.AutoSize = true;
            this.chkGerarArquivoContabilidade.ID = null;
            this.chkGerarArquivoContabilidade.Indice = null;
            this.chkGerarArquivoContabilidade.Location = new System.Drawing.Point(20, 57);
            this.chkGerarArquivoContabilidade.Marcado = false;
            this.chkGerarArquivoContabilidade.Name = "chkGerarArquivoContabilidade";
            this.chkGerarArquivoContabilidade.Nome = "chkGerarArquivoContabilidade";
            this.chkGerarArquivoContabilidade.Sabre.IndiceGlobalizacao = null;
            this.chkGerarArquivoContabilidade.Size = new System.Drawing.Size(250, 17);
            this.chkGerarArquivoContabilidade.TabIndex = 1;
            this.chkGerarArquivoContabilidade.Text = "Gerar arquivo para importação da contabilidade";
            this.chkGerarArquivoContabilidade.UseVisualStyleBackColor = true;
            this.chkGerarArquivoContabilidade.Valor = "False";
            this.chkGerarArquivoContabilidade.ValorInteiro = 0;
            this.chkGerarArquivoContabilidade.ValorObjeto = "False";
            // 
            // chkGerarInventario
            // 
            this.chkGerarInventario.AutoSize = true;
            this.chkGerarInventario.ID = null;
            this.chkGerarInventario.Indice = null;
            this.chkGerarInventario.Location = new System.Drawing.Point(20, 21);
            this.chkGerarInventario.Marcado = false;
            this.chkGerarInventario.Name = "chkGerarInventario";
            this.chkGerarInventario.Nome = "chkGerarInventario";
            this.chkGerarInventario.Sabre.IndiceGlobalizacao = null;
            this.chkGerarInventario.Size = new System.Drawing.Size(101, 17);
            this.chkGerarInventario.TabIndex = 0;
            this.chkGerarInventario.Text = "Gerar inventário";
            this.chkGerarInventario.UseVisualStyleBackColor = true;
            this.chkGerarInventario.Valor = "False";
            this.chkGerarInventario.ValorInteiro = 0;
            this.chkGerarInventario.ValorObjeto = "False";
            // 
            // sbLabel4
            // 
            this.sbLabel4.AutoSize = true;
            this.sbLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.sbLabel4.ID = null;
            this.sbLabel4.Indice = null;
            this.sbLabel4.Limpavel = false;
            this.sbLabel4.Location = new System.Drawing.Point(12, 230);
            this.sbLabel4.Marcado = false;
            this.sbLabel4.Name = "sbLabel4";
            this.sbLabel4.Nome = "sbLabel4";
            this.sbLabel4.Sabre.IndiceGlobalizacao = null;
            this.sbLabel4.Size = new System.Drawing.Size(152, 13);
            this.sbLabel4.TabIndex = 15;
            this.sbLabel4.Text = "Configurações do SPED Fiscal";
            this.sbLabel4.Valor = "Configurações do SPED Fiscal";
            this.sbLabel4.ValorInteiro = 0;
            this.sbLabel4.ValorObjeto = "Configurações do SPED Fiscal";
            // 
            // sbGroupBox2
            // 
            this.sbGroupBox2.Bloqueavel = false;
            this.sbGroupBox2.Controls.Add(this.cbxRegimeTributario);
            this.sbGroupBox2.Habilitavel = true;
            this.sbGroupBox2.ID = null;
            this.sbGroupBox2.Indice = null;
            this.sbGroupBox2.Location = new System.Drawing.Point(13, 269);
            this.sbGroupBox2.Marcado = false;
            this.sbGroupBox2.Name = "sbGroupBox2";
            this.sbGroupBox2.Nome = "sbGroupBox2";
            this.sbGroupBox2.Sabre.IndiceGlobalizacao = null;
            this.sbGroupBox2.Size = new System.Drawing.Size(262, 59);
            this.sbGroupBox2.TabIndex = 16;
            this.sbGroupBox2.TabStop = false;
            this.sbGroupBox2.Text = "Regime tributário";
            this.sbGroupBox2.Valor = "Regime tributário";
            this.sbGroupBox2.ValorInteiro = 0;
            this.sbGroupBox2.ValorObjeto = "Regime tributário";
            // 
            // cbxRamoAtividade
            // 
            this.cbxRamoAtividade.FormattingEnabled = true;
            this.cbxRamoAtividade.Habilitavel = true;
            this.cbxRamoAtividade.ID = null;
            this.cbxRamoAtividade.Location = new System.Drawing.Point(6, 19);
            this.cbxRamoAtividade.Marcado = false;
            this.cbxRamoAtividade.Name = "cbxRamoAtividade";
            this.cbxRamoAtividade.Nome = "cbxRamoAtividade";
            this.cbxRamoAtividade.Size = new System.Drawing.Size(234, 21);
            this.cbxRamoAtividade.TabIndex = 3;
            this.cbxRamoAtividade.Valor = "";
            this.cbxRamoAtividade.ValorBooleano = false;
            this.cbxRamoAtividade.ValorInteiro = -1;
            this.cbxRamoAtividade.ValorObjeto = null;
            // 
            // sbGroupBox3
            // 
            this.sbGroupBox3.Bloqueavel = false;
            this.sbGroupBox3.Controls.Add(this.cbxRamoAtividade);
            this.sbGroupBox3.Habilitavel = true;
            this.sbGroupBox3.ID = null;
            this.sbGroupBox3.Indice = null;
            this.sbGroupBox3.Location = new System.Drawing.Point(281, 269);
            this.sbGroupBox3.Marcado = false;
            this.sbGroupBox3.Name = "sbGroupBox3";
            this.sbGroupBox3.Nome = "sbGroupBox3";
            this.sbGroupBox3.Sabre.IndiceGlobalizacao = null;
            this.sbGroupBox3.Size = new System.Drawing.Size(246, 59);
            this.sbGroupBox3.TabIndex = 17;
            this.sbGroupBox3.TabStop = false;
            this.sbGroupBox3.Text = "Indicador de tipo de atividade";
            this.sbGroupBox3.Valor = "Indicador de tipo de atividade";
            this.sbGroupBox3.ValorInteiro = 0;
            this.sbGroupBox3.ValorObjeto = "Indicador de tipo de atividade";
            // 
            // sbGroupBox4
            // 
            this.sbGroupBox4.Bloqueavel = false;
            this.sbGroupBox4.Controls.Add(this.optPerfilC);
            this.sbGroupBox4.Controls.Add(this.optPerfilB);
            this.sbGroupBox4.Controls.Add(this.optPerfilA);
            this.sbGroupBox4.Habilitavel = true;
            this.sbGroupBox4.ID = null;
            this.sbGroupBox4.Indice = null;
            this.sbGroupBox4.Location = new System.Drawing.Point(12, 334);
            this.sbGroupBox4.Marcado = false;
            this.sbGroupBox4.Name = "sbGroupBox4";
            this.sbGroupBox4.Nome = "sbGroupBox4";
            this.sbGroupBox4.Sabre.IndiceGlobalizacao = null;
            this.sbGroupBox4.Size = new System.Drawing.Size(515, 58);
            this.sbGroupBox4.TabIndex = 18;
            this.sbGroupBox4.TabStop = false;
            this.sbGroupBox4.Text = "Perfil de apresentação";
            this.sbGroupBox4.Valor = "Perfil de apresentação";
            this.sbGroupBox4.ValorInteiro = 0;
            this.sbGroupBox4.ValorObjeto = "Perfil de apresentação";
            // 
            // optPerfilC
            // 
            this.optPerfilC.AutoSize = true;
            this.optPerfilC.ID = null;
            this.optPerfilC.Location = new System.Drawing.Point(451, 19);
            this.optPerfilC.Marcado = false;
            this.optPerfilC.Name = "optPerfilC";
            this.optPerfilC.Nome = "optPerfilC";
            this.optPerfilC.Sabre.IndiceGlobalizacao = null;
            this.optPerfilC.Size = new System.Drawing.Size(58, 17);
            this.optPerfilC.TabIndex = 2;
            this.optPerfilC.Text = "Perfil C";
            this.optPerfilC.UseVisualStyleBackColor = true;
            this.optPerfilC.Valor = "False";
            this.optPerfilC.ValorInteiro = 0;
            this.optPerfilC.ValorObjeto = "False";
            // 
            // optPerfilB
            // 
            this.optPerfilB.AutoSize = true;
            this.optPerfilB.ID = null;
            this.optPerfilB.Location = new System.Drawing.Point(220, 19);
            this.optPerfilB.Marcado = false;
            this.optPerfilB.Name = "optPerfilB";
            this.optPerfilB.Nome = "optPerfilB";
            this.optPerfilB.Sabre.IndiceGlobalizacao = null;
            this.optPerfilB.Size = new System.Drawing.Size(58, 17);
            this.optPerfilB.TabIndex = 1;
            this.optPerfilB.Text = "Perfil B";
            this.optPerfilB.UseVisualStyleBackColor = true;
            this.optPerfilB.Valor = "False";
            this.optPerfilB.ValorInteiro = 0;
            this.optPerfilB.ValorObjeto = "False";
            // 
            // optPerfilA
            // 
            this.optPerfilA.AutoSize = true;
            this.optPerfilA.ID = null;
            this.optPerfilA.Location = new System.Drawing.Point(11, 19);
            this.optPerfilA.Marcado = false;
            this.optPerfilA.Name = "optPerfilA";
            this.optPerfilA.Nome = "optPerfilA";
            this.optPerfilA.Sabre.IndiceGlobalizacao = null;
            this.optPerfilA.Size = new System.Drawing.Size(58, 17);
            this.optPerfilA.TabIndex = 0;
            this.optPerfilA.Text = "Perfil A";
            this.optPerfilA.UseVisualStyleBackColor = true;
            this.optPerfilA.Valor = "False";
            this.optPerfilA.ValorInteiro = 0;
            this.optPerfilA.ValorObjeto = "False";
            // 
            // sbGroupBox5
            // 
            this.sbGroupBox5.Bloqueavel = false;
            this.sbGroupBox5.Controls.Add(this.optRemessaSubstituto);
            this.sbGroupBox5.Controls.Add(this.optRemessaOriginal);
            this.sbGroupBox5.Habilitavel = true;
            this.sbGroupBox5.ID = null;
            this.sbGroupBox5.Indice = null;
            this.sbGroupBox5.Location = new System.Drawing.Point(13, 398);
            this.sbGroupBox5.Marcado = false;
            this.sbGroupBox5.Name = "sbGroupBox5";
            this.sbGroupBox5.Nome = "sbGroupBox5";
            this.sbGroupBox5.Sabre.IndiceGlobalizacao = null;
            this.sbGroupBox5.Size = new System.Drawing.Size(517, 59);
            this.sbGroupBox5.TabIndex = 19;
            this.sbGroupBox5.TabStop = false;
            this.sbGroupBox5.Text = "Remessa do arquivo";
            this.sbGroupBox5.Valor = "Remessa do arquivo";
            this.sbGroupBox5.ValorInteiro = 0;
            this.sbGroupBox5.ValorObjeto = "Remessa do arquivo";
            // 
            // optRemessaSubstituto
            // 
            this.optRemessaSubstituto.AutoSize = true;
            this.optRemessaSubstituto.ID = null;
            this.optRemessaSubstituto.Location = new System.Drawing.Point(200, 31);
            this.optRemessaSubstituto.Marcado = false;
            this.optRemessaSubstituto.Name = "optRemessaSubstituto";
            this.optRemessaSubstituto.Nome = "optRemessaSubstituto";
            this.optRemessaSubstituto.Sabre.IndiceGlobalizacao = null;
            this.optRemessaSubstituto.Size = new System.Drawing.Size(170, 17);
            this.optRemessaSubstituto.TabIndex = 1;
            this.optRemessaSubstituto.Text = "Remessa de arquivo substituto";
            this.optRemessaSubstituto.UseVisualStyleBackColor = true;
            this.optRemessaSubstituto.Valor = "False";
            this.optRemessaSubstituto.ValorInteiro = 0;
            this.optRemessaSubstituto.ValorObjeto = "False";
            // 
            // optRemessaOriginal
            // 
            this.optRemessaOriginal.AutoSize = true;
            this.optRemessaOriginal.ID = null;
            this.optRemessaOriginal.Location = new System.Drawing.Point(10, 31);
            this.optRemessaOriginal.Marcado = false;
            this.optRemessaOriginal.Name = "optRemessaOriginal";
            this.optRemessaOriginal.Nome = "optRemessaOriginal";
            this.optRemessaOriginal.Sabre.IndiceGlobalizacao = null;
            this.optRemessaOriginal.Size = new System.Drawing.Size(158, 17);
            this.optRemessaOriginal.TabIndex = 0;
            this.optRemessaOriginal.Text = "Remessa de arquivo original";
            this.optRemessaOriginal.UseVisualStyleBackColor = true;
            this.optRemessaOriginal.Valor = "False";
            this.optRemessaOriginal.ValorInteiro = 0;
            this.optRemessaOriginal.ValorObjeto = "False";
            // 
            // txtDataInicial
            // 
            this.txtDataInicial.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtDataInicial.Habilitado = true;
            this.txtDataInicial.ID = null;
            this.txtDataInicial.Location = new System.Drawing.Point(15, 155);
            this.txtDataInicial.Marcado = false;
            this.txtDataInicial.Name = "txtDataInicial";
            this.txtDataInicial.Nome = "txtDataInicial";
            this.txtDataInicial.Size = new System.Drawing.Size(95, 20);
            this.txtDataInicial.TabIndex = 25;
            this.txtDataInicial.Valor = "19/03/2014";
            this.txtDataInicial.ValorInteiro = 0;
            this.txtDataInicial.ValorObjeto = new System.DateTime(2014, 3, 19, 0, 0, 0, 0);
            this.txtDataInicial.Value = new System.DateTime(2014, 3, 19, 0, 0, 0, 0);
            // 
            // txtDataFinal
            // 
            this.txtDataFinal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtDataFinal.Habilitado = true;
            this.txtDataFinal.ID = null;
            this.txtDataFinal.Location = new System.Drawing.Point(15, 196);
            this.txtDataFinal.Marcado = false;
            this.txtDataFinal.Name = "txtDataFinal";
            this.txtDataFinal.Nome = "txtDataFinal";
            this.txtDataFinal.Size = new System.Drawing.Size(95, 20);
            this.txtDataFinal.TabIndex = 26;
            this.txtDataFinal.Valor = "01/03/2014";
            this.txtDataFinal.ValorInteiro = 0;
            this.txtDataFinal.ValorObjeto = new System.DateTime(2014, 3, 1, 0, 0, 0, 0);
            this.txtDataFinal.Value = new System.DateTime(2014, 3, 1, 0, 0, 0, 0);
            // 
            // popupCarregando
            // 
            this.popupCarregando.Appearance.BackColor = System.Drawing.Color.White;
            this.popupCarregando.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.popupCarregando.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.popupCarregando.Appearance.Options.UseBackColor = true;
            this.popupCarregando.Appearance.Options.UseBorderColor = true;
            this.popupCarregando.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.popupCarregando.Controls.Add(this.sbLabel5);
            this.popupCarregando.Controls.Add(this.progressBar1);
            this.popupCarregando.Location = new System.Drawing.Point(118, 187);
            this.popupCarregando.Name = "popupCarregando";
            this.popupCarregando.Size = new System.Drawing.Size(298, 76);
            this.popupCarregando.TabIndex = 3;
            this.popupCarregando.Visible = false;
            // 
            // sbLabel5
            // 
            this.sbLabel5.AutoSize = true;
            this.sbLabel5.BackColor = System.Drawing.Color.Transparent;
            this.sbLabel5.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbLabel5.ForeColor = System.Drawing.Color.Black;
            this.sbLabel5.ID = null;
            this.sbLabel5.Indice = null;
            this.sbLabel5.Limpavel = false;
            this.sbLabel5.Location = new System.Drawing.Point(32, 20);
            this.sbLabel5.Marcado = false;
            this.sbLabel5.Name = "sbLabel5";
            this.sbLabel5.Nome = "sbLabel5";
            this.sbLabel5.Sabre.IndiceGlobalizacao = null;
            this.sbLabel5.Size = new System.Drawing.Size(259, 18);
            this.sbLabel5.TabIndex = 31;
            this.sbLabel5.Text = "Aguarde, gerando arquivo SPED...";
            this.sbLabel5.Valor = "Aguarde, gerando arquivo SPED...";
            this.sbLabel5.ValorInteiro = 0;
            this.sbLabel5.ValorObjeto = "Aguarde, gerando arquivo SPED...";
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.Color.White;
            this.progressBar1.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.progressBar1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.progressBar1.Location = new System.Drawing.Point(6, 42);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(287, 21);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 30;
            this.progressBar1.UseWaitCursor = true;
            // 
            // cbxRegimeTributario
            // 
            this.cbxRegimeTributario.FormattingEnabled = true;
            this.cbxRegimeTributario.Habilitavel = true;
            this.cbxRegimeTributario.ID = null;
            this.cbxRegimeTributario.Location = new System.Drawing.Point(7, 18);
            this.cbxRegimeTributario.Marcado = false;
            this.cbxRegimeTributario.Name = "cbxRegimeTributario";
            this.cbxRegimeTributario.Nome = "cbxRegimeTributario";
            this.cbxRegimeTributario.Size = new System.Drawing.Size(249, 21);
            this.cbxRegimeTributario.TabIndex = 0;
            this.cbxRegimeTributario.Valor = "";
            this.cbxRegimeTributario.ValorBooleano = false;
            this.cbxRegimeTributario.ValorInteiro = -1;
            this.cbxRegimeTributario.ValorObjeto = null;
            // 
            // frmSpedFiscal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(543, 469);
            this.Controls.Add(this.popupCarregando);
            this.Controls.Add(this.sbGroupBox4);
            this.Controls.Add(this.txtDataFinal);
            this.Controls.Add(this.txtDataInicial);
            this.Controls.Add(this.sbGroupBox5);
            this.Controls.Add(this.sbGroupBox3);
            this.Controls.Add(this.sbGroupBox2);
            this.Controls.Add(this.sbLabel4);
            this.Controls.Add(this.sbGroupBox1);
            this.Controls.Add(this.sbLabel2);
            this.Controls.Add(this.cbxEmpresas);
            this.Controls.Add(this.sbLabel1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmSpedFiscal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SPED Fiscal";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSpedFiscal_FormClosed);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.sbGroupBox1.ResumeLayout(false);
            this.sbGroupBox1.PerformLayout();
            this.sbGroupBox2.ResumeLayout(false);
            this.sbGroupBox3.ResumeLayout(false);
            this.sbGroupBox4.ResumeLayout(false);
            this.sbGroupBox4.PerformLayout();
            this.sbGroupBox5.ResumeLayout(false);
            this.sbGroupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupCarregando)).EndInit();
            this.popupCarregando.ResumeLayout(false);
            this.popupCarregando.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btGerarSped;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox cbxEmpresa;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btnSair;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel1;
        private JalteTia.Apresentacao.Win.Controles.SbComboBox cbxEmpresas;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel2;
        private JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox sbGroupBox1;
        private JalteTia.Apresentacao.Win.Controles.SbCheckBox chkGerarInventario;
        private JalteTia.Apresentacao.Win.Controles.SbCheckBox chkGerarArquivoContabilidade;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel4;
        private JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox sbGroupBox2;
        private JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox sbGroupBox3;
        private JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox sbGroupBox4;
        private JalteTia.Apresentacao.Win.Controles.SbRadioButtom optPerfilC;
        private JalteTia.Apresentacao.Win.Controles.SbRadioButtom optPerfilB;
        private JalteTia.Apresentacao.Win.Controles.SbRadioButtom optPerfilA;
        private JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox sbGroupBox5;
        private JalteTia.Apresentacao.Win.Controles.SbRadioButtom optRemessaSubstituto;
        private JalteTia.Apresentacao.Win.Controles.SbRadioButtom optRemessaOriginal;
        private JalteTia.Apresentacao.Win.Controles.SbDateEdit txtDataInicial;
        private JalteTia.Apresentacao.Win.Controles.SbDateEdit txtDataFinal;
        private DevExpress.XtraBars.PopupControlContainer popupCarregando;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel5;
        private System.Windows.Forms.ProgressBar progressBar1;
        private JalteTia.Apresentacao.Win.Controles.SbComboBox cbxRamoAtividade;
        private JalteTia.Apresentacao.Win.Controles.SbComboBox cbxRegimeTributario;
    }
}
