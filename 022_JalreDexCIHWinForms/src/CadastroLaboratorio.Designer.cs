namespace JalreDex.CIH_WinForms
{
    partial class CadastroLaboratorio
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CadastroLaboratorio));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtNomeResponsavel = new System.Windows.Forms.TextBox();
            this.txtCodigoResponsavel = new System.Windows.Forms.TextBox();
            this.btnPesquisaResponsavel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtRamoAtividade = new System.Windows.Forms.TextBox();
            this.txtCodigoLaboratorio = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ctrlCadastroPessoa = new DradaRix.CIH_WinForms.CadastroPessoa();
            this.tsGrupo = new System.Windows.Forms.ToolStrip();
            this.btnPesquisaLaboratorio = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSalvarLaboratorio = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRemoverLaboratorio = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnLimparLaboratorio = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tsGrupo.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.txtRamoAtividade);
            this.groupBox2.Controls.Add(this.txtCodigoLaboratorio);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 36);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(617, 125);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Laboratório";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtNomeResponsavel);
            this.groupBox3.Controls.Add(this.txtCodigoResponsavel);
            this.groupBox3.Controls.Add(this.btnPesquisaResponsavel);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Location = new System.Drawing.Point(6, 58);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(605, 60);
            this.groupBox3.TabIndex = 19;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Responsável";
            // 
            // txtNomeResponsavel
            // 
            this.txtNomeResponsavel.BackColor = System.Drawing.SystemColors.Window;
            this.txtNomeResponsavel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNomeResponsavel.Enabled = false;
            this.txtNomeResponsavel.Location = new System.Drawing.Point(105, 32);
            this.txtNomeResponsavel.Name = "txtNomeResponsavel";
            this.txtNomeResponsavel.ReadOnly = true;
            this.txtNomeResponsavel.Size = new System.Drawing.Size(494, 20);
            this.txtNomeResponsavel.TabIndex = 1;
            // 
            // txtCodigoResponsavel
            // 
            this.txtCodigoResponsavel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoResponsavel.Location = new System.Drawing.Point(9, 32);
            this.txtCodigoResponsavel.MaxLength = 19;
            this.txtCodigoResponsavel.Name = "txtCodigoResponsavel";
            this.txtCodigoResponsavel.Size = new System.Drawing.Size(63, 20);
            this.txtCodigoResponsavel.TabIndex = 0;
            this.txtCodigoResponsavel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnPesquisaResponsavel
            // 
            this.btnPesquisaResponsavel.AutoSize = true;
            this.btnPesquisaResponsavel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPesquisaResponsavel.FlatAppearance.BorderSize = 0;
            this.btnPesquisaResponsavel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPesquisaResponsavel.Image = global::JalreDex.CIH_WinForms.Properties.Resources.Pesquisa;
            this.btnPesquisaResponsavel.Location = new System.Drawing.Point(76, 30);
            this.btnPesquisaResponsavel.Name = "btnPesquisaResponsavel";
            this.btnPesquisaResponsavel.Size = new System.Drawing.Size(22, 22);
            this.btnPesquisaResponsavel.TabIndex = 3;
            this.btnPesquisaResponsavel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPesquisaResponsavel.UseVisualStyleBackColor = true;
            this.btnPesquisaResponsavel.Click += new System.EventHandler(this.btnPesquisaResponsavel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(102, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Nome";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "Código";
            // 
            // txtRamoAtividade
            // 
            this.txtRamoAtividade.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRamoAtividade.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRamoAtividade.Location = new System.Drawing.Point(77, 32);
            this.txtRamoAtividade.MaxLength = 100;
            this.txtRamoAtividade.Name = "txtRamoAtividade";
            this.txtRamoAtividade.Size = new System.Drawing.Size(534, 20);
            this.txtRamoAtividade.TabIndex = 1;
            // 
            // txtCodigoLaboratorio
            // 
            this.txtCodigoLaboratorio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoLaboratorio.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodigoLaboratorio.Location = new System.Drawing.Point(9, 32);
            this.txtCodigoLaboratorio.MaxLength = 19;
            this.txtCodigoLaboratorio.Name = "txtCodigoLaboratorio";
            this.txtCodigoLaboratorio.Size = new System.Drawing.Size(63, 20);
            this.txtCodigoLaboratorio.TabIndex = 0;
            this.txtCodigoLaboratorio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCodigoLaboratorio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Codigo_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(74, 15);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(82, 13);
            this.label12.TabIndex = 16;
            this.label12.Text = "Ramo Atividade";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = "Código";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ctrlCadastroPessoa);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 161);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(617, 459);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Pessoa";
            // 
            // ctrlCadastroPessoa
            // 
            this.ctrlCadastroPessoa.BPO = null;
            this.ctrlCadastroPessoa.CNPJ = "";
            this.ctrlCadastroPessoa.CPF = "";
            this.ctrlCadastroPessoa.DataNascimento = "  /  /";
            this.ctrlCadastroPessoa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCadastroPessoa.Email = "";
            this.ctrlCadastroPessoa.Id = "";
            this.ctrlCadastroPessoa.Location = new System.Drawing.Point(3, 16);
            this.ctrlCadastroPessoa.Margin = new System.Windows.Forms.Padding(4);
            this.ctrlCadastroPessoa.Name = "ctrlCadastroPessoa";
            this.ctrlCadastroPessoa.Nome = "";
            this.ctrlCadastroPessoa.NomeFantasia = "";
            this.ctrlCadastroPessoa.Sexo = null;
            this.ctrlCadastroPessoa.Size = new System.Drawing.Size(611, 440);
            this.ctrlCadastroPessoa.TabIndex = 0;
            this.ctrlCadastroPessoa.TipoPessoa = null;
            // 
            // tsGrupo
            // 
            this.tsGrupo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPesquisaLaboratorio,
            this.toolStripSeparator3,
            this.btnSalvarLaboratorio,
            this.toolStripSeparator1,
            this.btnRemoverLaboratorio,
            this.toolStripSeparator2,
            this.btnLimparLaboratorio,
            this.toolStripSeparator4});
            this.tsGrupo.Location = new System.Drawing.Point(0, 0);
            this.tsGrupo.Name = "tsGrupo";
            this.tsGrupo.Size = new System.Drawing.Size(617, 36);
            this.tsGrupo.TabIndex = 0;
            // 
            // btnPesquisaLaboratorio
            // 
            this.btnPesquisaLaboratorio.Image = global::JalreDex.CIH_WinForms.Properties.Resources.Pesquisa;
            this.btnPesquisaLaboratorio.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPesquisaLaboratorio.Name = "btnPesquisaLaboratorio";
            this.btnPesquisaLaboratorio.Size = new System.Drawing.Size(57, 33);
            this.btnPesquisaLaboratorio.Text = "Pesquisar";
            this.btnPesquisaLaboratorio.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPesquisaLaboratorio.Click += new System.EventHandler(this.btnPesquisaLaboratorio_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 36);
            // 
            // btnSalvarLaboratorio
            // 
            this.btnSalvarLaboratorio.Image = global::JalreDex.CIH_WinForms.Properties.Resources.Salvar;
            this.btnSalvarLaboratorio.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSalvarLaboratorio.Name = "btnSalvarLaboratorio";
            this.btnSalvarLaboratorio.Size = new System.Drawing.Size(41, 33);
            this.btnSalvarLaboratorio.Text = "Salvar";
            this.btnSalvarLaboratorio.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSalvarLaboratorio.Click += new System.EventHandler(this.btnSalvarLaboratorio_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 36);
            // 
            // btnRemoverLaboratorio
            // 
            this.btnRemoverLaboratorio.Image = global::JalreDex.CIH_WinForms.Properties.Resources.Excluir;
            this.btnRemoverLaboratorio.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRemoverLaboratorio.Name = "btnRemoverLaboratorio";
            this.btnRemoverLaboratorio.Size = new System.Drawing.Size(54, 33);
            this.btnRemoverLaboratorio.Text = "Remover";
            this.btnRemoverLaboratorio.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnRemoverLaboratorio.Click += new System.EventHandler(this.btnRemoverLaboratorio_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 36);
            // 
            // btnLimparLaboratorio
            // 
            this.btnLimparLaboratorio.Image = global::JalreDex.CIH_WinForms.Properties.Resources.Limpar;
            this.btnLimparLaboratorio.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLimparLaboratorio.Name = "btnLimparLaboratorio";
            this.btnLimparLaboratorio.Size = new System.Drawing.Size(42, 33);
            this.btnLimparLaboratorio.Text = "Limpar";
            this.btnLimparLaboratorio.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnLimparLaboratorio.Click += new System.EventHandler(this.btnLimparLaboratorio_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 36);
            // 
            // CadastroLaboratorio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(617, 620);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.tsGrupo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "CadastroLaboratorio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cadastro de Laboratório";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CadastroLaboratorio_KeyPress);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tsGrupo.ResumeLayout(false);
            this.tsGrupo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtCodigoLaboratorio;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtRamoAtividade;
        private System.Windows.Forms.GroupBox groupBox1;
        private DradaRix.CIH_WinForms.CadastroPessoa ctrlCadastroPessoa;
        private System.Windows.Forms.ToolStrip tsGrupo;
        private System.Windows.Forms.ToolStripButton btnPesquisaLaboratorio;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btnSalvarLaboratorio;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnRemoverLaboratorio;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnLimparLaboratorio;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtNomeResponsavel;
        private System.Windows.Forms.TextBox txtCodigoResponsavel;
        private System.Windows.Forms.Button btnPesquisaResponsavel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
