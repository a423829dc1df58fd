namespace JalreDex.CIH_WinForms
{
    partial class CadastroHistorico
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnSalvarHistorico = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnNovoHistorico = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRemoverHistorico = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.gpbHistoricoServico = new System.Windows.Forms.GroupBox();
            this.mskDtOcorrencia = new System.Windows.Forms.MaskedTextBox();
            this.txtMotivoOcorrencia = new System.Windows.Forms.TextBox();
            this.dgvHistorico = new System.Windows.Forms.DataGridView();
            this.dataOcorrenciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descricaoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsHistoricoServico = new System.Windows.Forms.BindingSource(this.components);
            this.lblNome = new System.Windows.Forms.Label();
            this.lblDtNascimento = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.gpbHistoricoServico.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistorico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsHistoricoServico)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.toolStrip1);
            this.groupBox1.Controls.Add(this.gpbHistoricoServico);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(441, 289);
            this.groupBox1.TabIndex = 32;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Histórico do Serviço";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSalvarHistorico,
            this.toolStripSeparator1,
            this.btnNovoHistorico,
            this.toolStripSeparator6,
            this.btnRemoverHistorico,
            this.toolStripSeparator7});
            this.toolStrip1.Location = new System.Drawing.Point(3, 16);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(435, 36);
            this.toolStrip1.TabIndex = 2;
            // 
            // btnSalvarHistorico
            // 
            this.btnSalvarHistorico.Image = global::JalreDex.CIH_WinForms.Properties.Resources.edit_add;
            this.btnSalvarHistorico.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSalvarHistorico.Name = "btnSalvarHistorico";
            this.btnSalvarHistorico.Size = new System.Drawing.Size(41, 33);
            this.btnSalvarHistorico.Text = "Salvar";
            this.btnSalvarHistorico.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSalvarHistorico.Click += new System.EventHandler(this.btnSalvarHistorico_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 36);
            // 
            // btnNovoHistorico
            // 
            this.btnNovoHistorico.Image = global::JalreDex.CIH_WinForms.Properties.Resources.adicionar_novo1;
            this.btnNovoHistorico.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNovoHistorico.Name = "btnNovoHistorico";
            this.btnNovoHistorico.Size = new System.Drawing.Size(36, 33);
            this.btnNovoHistorico.Text = "Novo";
            this.btnNovoHistorico.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnNovoHistorico.Click += new System.EventHandler(this.btnNovoHistorico_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 36);
            // 
            // btnRemoverHistorico
            // 
            this.btnRemoverHistorico.Image = global::JalreDex.CIH_WinForms.Properties.Resources.editdelete;
            this.btnRemoverHistorico.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRemoverHistorico.Name = "btnRemoverHistorico";
            this.btnRemoverHistorico.Size = new System.Drawing.Size(54, 33);
            this.btnRemoverHistorico.Text = "Remover";
            this.btnRemoverHistorico.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnRemoverHistorico.Click += new System.EventHandler(this.btnRemoverHistorico_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 36);
            // 
            // gpbHistoricoServico
            // 
            this.gpbHistoricoServico.Controls.Add(this.mskDtOcorrencia);
            this.gpbHistoricoServico.Controls.Add(this.txtMotivoOcorrencia);
            this.gpbHistoricoServico.Controls.Add(this.dgvHistorico);
            this.gpbHistoricoServico.Controls.Add(this.lblNome);
            this.gpbHistoricoServico.Controls.Add(this.lblDtNascimento);
            this.gpbHistoricoServico.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gpbHistoricoServico.Location = new System.Drawing.Point(3, 59);
            this.gpbHistoricoServico.Name = "gpbHistoricoServico";
            this.gpbHistoricoServico.Size = new System.Drawing.Size(435, 227);
            this.gpbHistoricoServico.TabIndex = 15;
            this.gpbHistoricoServico.TabStop = false;
            this.gpbHistoricoServico.Text = "Dados do Histórico";
            // 
            // mskDtOcorrencia
            // 
            this.mskDtOcorrencia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mskDtOcorrencia.Location = new System.Drawing.Point(9, 32);
            this.mskDtOcorrencia.Mask = "00/00/0000";
            this.mskDtOcorrencia.Name = "mskDtOcorrencia";
            this.mskDtOcorrencia.Size = new System.Drawing.Size(65, 20);
            this.mskDtOcorrencia.TabIndex = 3;
            this.mskDtOcorrencia.ValidatingType = typeof(System.DateTime);
            // 
            // txtMotivoOcorrencia
            // 
            this.txtMotivoOcorrencia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMotivoOcorrencia.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMotivoOcorrencia.Location = new System.Drawing.Point(80, 32);
            this.txtMotivoOcorrencia.MaxLength = 250;
            this.txtMotivoOcorrencia.Multiline = true;
            this.txtMotivoOcorrencia.Name = "txtMotivoOcorrencia";
            this.txtMotivoOcorrencia.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMotivoOcorrencia.Size = new System.Drawing.Size(348, 69);
            this.txtMotivoOcorrencia.TabIndex = 4;
            // 
            // dgvHistorico
            // 
            this.dgvHistorico.AllowUserToAddRows = false;
            this.dgvHistorico.AllowUserToDeleteRows = false;
            this.dgvHistorico.AllowUserToResizeColumns = false;
            this.dgvHistorico.AllowUserToResizeRows = false;
            this.dgvHistorico.AutoGenerateColumns = false;
            this.dgvHistorico.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHistorico.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataOcorrenciaDataGridViewTextBoxColumn,
            this.descricaoDataGridViewTextBoxColumn});
            this.dgvHistorico.DataSource = this.bsHistoricoServico;
            this.dgvHistorico.GridColor = System.Drawing.Color.WhiteSmoke;
            this.dgvHistorico.Location = new System.Drawing.Point(3, 107);
            this.dgvHistorico.MultiSelect = false;
            this.dgvHistorico.Name = "dgvHistorico";
            this.dgvHistorico.ReadOnly = true;
            this.dgvHistorico.RowHeadersVisible = false;
            this.dgvHistorico.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHistorico.Size = new System.Drawing.Size(429, 115);
            this.dgvHistorico.TabIndex = 5;
            this.dgvHistorico.SelectionChanged += new System.EventHandler(this.dgvHistorico_SelectionChanged);
            // 
            // dataOcorrenciaDataGridViewTextBoxColumn
            // 
            this.dataOcorrenciaDataGridViewTextBoxColumn.DataPropertyName = "DataOcorrencia";
            this.dataOcorrenciaDataGridViewTextBoxColumn.HeaderText = "Data Ocorrência";
            this.dataOcorrenciaDataGridViewTextBoxColumn.Name = "dataOcorrenciaDataGridViewTextBoxColumn";
            this.dataOcorrenciaDataGridViewTextBoxColumn.ReadOnly = true;
            this.dataOcorrenciaDataGridViewTextBoxColumn.Width = 110;
            // 
            // descricaoDataGridViewTextBoxColumn
            // 
            this.descricaoDataGridViewTextBoxColumn.DataPropertyName = "Descricao";
            this.descricaoDataGridViewTextBoxColumn.HeaderText = "Descrição";
            this.descricaoDataGridViewTextBoxColumn.Name = "descricaoDataGridViewTextBoxColumn";
            this.descricaoDataGridViewTextBoxColumn.ReadOnly = true;
            this.descricaoDataGridViewTextBoxColumn.Width = 310;
            // 
            // bsHistoricoServico
            // 
            this.bsHistoricoServico.DataSource = typeof(JalreDex.PrototipoCriador.Interfaces.DominioProblema.IHistorico);
            // 
            // lblNome
            // 
            this.lblNome.AutoSize = true;
            this.lblNome.Location = new System.Drawing.Point(77, 16);
            this.lblNome.Name = "lblNome";
            this.lblNome.Size = new System.Drawing.Size(109, 13);
            this.lblNome.TabIndex = 21;
            this.lblNome.Text = "Motivo da Ocorrência";
            // 
            // lblDtNascimento
            // 
            this.lblDtNascimento.AutoSize = true;
            this.lblDtNascimento.Location = new System.Drawing.Point(6, 16);
            this.lblDtNascimento.Name = "lblDtNascimento";
            this.lblDtNascimento.Size = new System.Drawing.Size(30, 13);
            this.lblDtNascimento.TabIndex = 19;
            this.lblDtNascimento.Text = "Data";
            // 
            // CadastroHistorico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "CadastroHistorico";
            this.Size = new System.Drawing.Size(441, 289);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CadastroHistorico_KeyPress);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.gpbHistoricoServico.ResumeLayout(false);
            this.gpbHistoricoServico.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistorico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsHistoricoServico)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnSalvarHistorico;
        private System.Windows.Forms.ToolStripButton btnNovoHistorico;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton btnRemoverHistorico;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.GroupBox gpbHistoricoServico;
        private System.Windows.Forms.MaskedTextBox mskDtOcorrencia;
        private System.Windows.Forms.TextBox txtMotivoOcorrencia;
        private System.Windows.Forms.DataGridView dgvHistorico;
        private System.Windows.Forms.Label lblNome;
        private System.Windows.Forms.Label lblDtNascimento;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataOcorrenciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descricaoDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource bsHistoricoServico; 
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}
