namespace GalraRex.CIH_WinForms.Papel
{
    partial class ucCadastroEmail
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.gridEmail = new System.Windows.Forms.DataGridView();
            this.codigoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.enderecoDeEmailDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descricaoEmailDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tipoEmailDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.recebeDocumentosDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.iEmailClienteBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.chkRecebeDocumentos = new JalteTia.Apresentacao.Win.Controles.SbCheckBox();
            this.txtDescricaoEmail = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.cbTipoEmail = new JalteTia.Apresentacao.Win.Controles.SbComboBox();
            this.sbLabel2 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.txtEmail = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.sbLabel1 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.sbGroupBox1 = new JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox();
            this.sbGroupBox2 = new JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iEmailClienteBindingSource)).BeginInit();
            this.sbGroupBox1.SuspendLayout();
            this.sbGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.label1.Location = new System.Drawing.Point(288, 407);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(251, 13);
            this.label1.TabIndex = 38;
            this.label1.Text = "R = Email recebe documentos gerados pelo sistema";
            // 
            // gridEmail
            // 
            this.gridEmail.AllowUserToAddRows = false;
            this.gridEmail.AllowUserToDeleteRows = false;
            this.gridEmail.AllowUserToResizeColumns = false;
            this.gridEmail.AllowUserToResizeRows = false;
            this.gridEmail.AutoGenerateColumns = false;
            this.gridEmail.BackgroundColor = System.Drawing.Color.OldLace;
            this.gridEmail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridEmail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.codigoDataGridViewTextBoxColumn,
            this.enderecoDeEmailDataGridViewTextBoxColumn,
            this.descricaoEmailDataGridViewTextBoxColumn,
            this.tipoEmailDataGridViewTextBoxColumn,
            this.recebeDocumentosDataGridViewCheckBoxColumn});
            this.gridEmail.DataSource = this.iEmailClienteBindingSource;
            this.gridEmail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridEmail.Location = new System.Drawing.Point(0, 262);
            this.gridEmail.MultiSelect = false;
            this.gridEmail.Name = "gridEmail";
            this.gridEmail.ReadOnly = true;
            this.gridEmail.RowHeadersVisible = false;
            this.gridEmail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridEmail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridEmail.Size = new System.Drawing.Size(548, 169);
            this.gridEmail.TabIndex = 37;
            this.gridEmail.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridEmail_CellClick);
            // 
            // codigoDataGridViewTextBoxColumn
            // 
            this.codigoDataGridViewTextBoxColumn.DataPropertyName = "Codigo";
            this.codigoDataGridViewTextBoxColumn.HeaderText = "Codigo";
            this.codigoDataGridViewTextBoxColumn.Name = "codigoDataGridViewTextBoxColumn";
            this.codigoDataGridViewTextBoxColumn.ReadOnly = true;
            this.codigoDataGridViewTextBoxColumn.Visible = false;
            // 
            // enderecoDeEmailDataGridViewTextBoxColumn
            // 
            this.enderecoDeEmailDataGridViewTextBoxColumn.DataPropertyName = "EnderecoDeEmail";
            this.enderecoDeEmailDataGridViewTextBoxColumn.HeaderText = "Endereço de email";
            this.enderecoDeEmailDataGridViewTextBoxColumn.Name = "enderecoDeEmailDataGridViewTextBoxColumn";
            this.enderecoDeEmailDataGridViewTextBoxColumn.ReadOnly = true;
            this.enderecoDeEmailDataGridViewTextBoxColumn.Width = 345;
            // 
            // descricaoEmailDataGridViewTextBoxColumn
            // 
            this.descricaoEmailDataGridViewTextBoxColumn.DataPropertyName = "DescricaoEmail";
            this.descricaoEmailDataGridViewTextBoxColumn.HeaderText = "DescricaoEmail";
            this.descricaoEmailDataGridViewTextBoxColumn.Name = "descricaoEmailDataGridViewTextBoxColumn";
            this.descricaoEmailDataGridViewTextBoxColumn.ReadOnly = true;
            this.descricaoEmailDataGridViewTextBoxColumn.Visible = false;
            // 
            // tipoEmailDataGridViewTextBoxColumn
            // 
            this.tipoEmailDataGridViewTextBoxColumn.DataPropertyName = "TipoEmail";
            this.tipoEmailDataGridViewTextBoxColumn.HeaderText = "Tipo";
            this.tipoEmailDataGridViewTextBoxColumn.Name = "tipoEmailDataGridViewTextBoxColumn";
            this.tipoEmailDataGridViewTextBoxColumn.ReadOnly = true;
            this.tipoEmailDataGridViewTextBoxColumn.Width = 150;
            // 
            // recebeDocumentosDataGridViewCheckBoxColumn
            // 
            this.recebeDocumentosDataGridViewCheckBoxColumn.DataPropertyName = "RecebeDocumentos";
            this.recebeDocumentosDataGridViewCheckBoxColumn.HeaderText = "R";
            this.recebeDocumentosDataGridViewCheckBoxColumn.Name = "recebeDocumentosDataGridViewCheckBoxColumn";
            this.recebeDocumentosDataGridViewCheckBoxColumn.ReadOnly = true;
            this.recebeDocumentosDataGridViewCheckBoxColumn.Width = 20;
            // 
            // iEmailClienteBindingSource
            // 
            this.iEmailClienteBindingSource.DataSource = typeof(GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel.IEmail);
            // 
            // chkRecebeDocumentos
            // 
            this.chkRecebeDocumentos.AutoSize = true;
            this.chkRecebeDocumentos.ID = null;
            this.chkRecebeDocumentos.Indice = null;
            this.chkRecebeDocumentos.Location = new System.Drawing.Point(256, 77);
            this.chkRecebeDocumentos.Marcado = false;
            this.chkRecebeDocumentos.Name = "chkRecebeDocumentos";
            this.chkRecebeDocumentos.Nome = "chkRecebeDocumentos";
            this.chkRecebeDocumentos.Sabre.IndiceGlobalizacao = null;
            this.chkRecebeDocumentos.Size = new System.Drawing.Size(273, 17);
            this.chkRecebeDocumentos.TabIndex = 36;
            this.chkRecebeDocumentos.Text = "Este email recebe documentos gerados pelo sistema";
            this.chkRecebeDocumentos.UseVisualStyleBackColor = true;
            this.chkRecebeDocumentos.Valor = "False";
            this.chkRecebeDocumentos.ValorInteiro = 0;
            this.chkRecebeDocumentos.ValorObjeto = "False";
            // 
            // txtDescricaoEmail
            // 
            this.txtDescricaoEmail.Conteudo = null;
            this.txtDescricaoEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDescricaoEmail.ID = null;
            this.txtDescricaoEmail.Location = new System.Drawing.Point(3, 16);
            this.txtDescricaoEmail.Marcado = false;
            this.txtDescricaoEmail.Multiline = true;
            this.txtDescricaoEmail.Name = "txtDescricaoEmail";
            this.txtDescricaoEmail.Nome = "sbTextEdit1";
            this.txtDescricaoEmail.Size = new System.Drawing.Size(536, 95);
            this.txtDescricaoEmail.TabIndex = 40;
            this.txtDescricaoEmail.Valor = "";
            this.txtDescricaoEmail.ValorInteiro = 0;
            this.txtDescricaoEmail.ValorObjeto = null;
            // 
            // cbTipoEmail
            // 
            this.cbTipoEmail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoEmail.FormattingEnabled = true;
            this.cbTipoEmail.Habilitavel = true;
            this.cbTipoEmail.ID = null;
            this.cbTipoEmail.Location = new System.Drawing.Point(9, 73);
            this.cbTipoEmail.Marcado = false;
            this.cbTipoEmail.Name = "cbTipoEmail";
            this.cbTipoEmail.Nome = "cbTipoEmail";
            this.cbTipoEmail.Size = new System.Drawing.Size(184, 21);
            this.cbTipoEmail.Sorted = true;
            this.cbTipoEmail.TabIndex = 33;
            this.cbTipoEmail.Valor = "";
            this.cbTipoEmail.ValorBooleano = false;
            this.cbTipoEmail.ValorInteiro = -1;
            this.cbTipoEmail.ValorObjeto = null;
            // 
            // sbLabel2
            // 
            this.sbLabel2.AutoSize = true;
            this.sbLabel2.ID = null;
            this.sbLabel2.Indice = null;
            this.sbLabel2.Limpavel = false;
            this.sbLabel2.Location = new System.Drawing.Point(3, 55);
            this.sbLabel2.Marcado = false;
            this.sbLabel2.Name = "sbLabel2";
            this.sbLabel2.Nome = "sbLabel1";
            this.sbLabel2.Sabre.IndiceGlobalizacao = null;
            this.sbLabel2.Size = new System.Drawing.Size(58, 13);
            this.sbLabel2.TabIndex = 32;
            this.sbLabel2.Text = "Tipo email:";
            this.sbLabel2.Valor = "Tipo email:";
            this.sbLabel2.ValorInteiro = 0;
            this.sbLabel2.ValorObjeto = "Tipo email:";
            // 
            // txtEmail
            // 
            this.txtEmail.Conteudo = null;
            this.txtEmail.ID = null;
            this.txtEmail.Location = new System.Drawing.Point(6, 32);
            this.txtEmail.Marcado = false;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Nome = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(523, 20);
            this.txtEmail.TabIndex = 31;
            this.txtEmail.Valor = "";
            this.txtEmail.ValorInteiro = 0;
            this.txtEmail.ValorObjeto = null;
            // 
            // sbLabel1
            // 
            this.sbLabel1.AutoSize = true;
            this.sbLabel1.ID = null;
            this.sbLabel1.Indice = null;
            this.sbLabel1.Limpavel = false;
            this.sbLabel1.Location = new System.Drawing.Point(6, 16);
            this.sbLabel1.Marcado = false;
            this.sbLabel1.Name = "sbLabel1";
            this.sbLabel1.Nome = "sbLabel1";
            this.sbLabel1.Sabre.IndiceGlobalizacao = null;
            this.sbLabel1.Size = new System.Drawing.Size(35, 13);
            this.sbLabel1.TabIndex = 30;
            this.sbLabel1.Text = "Email:";
            this.sbLabel1.Valor = "Email:";
            this.sbLabel1.ValorInteiro = 0;
            this.sbLabel1.ValorObjeto = "Email:";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.label2.ForeColor = System.Drawing.Color.DarkGreen;
            this.label2.Location = new System.Drawing.Point(270, 97);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(259, 29);
            this.label2.TabIndex = 40;
            this.label2.Text = "Se marcado, módulos de envio de email automático utilizarão este email.";
            // 
            // sbGroupBox1
            // 
            this.sbGroupBox1.Bloqueavel = false;
            this.sbGroupBox1.Controls.Add(this.sbGroupBox2);
            this.sbGroupBox1.Controls.Add(this.label2);
            this.sbGroupBox1.Controls.Add(this.txtEmail);
            this.sbGroupBox1.Controls.Add(this.sbLabel2);
            this.sbGroupBox1.Controls.Add(this.sbLabel1);
            this.sbGroupBox1.Controls.Add(this.cbTipoEmail);
            this.sbGroupBox1.Controls.Add(this.chkRecebeDocumentos);
            this.sbGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbGroupBox1.Habilitavel = true;
            this.sbGroupBox1.ID = null;
            this.sbGroupBox1.Indice = null;
            this.sbGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.sbGroupBox1.Marcado = false;
            this.sbGroupBox1.Name = "sbGroupBox1";
            this.sbGroupBox1.Nome = "sbGroupBox1";
            this.sbGroupBox1.Sabre.IndiceGlobalizacao = null;
            this.sbGroupBox1.Size = new System.Drawing.Size(548, 262);
            this.sbGroupBox1.TabIndex = 41;
            this.sbGroupBox1.TabStop = false;
            this.sbGroupBox1.Text = "Dados do e-mail";
            this.sbGroupBox1.Valor = "Dados do e-mail";
            this.sbGroupBox1.ValorInteiro = 0;
            this.sbGroupBox1.ValorObjeto = "Dados do e-mail";
            // 
            // sbGroupBox2
            // 
            this.sbGroupBox2.Bloqueavel = false;
            this.sbGroupBox2.Controls.Add(this.txtDescricaoEmail);
            this.sbGroupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sbGroupBox2.Habilitavel = true;
            this.sbGroupBox2.ID = null;
            this.sbGroupBox2.Indice = null;
            this.sbGroupBox2.Location = new System.Drawing.Point(3, 145);
            this.sbGroupBox2.Marcado = false;
            this.sbGroupBox2.Name = "sbGroupBox2";
            this.sbGroupBox2.Nome = "sbGroupBox2";
            this.sbGroupBox2.Sabre.IndiceGlobalizacao = null;
            this.sbGroupBox2.Size = new System.Drawing.Size(542, 114);
            this.sbGroupBox2.TabIndex = 41;
            this.sbGroupBox2.TabStop = false;
            this.sbGroupBox2.Text = "Descrição do email";
            this.sbGroupBox2.Valor = "Descrição do email";
            this.sbGroupBox2.ValorInteiro = 0;
            this.sbGroupBox2.ValorObjeto = "Descrição do email";
            // 
            // ucCadastroEmail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sbGroupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gridEmail);
            this.Name = "ucCadastroEmail";
            this.Size = new System.Drawing.Size(548, 431);
            ((System.ComponentModel.ISupportInitialize)(this.gridEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iEmailClienteBindingSource)).EndInit();
            this.sbGroupBox1.ResumeLayout(false);
            this.sbGroupBox1.PerformLayout();
            this.sbGroupBox2.ResumeLayout(false);
            this.sbGroupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.BindingSource iEmailClienteBindingSource;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView gridEmail;
        private JalteTia.Apresentacao.Win.Controles.SbCheckBox chkRecebeDocumentos;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit txtDescricaoEmail;
        private JalteTia.Apresentacao.Win.Controles.SbComboBox cbTipoEmail;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel2;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit txtEmail;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn emailDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn codigoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn enderecoDeEmailDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descricaoEmailDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tipoEmailDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn recebeDocumentosDataGridViewCheckBoxColumn;
        private System.Windows.Forms.Label label2;
        private JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox sbGroupBox1;
        private JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox sbGroupBox2;
    }
}
