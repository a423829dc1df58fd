namespace JalreDex.CIH_WinForms
{
    partial class CadastroPaciente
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CadastroPaciente));
            this.tsGrupo = new System.Windows.Forms.ToolStrip();
            this.btnPesquisaPaciente = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSalvarPaciente = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRemoverPaciente = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnLimparPaciente = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCodigoPaciente = new System.Windows.Forms.TextBox();
            this.gpbAtributos = new System.Windows.Forms.GroupBox();
            this.pnlAtributos = new System.Windows.Forms.Panel();
            this.tabPaciente = new System.Windows.Forms.TabControl();
            this.tabPagePaciente = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.txtNomePaciente = new System.Windows.Forms.TextBox();
            this.tabPagePessoa = new System.Windows.Forms.TabPage();
            this.cadPessoa = new DradaRix.CIH_WinForms.CadastroPessoa();
            this.tsGrupo.SuspendLayout();
            this.gpbAtributos.SuspendLayout();
            this.tabPaciente.SuspendLayout();
            this.tabPagePaciente.SuspendLayout();
            this.tabPagePessoa.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsGrupo
            // 
            this.tsGrupo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPesquisaPaciente,
            this.toolStripSeparator3,
            this.btnSalvarPaciente,
            this.toolStripSeparator1,
            this.btnRemoverPaciente,
            this.toolStripSeparator2,
            this.btnLimparPaciente,
            this.toolStripSeparator4});
            this.tsGrupo.Location = new System.Drawing.Point(0, 0);
            this.tsGrupo.Name = "tsGrupo";
            this.tsGrupo.Size = new System.Drawing.Size(626, 36);
            this.tsGrupo.TabIndex = 13;
            // 
            // btnPesquisaPaciente
            // 
            this.btnPesquisaPaciente.Image = global::JalreDex.CIH_WinForms.Properties.Resources.Pesquisa;
            this.btnPesquisaPaciente.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPesquisaPaciente.Name = "btnPesquisaPaciente";
            this.btnPesquisaPaciente.Size = new System.Drawing.Size(57, 33);
            this.btnPesquisaPaciente.Text = "Pesquisar";
            this.btnPesquisaPaciente.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPesquisaPaciente.Click += new System.EventHandler(this.btnPesquisaPaciente_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 36);
            // 
            // btnSalvarPaciente
            // 
            this.btnSalvarPaciente.Image = global::JalreDex.CIH_WinForms.Properties.Resources.Salvar;
            this.btnSalvarPaciente.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSalvarPaciente.Name = "btnSalvarPaciente";
            this.btnSalvarPaciente.Size = new System.Drawing.Size(41, 33);
            this.btnSalvarPaciente.Text = "Salvar";
            this.btnSalvarPaciente.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSalvarPaciente.Click += new System.EventHandler(this.btnSalvarPaciente_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 36);
            // 
            // btnRemoverPaciente
            // 
            this.btnRemoverPaciente.Image = global::JalreDex.CIH_WinForms.Properties.Resources.Excluir;
            this.btnRemoverPaciente.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRemoverPaciente.Name = "btnRemoverPaciente";
            this.btnRemoverPaciente.Size = new System.Drawing.Size(54, 33);
            this.btnRemoverPaciente.Text = "Remover";
            this.btnRemoverPaciente.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnRemoverPaciente.Click += new System.EventHandler(this.btnRemoverPaciente_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 36);
            // 
            // btnLimparPaciente
            // 
            this.btnLimparPaciente.Image = global::JalreDex.CIH_WinForms.Properties.Resources.Limpar;
            this.btnLimparPaciente.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLimparPaciente.Name = "btnLimparPaciente";
            this.btnLimparPaciente.Size = new System.Drawing.Size(42, 33);
            this.btnLimparPaciente.Text = "Limpar";
            this.btnLimparPaciente.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnLimparPaciente.Click += new System.EventHandler(this.btnLimparPaciente_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 36);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Código";
            // 
            // txtCodigoPaciente
            // 
            this.txtCodigoPaciente.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoPaciente.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodigoPaciente.Location = new System.Drawing.Point(6, 19);
            this.txtCodigoPaciente.MaxLength = 19;
            this.txtCodigoPaciente.Name = "txtCodigoPaciente";
            this.txtCodigoPaciente.Size = new System.Drawing.Size(63, 20);
            this.txtCodigoPaciente.TabIndex = 0;
            this.txtCodigoPaciente.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCodigoPaciente.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Codigo_KeyPress);
            // 
            // gpbAtributos
            // 
            this.gpbAtributos.Controls.Add(this.pnlAtributos);
            this.gpbAtributos.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gpbAtributos.Location = new System.Drawing.Point(3, 45);
            this.gpbAtributos.Name = "gpbAtributos";
            this.gpbAtributos.Size = new System.Drawing.Size(612, 406);
            this.gpbAtributos.TabIndex = 1;
            this.gpbAtributos.TabStop = false;
            this.gpbAtributos.Text = "Dados do Histórico Paciente";
            // 
            // pnlAtributos
            // 
            this.pnlAtributos.AutoScroll = true;
            this.pnlAtributos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAtributos.Location = new System.Drawing.Point(3, 16);
            this.pnlAtributos.Name = "pnlAtributos";
            this.pnlAtributos.Size = new System.Drawing.Size(606, 387);
            this.pnlAtributos.TabIndex = 0;
            // 
            // tabPaciente
            // 
            this.tabPaciente.Controls.Add(this.tabPagePaciente);
            this.tabPaciente.Controls.Add(this.tabPagePessoa);
            this.tabPaciente.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPaciente.Location = new System.Drawing.Point(0, 36);
            this.tabPaciente.Name = "tabPaciente";
            this.tabPaciente.SelectedIndex = 0;
            this.tabPaciente.Size = new System.Drawing.Size(626, 480);
            this.tabPaciente.TabIndex = 0;
            // 
            // tabPagePaciente
            // 
            this.tabPagePaciente.Controls.Add(this.txtCodigoPaciente);
            this.tabPagePaciente.Controls.Add(this.label2);
            this.tabPagePaciente.Controls.Add(this.label3);
            this.tabPagePaciente.Controls.Add(this.txtNomePaciente);
            this.tabPagePaciente.Controls.Add(this.gpbAtributos);
            this.tabPagePaciente.Location = new System.Drawing.Point(4, 22);
            this.tabPagePaciente.Name = "tabPagePaciente";
            this.tabPagePaciente.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePaciente.Size = new System.Drawing.Size(618, 454);
            this.tabPagePaciente.TabIndex = 0;
            this.tabPagePaciente.Text = "Dados Paciente";
            this.tabPagePaciente.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(72, 2);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Nome";
            // 
            // txtNomePaciente
            // 
            this.txtNomePaciente.BackColor = System.Drawing.SystemColors.Window;
            this.txtNomePaciente.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNomePaciente.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNomePaciente.Location = new System.Drawing.Point(75, 19);
            this.txtNomePaciente.Name = "txtNomePaciente";
            this.txtNomePaciente.ReadOnly = true;
            this.txtNomePaciente.Size = new System.Drawing.Size(537, 20);
            this.txtNomePaciente.TabIndex = 1;
            // 
            // tabPagePessoa
            // 
            this.tabPagePessoa.Controls.Add(this.cadPessoa);
            this.tabPagePessoa.Location = new System.Drawing.Point(4, 22);
            this.tabPagePessoa.Name = "tabPagePessoa";
            this.tabPagePessoa.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePessoa.Size = new System.Drawing.Size(618, 452);
            this.tabPagePessoa.TabIndex = 1;
            this.tabPagePessoa.Text = "Dados Pessoa";
            this.tabPagePessoa.UseVisualStyleBackColor = true;
            // 
            // cadPessoa
            // 
            this.cadPessoa.BPO = null;
            this.cadPessoa.CNPJ = "";
            this.cadPessoa.CPF = "";
            this.cadPessoa.DataNascimento = "  /  /";
            this.cadPessoa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cadPessoa.Email = "";
            this.cadPessoa.Id = "";
            this.cadPessoa.Location = new System.Drawing.Point(3, 3);
            this.cadPessoa.Name = "cadPessoa";
            this.cadPessoa.Nome = "";
            this.cadPessoa.NomeFantasia = "";
            this.cadPessoa.Sexo = null;
            this.cadPessoa.Size = new System.Drawing.Size(612, 448);
            this.cadPessoa.TabIndex = 0;
            this.cadPessoa.TipoPessoa = null;
            // 
            // CadastroPaciente
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(626, 516);
            this.Controls.Add(this.tabPaciente);
            this.Controls.Add(this.tsGrupo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "CadastroPaciente";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cadastro de Paciente";
            this.tsGrupo.ResumeLayout(false);
            this.tsGrupo.PerformLayout();
            this.gpbAtributos.ResumeLayout(false);
            this.tabPaciente.ResumeLayout(false);
            this.tabPagePaciente.ResumeLayout(false);
            this.tabPagePaciente.PerformLayout();
            this.tabPagePessoa.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.ToolStrip tsGrupo;
        private System.Windows.Forms.ToolStripButton btnPesquisaPaciente;
        private System.Windows.Forms.ToolStripButton btnSalvarPaciente;
        private System.Windows.Forms.ToolStripButton btnRemoverPaciente;
        private System.Windows.Forms.ToolStripButton btnLimparPaciente;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCodigoPaciente;
        private System.Windows.Forms.GroupBox gpbAtributos;
        private System.Windows.Forms.TabControl tabPaciente;
        private System.Windows.Forms.TabPage tabPagePaciente;
        private System.Windows.Forms.TabPage tabPagePessoa;
        private DradaRix.CIH_WinForms.CadastroPessoa cadPessoa;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.Panel pnlAtributos;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtNomePaciente;
    }
}
