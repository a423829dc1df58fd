namespace GalraRex.CIH_WinForms.Cadastros.ContasContabeis
{
    partial class FormCadCentrosCusto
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.bPesquisar = new System.Windows.Forms.Button();
            this.bInserir = new System.Windows.Forms.Button();
            this.bAlterar = new System.Windows.Forms.Button();
            this.bExcluir = new System.Windows.Forms.Button();
            this.bCancelar = new System.Windows.Forms.Button();
            this.bSalvar = new System.Windows.Forms.Button();
            this.bImprimir = new System.Windows.Forms.Button();
            this.bSair = new System.Windows.Forms.Button();
            this.lblF1 = new System.Windows.Forms.Label();
            this.lblF2 = new System.Windows.Forms.Label();
            this.lblF3 = new System.Windows.Forms.Label();
            this.lblF4 = new System.Windows.Forms.Label();
            this.lblF5 = new System.Windows.Forms.Label();
            this.lblF6 = new System.Windows.Forms.Label();
            this.lblF7 = new System.Windows.Forms.Label();
            this.lblF8 = new System.Windows.Forms.Label();
            this.lblCodigo = new MetroFramework.Controls.MetroLabel();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.lblNome = new MetroFramework.Controls.MetroLabel();
            this.txtNome = new System.Windows.Forms.TextBox();
            this.chkPrincipal = new MetroFramework.Controls.MetroCheckBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1: the function-key buttons of the base form, with their key captions in panel2
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.bPesquisar);
            this.panel1.Controls.Add(this.bInserir);
            this.panel1.Controls.Add(this.bAlterar);
            this.panel1.Controls.Add(this.bExcluir);
            this.panel1.Controls.Add(this.bCancelar);
            this.panel1.Controls.Add(this.bSalvar);
            this.panel1.Controls.Add(this.bImprimir);
            this.panel1.Controls.Add(this.bSair);
            this.panel1.Location = new System.Drawing.Point(0, 180);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(696, 70);
            this.panel2.BackColor = System.Drawing.Color.FromArgb(0, 104, 172);
            this.panel2.Controls.Add(this.lblF1);
            this.panel2.Controls.Add(this.lblF2);
            this.panel2.Controls.Add(this.lblF3);
            this.panel2.Controls.Add(this.lblF4);
            this.panel2.Controls.Add(this.lblF5);
            this.panel2.Controls.Add(this.lblF6);
            this.panel2.Controls.Add(this.lblF7);
            this.panel2.Controls.Add(this.lblF8);
            this.panel2.Location = new System.Drawing.Point(0, 52);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(696, 18);
            // 
            // bPesquisar
            // 
            this.bPesquisar.FlatAppearance.BorderSize = 0;
            this.bPesquisar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bPesquisar.ForeColor = System.Drawing.Color.White;
            this.bPesquisar.Location = new System.Drawing.Point(7, 3);
            this.bPesquisar.Name = "bPesquisar";
            this.bPesquisar.Size = new System.Drawing.Size(80, 50);
            this.bPesquisar.TabStop = false;
            this.bPesquisar.Text = "Pesquisar";
            this.bPesquisar.Click += new System.EventHandler(this.bPesquisar_Click);
            this.lblF1.ForeColor = System.Drawing.Color.White;
            this.lblF1.Location = new System.Drawing.Point(7, 1);
            this.lblF1.Name = "lblF1";
            this.lblF1.Size = new System.Drawing.Size(80, 13);
            this.lblF1.Text = " F1";
            this.lblF1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bInserir
            // 
            this.bInserir.FlatAppearance.BorderSize = 0;
            this.bInserir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bInserir.ForeColor = System.Drawing.Color.White;
            this.bInserir.Location = new System.Drawing.Point(93, 3);
            this.bInserir.Name = "bInserir";
            this.bInserir.Size = new System.Drawing.Size(80, 50);
            this.bInserir.TabStop = false;
            this.bInserir.Text = "Inserir";
            this.bInserir.Click += new System.EventHandler(this.bInserir_Click);
            this.lblF2.ForeColor = System.Drawing.Color.White;
            this.lblF2.Location = new System.Drawing.Point(93, 1);
            this.lblF2.Name = "lblF2";
            this.lblF2.Size = new System.Drawing.Size(80, 13);
            this.lblF2.Text = " F2";
            this.lblF2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bAlterar
            // 
            this.bAlterar.FlatAppearance.BorderSize = 0;
            this.bAlterar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bAlterar.ForeColor = System.Drawing.Color.White;
            this.bAlterar.Location = new System.Drawing.Point(179, 3);
            this.bAlterar.Name = "bAlterar";
            this.bAlterar.Size = new System.Drawing.Size(80, 50);
            this.bAlterar.TabStop = false;
            this.bAlterar.Text = "Alterar";
            this.bAlterar.Click += new System.EventHandler(this.bAlterar_Click);
            this.lblF3.ForeColor = System.Drawing.Color.White;
            this.lblF3.Location = new System.Drawing.Point(179, 1);
            this.lblF3.Name = "lblF3";
            this.lblF3.Size = new System.Drawing.Size(80, 13);
            this.lblF3.Text = " F3";
            this.lblF3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bExcluir
            // 
            this.bExcluir.FlatAppearance.BorderSize = 0;
            this.bExcluir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bExcluir.ForeColor = System.Drawing.Color.White;
            this.bExcluir.Location = new System.Drawing.Point(265, 3);
            this.bExcluir.Name = "bExcluir";
            this.bExcluir.Size = new System.Drawing.Size(80, 50);
            this.bExcluir.TabStop = false;
            this.bExcluir.Text = "Excluir";
            this.bExcluir.Click += new System.EventHandler(this.bExcluir_Click);
            this.lblF4.ForeColor = System.Drawing.Color.White;
            this.lblF4.Location = new System.Drawing.Point(265, 1);
            this.lblF4.Name = "lblF4";
            this.lblF4.Size = new System.Drawing.Size(80, 13);
            this.lblF4.Text = " F4";
            this.lblF4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bCancelar
            // 
            this.bCancelar.FlatAppearance.BorderSize = 0;
            this.bCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCancelar.ForeColor = System.Drawing.Color.White;
            this.bCancelar.Location = new System.Drawing.Point(351, 3);
            this.bCancelar.Name = "bCancelar";
            this.bCancelar.Size = new System.Drawing.Size(80, 50);
            this.bCancelar.TabStop = false;
            this.bCancelar.Text = "Cancelar";
            this.bCancelar.Click += new System.EventHandler(this.bCancelar_Click);
            this.lblF5.ForeColor = System.Drawing.Color.White;
            this.lblF5.Location = new System.Drawing.Point(351, 1);
            this.lblF5.Name = "lblF5";
            this.lblF5.Size = new System.Drawing.Size(80, 13);
            this.lblF5.Text = " F5";
            this.lblF5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bSalvar
            // 
            this.bSalvar.FlatAppearance.BorderSize = 0;
            this.bSalvar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSalvar.ForeColor = System.Drawing.Color.White;
            this.bSalvar.Location = new System.Drawing.Point(437, 3);
            this.bSalvar.Name = "bSalvar";
            this.bSalvar.Size = new System.Drawing.Size(80, 50);
            this.bSalvar.TabStop = false;
            this.bSalvar.Text = "Salvar";
            this.bSalvar.Click += new System.EventHandler(this.bSalvar_Click);
            this.lblF6.ForeColor = System.Drawing.Color.White;
            this.lblF6.Location = new System.Drawing.Point(437, 1);
            this.lblF6.Name = "lblF6";
            this.lblF6.Size = new System.Drawing.Size(80, 13);
            this.lblF6.Text = " F6";
            this.lblF6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bImprimir
            // 
            this.bImprimir.FlatAppearance.BorderSize = 0;
            this.bImprimir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bImprimir.ForeColor = System.Drawing.Color.White;
            this.bImprimir.Location = new System.Drawing.Point(523, 3);
            this.bImprimir.Name = "bImprimir";
            this.bImprimir.Size = new System.Drawing.Size(80, 50);
            this.bImprimir.TabStop = false;
            this.bImprimir.Text = "Imprimir";
            this.bImprimir.Visible = false;
            this.lblF7.ForeColor = System.Drawing.Color.White;
            this.lblF7.Location = new System.Drawing.Point(523, 1);
            this.lblF7.Name = "lblF7";
            this.lblF7.Size = new System.Drawing.Size(80, 13);
            this.lblF7.Text = " F7";
            this.lblF7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblF7.Visible = false;
            // 
            // bSair
            // 
            this.bSair.FlatAppearance.BorderSize = 0;
            this.bSair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSair.ForeColor = System.Drawing.Color.White;
            this.bSair.Location = new System.Drawing.Point(609, 3);
            this.bSair.Name = "bSair";
            this.bSair.Size = new System.Drawing.Size(80, 50);
            this.bSair.TabStop = false;
            this.bSair.Text = "Sair";
            this.bSair.Click += new System.EventHandler(this.bSair_Click);
            this.lblF8.ForeColor = System.Drawing.Color.White;
            this.lblF8.Location = new System.Drawing.Point(609, 1);
            this.lblF8.Name = "lblF8";
            this.lblF8.Size = new System.Drawing.Size(80, 13);
            this.lblF8.Text = " F8";
            this.lblF8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.Location = new System.Drawing.Point(7, 60);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Text = "Código";
            // 
            // txtCodigo
            // 
            this.txtCodigo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigo.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigo.Location = new System.Drawing.Point(7, 82);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(119, 27);
            this.txtCodigo.ReadOnly = true;
            this.txtCodigo.TabStop = false;
            this.txtCodigo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNome
            // 
            this.lblNome.AutoSize = true;
            this.lblNome.Location = new System.Drawing.Point(156, 60);
            this.lblNome.Name = "lblNome";
            this.lblNome.Text = "Descrição";
            // 
            // txtNome
            // 
            this.txtNome.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNome.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNome.Location = new System.Drawing.Point(156, 82);
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(533, 27);
            this.txtNome.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNome.MaxLength = 60;
            this.txtNome.TabIndex = 0;
            // 
            // chkPrincipal
            // 
            this.chkPrincipal.Location = new System.Drawing.Point(7, 125);
            this.chkPrincipal.Name = "chkPrincipal";
            this.chkPrincipal.Size = new System.Drawing.Size(200, 20);
            this.chkPrincipal.TabIndex = 1;
            this.chkPrincipal.Text = "Centro de custo principal";
            // 
            // FormCadCentrosCusto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(696, 250);
            this.ControlBox = false;
            this.Controls.Add(this.chkPrincipal);
            this.Controls.Add(this.txtNome);
            this.Controls.Add(this.lblNome);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.lblCodigo);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.Name = "FormCadCentrosCusto";
            this.Resizable = false;
            this.Text = "Cadastro de Centros de Custo";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button bPesquisar;
        private System.Windows.Forms.Button bInserir;
        private System.Windows.Forms.Button bAlterar;
        private System.Windows.Forms.Button bExcluir;
        private System.Windows.Forms.Button bCancelar;
        private System.Windows.Forms.Button bSalvar;
        private System.Windows.Forms.Button bImprimir;
        private System.Windows.Forms.Button bSair;
        private System.Windows.Forms.Label lblF1;
        private System.Windows.Forms.Label lblF2;
        private System.Windows.Forms.Label lblF3;
        private System.Windows.Forms.Label lblF4;
        private System.Windows.Forms.Label lblF5;
        private System.Windows.Forms.Label lblF6;
        private System.Windows.Forms.Label lblF7;
        private System.Windows.Forms.Label lblF8;
        private MetroFramework.Controls.MetroLabel lblCodigo;
        private System.Windows.Forms.TextBox txtCodigo;
        private MetroFramework.Controls.MetroLabel lblNome;
        private System.Windows.Forms.TextBox txtNome;
        private MetroFramework.Controls.MetroCheckBox chkPrincipal;
    }
}
