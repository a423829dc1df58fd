using JalteTia.Apresentacao.Win.Controles;
namespace JalteTia.Apresentacao.Win
{
    partial class DialogoMensagemApresentacao : System.Windows.Forms.Form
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
            this.btnOk = new SbSimpleButton();
            this.btnSim = new SbSimpleButton();
            this.btnNao = new SbSimpleButton();
            this.btnCancelar = new SbSimpleButton();
            this.pbxIconeMensagem = new System.Windows.Forms.PictureBox();
            this.gpbTitulo = new System.Windows.Forms.GroupBox();
            this.lblMensagem = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIconeMensagem)).BeginInit();
            this.gpbTitulo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.ID = "45279452";
            this.btnOk.Limpavel = false;
            this.btnOk.Location = new System.Drawing.Point(483, 114);
            this.btnOk.Marcado = false;
            this.btnOk.Name = "btnOk";
            this.btnOk.Nome = "btnOk";
            this.btnOk.Sabre.IndiceGlobalizacao = "35";
            this.btnOk.Size = new System.Drawing.Size(42, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Valor = "Ok";
            this.btnOk.ValorInteiro = 0;
            this.btnOk.ValorObjeto = "Ok";
            this.btnOk.Visible = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnSim
            // 
            this.btnSim.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSim.ID = "14867972";
            this.btnSim.Limpavel = false;
            this.btnSim.Location = new System.Drawing.Point(334, 114);
            this.btnSim.Marcado = false;
            this.btnSim.Name = "btnSim";
            this.btnSim.Nome = "btnSim";
            this.btnSim.Sabre.IndiceGlobalizacao = "33";
            this.btnSim.Size = new System.Drawing.Size(53, 23);
            this.btnSim.TabIndex = 1;
            this.btnSim.Text = "Sim";
            this.btnSim.UseVisualStyleBackColor = true;
            this.btnSim.Valor = "Sim";
            this.btnSim.ValorInteiro = 0;
            this.btnSim.ValorObjeto = "Sim";
            this.btnSim.Visible = false;
            this.btnSim.Click += new System.EventHandler(this.btnSim_Click);
            // 
            // btnNao
            // 
            this.btnNao.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnNao.ID = "9502508";
            this.btnNao.Limpavel = false;
            this.btnNao.Location = new System.Drawing.Point(393, 114);
            this.btnNao.Marcado = false;
            this.btnNao.Name = "btnNao";
            this.btnNao.Nome = "btnNao";
            this.btnNao.Sabre.IndiceGlobalizacao = "34";
            this.btnNao.Size = new System.Drawing.Size(53, 23);
            this.btnNao.TabIndex = 2;
            this.btnNao.Text = "Não";
            this.btnNao.UseVisualStyleBackColor = true;
            this.btnNao.Valor = "Não";
            this.btnNao.ValorInteiro = 0;
            this.btnNao.ValorObjeto = "Não";
            this.btnNao.Visible = false;
            this.btnNao.Click += new System.EventHandler(this.btnNao_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.ID = "12270176";
            this.btnCancelar.Limpavel = false;
            this.btnCancelar.Location = new System.Drawing.Point(452, 114);
            this.btnCancelar.Marcado = false;
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Nome = "btnCancelar";
            this.btnCancelar.Sabre.IndiceGlobalizacao = "7";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Valor = "Cancelar";
            this.btnCancelar.ValorInteiro = 0;
            this.btnCancelar.ValorObjeto = "Cancelar";
            this.btnCancelar.Visible = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // pbxIconeMensagem
            // 
            this.pbxIconeMensagem.Location = new System.Drawing.Point(12, 19);
            this.pbxIconeMensagem.Name = "pbxIconeMensagem";
            this.pbxIconeMensagem.Size = new System.Drawing.Size(103, 104);
            this.pbxIconeMensagem.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxIconeMensagem.TabIndex = 4;
            this.pbxIconeMensagem.TabStop = false;
            // 
            // gpbTitulo
            // 
            this.gpbTitulo.Controls.Add(this.lblMensagem);
            this.gpbTitulo.Controls.Add(this.pbxIconeMensagem);
            this.gpbTitulo.Controls.Add(this.btnOk);
            this.gpbTitulo.Controls.Add(this.btnSim);
            this.gpbTitulo.Controls.Add(this.btnNao);
            this.gpbTitulo.Controls.Add(this.btnCancelar);
            this.gpbTitulo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpbTitulo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.gpbTitulo.Location = new System.Drawing.Point(0, 0);
            this.gpbTitulo.Name = "gpbTitulo";
            this.gpbTitulo.Size = new System.Drawing.Size(538, 148);
            this.gpbTitulo.TabIndex = 6;
            this.gpbTitulo.TabStop = false;
            // 
            // lblMensagem
            // 
            this.lblMensagem.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblMensagem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMensagem.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensagem.Location = new System.Drawing.Point(124, 19);
            this.lblMensagem.Multiline = true;
            this.lblMensagem.Name = "lblMensagem";
            this.lblMensagem.ReadOnly = true;
            this.lblMensagem.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.lblMensagem.Size = new System.Drawing.Size(401, 89);
            this.lblMensagem.TabIndex = 6;
            // 
            // DialogoMensagemApresentacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(538, 148);
            this.Controls.Add(this.gpbTitulo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "DialogoMensagemApresentacao";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Atenção!";
            ((System.ComponentModel.ISupportInitialize)(this.pbxIconeMensagem)).EndInit();
            this.gpbTitulo.ResumeLayout(false);
            this.gpbTitulo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        
        private SbSimpleButton btnOk;
        private SbSimpleButton btnSim;
        private SbSimpleButton btnNao;
        private SbSimpleButton btnCancelar;
        private System.Windows.Forms.PictureBox pbxIconeMensagem;
        private System.Windows.Forms.GroupBox gpbTitulo;
        private System.Windows.Forms.TextBox lblMensagem;




    }
}
