namespace GalraRex.CIH_WinForms.Movimentacao
{
    partial class FormConsultaGenericaMovimentacao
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConsultaGenericaMovimentacao));
            this.lblCampo = new MetroFramework.Controls.MetroLabel();
            this.cboCampo = new MetroFramework.Controls.MetroComboBox();
            this.lblCriterio = new MetroFramework.Controls.MetroLabel();
            this.cboCriterio = new MetroFramework.Controls.MetroComboBox();
            this.lblCondicao = new MetroFramework.Controls.MetroLabel();
            this.gridRegistros = new MetroFramework.Controls.MetroGrid();
            this.txtCondicao = new System.Windows.Forms.TextBox();
            this.bConsultar = new System.Windows.Forms.Button();
            this.cboTipo = new MetroFramework.Controls.MetroComboBox();
            this.lblTipo = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.gridRegistros)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCampo
            // 
            this.lblCampo.AutoSize = true;
            this.lblCampo.Location = new System.Drawing.Point(135, 60);
            this.lblCampo.Name = "lblCampo";
            this.lblCampo.Size = new System.Drawing.Size(53, 19);
            this.lblCampo.TabIndex = 77;
            this.lblCampo.Text = "Campo";
            // 
            // cboCampo
            // 
            this.cboCampo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboCampo.FormattingEnabled = true;
            this.cboCampo.ItemHeight = 23;
            this.cboCampo.Location = new System.Drawing.Point(135, 82);
            this.cboCampo.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.cboCampo.Name = "cboCampo";
            this.cboCampo.Size = new System.Drawing.Size(156, 29);
            this.cboCampo.TabIndex = 2;
            this.cboCampo.UseSelectable = true;
            this.cboCampo.SelectedIndexChanged += new System.EventHandler(this.cboCampo_SelectedIndexChanged);
            // 
            // lblCriterio
            // 
            this.lblCriterio.AutoSize = true;
            this.lblCriterio.Location = new System.Drawing.Point(299, 60);
            this.lblCriterio.Name = "lblCriterio";
            this.lblCriterio.Size = new System.Drawing.Size(53, 19);
            this.lblCriterio.TabIndex = 79;
            this.lblCriterio.Text = "Critério";
            // 
            // cboCriterio
            // 
            this.cboCriterio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboCriterio.FormattingEnabled = true;
            this.cboCriterio.ItemHeight = 23;
            this.cboCriterio.Location = new System.Drawing.Point(299, 82);
            this.cboCriterio.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.cboCriterio.Name = "cboCriterio";
            this.cboCriterio.Size = new System.Drawing.Size(118, 29);
            this.cboCriterio.TabIndex = 3;
            this.cboCriterio.UseSelectable = true;
            this.cboCriterio.Enter += new System.EventHandler(this.cboCriterio_Enter);
            // 
            // lblCondicao
            // 
            this.lblCondicao.AutoSize = true;
            this.lblCondicao.Location = new System.Drawing.Point(423, 60);
            this.lblCondicao.Name = "lblCondicao";
            this.lblCondicao.Size = new System.Drawing.Size(65, 19);
            this.lblCondicao.TabIndex = 81;
            this.lblCondicao.Text = "Condição";
            // 
            // gridRegistros
            // 
            this.gridRegistros.AllowUserToAddRows = false;
            this.gridRegistros.AllowUserToDeleteRows = false;
            this.gridRegistros.AllowUserToResizeRows = false;
            this.gridRegistros.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridRegistros.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gridRegistros.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridRegistros.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridRegistros.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(198)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridRegistros.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridRegistros.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(198)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridRegistros.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridRegistros.EnableHeadersVisualStyles = false;
            this.gridRegistros.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridRegistros.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gridRegistros.Location = new System.Drawing.Point(7, 129);
            this.gridRegistros.Name = "gridRegistros";
            this.gridRegistros.ReadOnly = true;
            this.gridRegistros.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(198)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridRegistros.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridRegistros.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridRegistros.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridRegistros.Size = new System.Drawing.Size(797, 278);
            this.gridRegistros.TabIndex = 6;
            this.gridRegistros.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridCadastros_KeyDown);
            // 
            // txtCondicao
            // 
            this.txtCondicao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCondicao.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCondicao.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCondicao.Location = new System.Drawing.Point(423, 82);
            this.txtCondicao.Name = "txtCondicao";
            this.txtCondicao.Size = new System.Drawing.Size(340, 27);
            this.txtCondicao.TabIndex = 4;
            this.txtCondicao.Enter += new System.EventHandler(this.txtCondicao_Enter);
            this.txtCondicao.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCondicao_KeyDown);
            this.txtCondicao.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCondicao_KeyUp);
            // 
            // bConsultar
            // 
            this.bConsultar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.bConsultar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.bConsultar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bConsultar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bConsultar.ForeColor = System.Drawing.Color.White;
            this.bConsultar.Image = ((System.Drawing.Image)(resources.GetObject("bConsultar.Image")));
            this.bConsultar.Location = new System.Drawing.Point(763, 82);
            this.bConsultar.Name = "bConsultar";
            this.bConsultar.Size = new System.Drawing.Size(27, 27);
            this.bConsultar.TabIndex = 5;
            this.bConsultar.UseVisualStyleBackColor = false;
            this.bConsultar.Click += new System.EventHandler(this.bConsultar_Click);
            // 
            // cboTipo
            // 
            this.cboTipo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboTipo.FormattingEnabled = true;
            this.cboTipo.ItemHeight = 23;
            this.cboTipo.Items.AddRange(new object[] {
            "Venda",
            "D.Venda",
            "Compra",
            "D.Compra",
            "Cancelada"});
            this.cboTipo.Location = new System.Drawing.Point(7, 82);
            this.cboTipo.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.cboTipo.Name = "cboTipo";
            this.cboTipo.Size = new System.Drawing.Size(118, 29);
            this.cboTipo.TabIndex = 1;
            this.cboTipo.UseSelectable = true;
            // 
            // lblTipo
            // 
            this.lblTipo.AutoSize = true;
            this.lblTipo.Location = new System.Drawing.Point(7, 60);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Size = new System.Drawing.Size(35, 19);
            this.lblTipo.TabIndex = 84;
            this.lblTipo.Text = "Tipo";
            // 
            // FormConsultaGenericaMovimentacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(812, 430);
            this.Controls.Add(this.lblTipo);
            this.Controls.Add(this.bConsultar);
            this.Controls.Add(this.gridRegistros);
            this.Controls.Add(this.lblCondicao);
            this.Controls.Add(this.lblCriterio);
            this.Controls.Add(this.cboCriterio);
            this.Controls.Add(this.lblCampo);
            this.Controls.Add(this.cboCampo);
            this.Controls.Add(this.txtCondicao);
            this.Controls.Add(this.cboTipo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormConsultaGenericaMovimentacao";
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.Text = "Consulta de ";
            this.Load += new System.EventHandler(this.FormConsultaCadastros_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormConsultaCadastros_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridRegistros)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private MetroFramework.Controls.MetroLabel lblCampo;
        private MetroFramework.Controls.MetroComboBox cboCampo;
        private MetroFramework.Controls.MetroLabel lblCriterio;
        private MetroFramework.Controls.MetroComboBox cboCriterio;
        private MetroFramework.Controls.MetroLabel lblCondicao;
        private MetroFramework.Controls.MetroGrid gridRegistros;
        private System.Windows.Forms.TextBox txtCondicao;
        private System.Windows.Forms.Button bConsultar;
        private MetroFramework.Controls.MetroComboBox cboTipo;
        private MetroFramework.Controls.MetroLabel lblTipo;
    }
}
