namespace JalreDex.CIH_WinForms
{
    partial class CadastroAtributosDetalhes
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CadastroAtributosDetalhes));
            this.gbGrupoAtributos = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtDescricaoCategoria = new System.Windows.Forms.TextBox();
            this.lstGrupos = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tsGrupo = new System.Windows.Forms.ToolStrip();
            this.btnSalvarGrupo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRemoverGrupo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnLimparGrupo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtDescricaoAtributo = new System.Windows.Forms.TextBox();
            this.cbcTipoDados = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lstAtributos = new System.Windows.Forms.ListBox();
            this.tsAtributos = new System.Windows.Forms.ToolStrip();
            this.btnSalvarAtributo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRemoverAtributo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btnLimparAtributo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.gbGrupoAtributos.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tsGrupo.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tsAtributos.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbGrupoAtributos
            // 
            this.gbGrupoAtributos.Controls.Add(this.panel1);
            this.gbGrupoAtributos.Controls.Add(this.tsGrupo);
            this.gbGrupoAtributos.Location = new System.Drawing.Point(8, 7);
            this.gbGrupoAtributos.Name = "gbGrupoAtributos";
            this.gbGrupoAtributos.Size = new System.Drawing.Size(460, 162);
            this.gbGrupoAtributos.TabIndex = 4;
            this.gbGrupoAtributos.TabStop = false;
            this.gbGrupoAtributos.Text = "Grupo de Atributos";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtDescricaoCategoria);
            this.panel1.Controls.Add(this.lstGrupos);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(3, 52);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(454, 107);
            this.panel1.TabIndex = 13;
            // 
            // txtDescricaoCategoria
            // 
            this.txtDescricaoCategoria.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescricaoCategoria.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescricaoCategoria.Location = new System.Drawing.Point(187, 44);
            this.txtDescricaoCategoria.MaxLength = 100;
            this.txtDescricaoCategoria.Name = "txtDescricaoCategoria";
            this.txtDescricaoCategoria.Size = new System.Drawing.Size(258, 20);
            this.txtDescricaoCategoria.TabIndex = 9;
            // 
            // lstGrupos
            // 
            this.lstGrupos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstGrupos.FormattingEnabled = true;
            this.lstGrupos.Location = new System.Drawing.Point(0, 0);
            this.lstGrupos.Name = "lstGrupos";
            this.lstGrupos.Size = new System.Drawing.Size(181, 106);
            this.lstGrupos.TabIndex = 11;
            this.lstGrupos.SelectedIndexChanged += new System.EventHandler(this.lstGrupos_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(184, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Descrição";
            // 
            // tsGrupo
            // 
            this.tsGrupo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSalvarGrupo,
            this.toolStripSeparator2,
            this.btnRemoverGrupo,
            this.toolStripSeparator3,
            this.btnLimparGrupo,
            this.toolStripSeparator4});
            this.tsGrupo.Location = new System.Drawing.Point(3, 16);
            this.tsGrupo.Name = "tsGrupo";
            this.tsGrupo.Size = new System.Drawing.Size(454, 36);
            this.tsGrupo.TabIndex = 12;
            // 
            // btnSalvarGrupo
            // 
            this.btnSalvarGrupo.Image = global::JalreDex.CIH_WinForms.Properties.Resources.Salvar;
            this.btnSalvarGrupo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSalvarGrupo.Name = "btnSalvarGrupo";
            this.btnSalvarGrupo.Size = new System.Drawing.Size(41, 33);
            this.btnSalvarGrupo.Text = "Salvar";
            this.btnSalvarGrupo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSalvarGrupo.Click += new System.EventHandler(this.btnSalvarGrupo_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 36);
            // 
            // btnRemoverGrupo
            // 
            this.btnRemoverGrupo.Image = global::JalreDex.CIH_WinForms.Properties.Resources.Excluir;
            this.btnRemoverGrupo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRemoverGrupo.Name = "btnRemoverGrupo";
            this.btnRemoverGrupo.Size = new System.Drawing.Size(54, 33);
            this.btnRemoverGrupo.Text = "Remover";
            this.btnRemoverGrupo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnRemoverGrupo.Click += new System.EventHandler(this.btnRemoverGrupo_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 36);
            // 
            // btnLimparGrupo
            // 
            this.btnLimparGrupo.Image = global::JalreDex.CIH_WinForms.Properties.Resources.Limpar;
            this.btnLimparGrupo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLimparGrupo.Name = "btnLimparGrupo";
            this.btnLimparGrupo.Size = new System.Drawing.Size(42, 33);
            this.btnLimparGrupo.Text = "Limpar";
            this.btnLimparGrupo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnLimparGrupo.Click += new System.EventHandler(this.btnLimparGrupo_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 36);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.tsAtributos);
            this.groupBox1.Location = new System.Drawing.Point(8, 175);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(460, 170);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Atributos";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtDescricaoAtributo);
            this.panel2.Controls.Add(this.cbcTipoDados);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.lstAtributos);
            this.panel2.Location = new System.Drawing.Point(3, 52);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(454, 112);
            this.panel2.TabIndex = 13;
            // 
            // txtDescricaoAtributo
            // 
            this.txtDescricaoAtributo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescricaoAtributo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescricaoAtributo.Location = new System.Drawing.Point(187, 28);
            this.txtDescricaoAtributo.MaxLength = 100;
            this.txtDescricaoAtributo.Name = "txtDescricaoAtributo";
            this.txtDescricaoAtributo.Size = new System.Drawing.Size(258, 20);
            this.txtDescricaoAtributo.TabIndex = 19;
            // 
            // cbcTipoDados
            // 
            this.cbcTipoDados.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbcTipoDados.FormattingEnabled = true;
            this.cbcTipoDados.Location = new System.Drawing.Point(187, 78);
            this.cbcTipoDados.Name = "cbcTipoDados";
            this.cbcTipoDados.Size = new System.Drawing.Size(161, 21);
            this.cbcTipoDados.TabIndex = 24;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(184, 62);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 13);
            this.label6.TabIndex = 23;
            this.label6.Text = "Tipo de Dado";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(184, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(55, 13);
            this.label8.TabIndex = 20;
            this.label8.Text = "Descrição";
            // 
            // lstAtributos
            // 
            this.lstAtributos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstAtributos.FormattingEnabled = true;
            this.lstAtributos.Location = new System.Drawing.Point(0, 0);
            this.lstAtributos.Name = "lstAtributos";
            this.lstAtributos.Size = new System.Drawing.Size(181, 106);
            this.lstAtributos.TabIndex = 11;
            this.lstAtributos.SelectedIndexChanged += new System.EventHandler(this.lstAtributos_SelectedIndexChanged);
            // 
            // tsAtributos
            // 
            this.tsAtributos.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSalvarAtributo,
            this.toolStripSeparator6,
            this.btnRemoverAtributo,
            this.toolStripSeparator7,
            this.btnLimparAtributo,
            this.toolStripSeparator8});
            this.tsAtributos.Location = new System.Drawing.Point(3, 16);
            this.tsAtributos.Name = "tsAtributos";
            this.tsAtributos.Size = new System.Drawing.Size(454, 36);
            this.tsAtributos.TabIndex = 12;
            // 
            // btnSalvarAtributo
            // 
            this.btnSalvarAtributo.Image = global::JalreDex.CIH_WinForms.Properties.Resources.Salvar;
            this.btnSalvarAtributo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSalvarAtributo.Name = "btnSalvarAtributo";
            this.btnSalvarAtributo.Size = new System.Drawing.Size(41, 33);
            this.btnSalvarAtributo.Text = "Salvar";
            this.btnSalvarAtributo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSalvarAtributo.Click += new System.EventHandler(this.btnSalvarAtributo_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 36);
            // 
            // btnRemoverAtributo
            // 
            this.btnRemoverAtributo.Image = global::JalreDex.CIH_WinForms.Properties.Resources.Excluir;
            this.btnRemoverAtributo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRemoverAtributo.Name = "btnRemoverAtributo";
            this.btnRemoverAtributo.Size = new System.Drawing.Size(54, 33);
            this.btnRemoverAtributo.Text = "Remover";
            this.btnRemoverAtributo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnRemoverAtributo.Click += new System.EventHandler(this.btnRemoverAtributo_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 36);
            // 
            // btnLimparAtributo
            // 
            this.btnLimparAtributo.Image = global::JalreDex.CIH_WinForms.Properties.Resources.Limpar;
            this.btnLimparAtributo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLimparAtributo.Name = "btnLimparAtributo";
            this.btnLimparAtributo.Size = new System.Drawing.Size(42, 33);
            this.btnLimparAtributo.Text = "Limpar";
            this.btnLimparAtributo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnLimparAtributo.Click += new System.EventHandler(this.btnLimparAtributo_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 36);
            // 
            // CadastroAtributosDetalhes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 351);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbGrupoAtributos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "CadastroAtributosDetalhes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cadastro de Atributos Detalhes do Paciente";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CadastroAtributosDetalhes_KeyPress);
            this.gbGrupoAtributos.ResumeLayout(false);
            this.gbGrupoAtributos.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tsGrupo.ResumeLayout(false);
            this.tsGrupo.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tsAtributos.ResumeLayout(false);
            this.tsAtributos.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbGrupoAtributos;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListBox lstGrupos;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDescricaoCategoria;
        private System.Windows.Forms.ToolStrip tsGrupo;
        private System.Windows.Forms.ToolStripButton btnSalvarGrupo;
        private System.Windows.Forms.ToolStripButton btnRemoverGrupo;
        private System.Windows.Forms.ToolStripButton btnLimparGrupo;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cbcTipoDados;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtDescricaoAtributo;
        private System.Windows.Forms.ListBox lstAtributos;
        private System.Windows.Forms.ToolStrip tsAtributos;
        private System.Windows.Forms.ToolStripButton btnSalvarAtributo;
        private System.Windows.Forms.ToolStripButton btnRemoverAtributo;
        private System.Windows.Forms.ToolStripButton btnLimparAtributo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
    }
}
