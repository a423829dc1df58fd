using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ForcaDeVendas.CIH_WinForms.Cadastros
{
    partial class FormCadMotivoNaoVenda
    {
        private Panel panel1;
        private Panel panel2;
        private Label lblF8;
        private Label lblF7;
        private Label lblF6;
        private Label lblF5;
        private Label lblF4;
        private Label lblF3;
        private Label lblF2;
        private Label lblF1;
        private Button bPesquisar;
        private Button bInserir;
        private Button bAlterar;
        private Button bExcluir;
        private Button bCancelar;
        private Button bSalvar;
        private Button bImprimir;
        private Button bSair;
        private MetroFramework.Controls.MetroLabel lblCodigo;
        private TextBox txtCodigo;
        private MetroFramework.Controls.MetroLabel lblDescricao;
        private TextBox txtDescricao;
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.lblF8 = new Label();
            this.lblF7 = new Label();
            this.lblF6 = new Label();
            this.lblF5 = new Label();
            this.lblF4 = new Label();
            this.lblF3 = new Label();
            this.lblF2 = new Label();
            this.lblF1 = new Label();
            this.bPesquisar = new Button();
            this.bInserir = new Button();
            this.bAlterar = new Button();
            this.bExcluir = new Button();
            this.bCancelar = new Button();
            this.bSalvar = new Button();
            this.bImprimir = new Button();
            this.bSair = new Button();
            this.lblCodigo = new MetroFramework.Controls.MetroLabel();
            this.txtCodigo = new TextBox();
            this.lblDescricao = new MetroFramework.Controls.MetroLabel();
            this.txtDescricao = new TextBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(0, 174, 219);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.bSair);
            this.panel1.Controls.Add(this.bImprimir);
            this.panel1.Controls.Add(this.bExcluir);
            this.panel1.Controls.Add(this.bAlterar);
            this.panel1.Controls.Add(this.bInserir);
            this.panel1.Controls.Add(this.bPesquisar);
            this.panel1.Controls.Add(this.bCancelar);
            this.panel1.Controls.Add(this.bSalvar);
            this.panel1.Location = new Point(0, 130);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(696, 70);
            this.panel1.TabIndex = 58;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(0, 104, 172);
            this.panel2.Controls.Add(this.lblF8);
            this.panel2.Controls.Add(this.lblF7);
            this.panel2.Controls.Add(this.lblF6);
            this.panel2.Controls.Add(this.lblF5);
            this.panel2.Controls.Add(this.lblF4);
            this.panel2.Controls.Add(this.lblF3);
            this.panel2.Controls.Add(this.lblF2);
            this.panel2.Controls.Add(this.lblF1);
            this.panel2.Location = new Point(0, 52);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(813, 18);
            this.panel2.TabIndex = 88;
            // 
            // lblF8
            // 
            this.lblF8.BackColor = Color.FromArgb(0, 104, 172);
            this.lblF8.ForeColor = Color.White;
            this.lblF8.Location = new Point(609, 1);
            this.lblF8.Name = "lblF8";
            this.lblF8.Size = new Size(80, 13);
            this.lblF8.TabIndex = 10;
            this.lblF8.Text = " F8";
            this.lblF8.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblF7
            // 
            this.lblF7.BackColor = Color.FromArgb(0, 104, 172);
            this.lblF7.ForeColor = Color.White;
            this.lblF7.Location = new Point(523, 1);
            this.lblF7.Name = "lblF7";
            this.lblF7.Size = new Size(80, 13);
            this.lblF7.TabIndex = 9;
            this.lblF7.Text = " F7";
            this.lblF7.TextAlign = ContentAlignment.MiddleCenter;
            this.lblF7.Visible = false;
            // 
            // lblF6
            // 
            this.lblF6.BackColor = Color.FromArgb(0, 104, 172);
            this.lblF6.ForeColor = Color.White;
            this.lblF6.Location = new Point(437, 1);
            this.lblF6.Name = "lblF6";
            this.lblF6.Size = new Size(80, 13);
            this.lblF6.TabIndex = 8;
            this.lblF6.Text = " F6";
            this.lblF6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblF5
            // 
            this.lblF5.BackColor = Color.FromArgb(0, 104, 172);
            this.lblF5.ForeColor = Color.White;
            this.lblF5.Location = new Point(351, 1);
            this.lblF5.Name = "lblF5";
            this.lblF5.Size = new Size(80, 13);
            this.lblF5.TabIndex = 7;
            this.lblF5.Text = " F5";
            this.lblF5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblF4
            // 
            this.lblF4.BackColor = Color.FromArgb(0, 104, 172);
            this.lblF4.ForeColor = Color.White;
            this.lblF4.Location = new Point(265, 1);
            this.lblF4.Name = "lblF4";
            this.lblF4.Size = new Size(80, 13);
            this.lblF4.TabIndex = 6;
            this.lblF4.Text = " F4";
            this.lblF4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblF3
            // 
            this.lblF3.BackColor = Color.FromArgb(0, 104, 172);
            this.lblF3.ForeColor = Color.White;
            this.lblF3.Location = new Point(179, 1);
            this.lblF3.Name = "lblF3";
            this.lblF3.Size = new Size(80, 13);
            this.lblF3.TabIndex = 4;
            this.lblF3.Text = " F3";
            this.lblF3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblF2
            // 
            this.lblF2.BackColor = Color.FromArgb(0, 104, 172);
            this.lblF2.ForeColor = Color.White;
            this.lblF2.Location = new Point(93, 1);
            this.lblF2.Name = "lblF2";
            this.lblF2.Size = new Size(80, 13);
            this.lblF2.TabIndex = 5;
            this.lblF2.Text = " F2";
            this.lblF2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblF1
            // 
            this.lblF1.BackColor = Color.FromArgb(0, 104, 172);
            this.lblF1.ForeColor = Color.White;
            this.lblF1.Location = new Point(7, 1);
            this.lblF1.Name = "lblF1";
            this.lblF1.Size = new Size(80, 13);
            this.lblF1.TabIndex = 3;
            this.lblF1.Text = " F1";
            this.lblF1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // bPesquisar
            // 
            this.bPesquisar.FlatAppearance.BorderColor = Color.FromArgb(128, 255, 255);
            this.bPesquisar.FlatAppearance.BorderSize = 0;
            this.bPesquisar.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 104, 172);
            this.bPesquisar.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 104, 172);
            this.bPesquisar.FlatStyle = FlatStyle.Flat;
            this.bPesquisar.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bPesquisar.ForeColor = Color.White;
            this.bPesquisar.Location = new Point(7, 3);
            this.bPesquisar.Name = "bPesquisar";
            this.bPesquisar.Size = new Size(80, 50);
            this.bPesquisar.TabIndex = 6;
            this.bPesquisar.Text = "Pesquisar";
            this.bPesquisar.UseVisualStyleBackColor = true;
            this.bPesquisar.Click += new System.EventHandler(this.Pesquisar);
            // 
            // bInserir
            // 
            this.bInserir.FlatAppearance.BorderColor = Color.FromArgb(128, 255, 255);
            this.bInserir.FlatAppearance.BorderSize = 0;
            this.bInserir.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 104, 172);
            this.bInserir.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 104, 172);
            this.bInserir.FlatStyle = FlatStyle.Flat;
            this.bInserir.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bInserir.ForeColor = Color.White;
            this.bInserir.Location = new Point(93, 3);
            this.bInserir.Name = "bInserir";
            this.bInserir.Size = new Size(80, 50);
            this.bInserir.TabIndex = 7;
            this.bInserir.Text = "Inserir";
            this.bInserir.UseVisualStyleBackColor = true;
            this.bInserir.Click += new System.EventHandler(this.Inserir);
            // 
            // bAlterar
            // 
            this.bAlterar.FlatAppearance.BorderColor = Color.FromArgb(128, 255, 255);
            this.bAlterar.FlatAppearance.BorderSize = 0;
            this.bAlterar.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 104, 172);
            this.bAlterar.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 104, 172);
            this.bAlterar.FlatStyle = FlatStyle.Flat;
            this.bAlterar.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bAlterar.ForeColor = Color.White;
            this.bAlterar.Location = new Point(179, 3);
            this.bAlterar.Name = "bAlterar";
            this.bAlterar.Size = new Size(80, 50);
            this.bAlterar.TabIndex = 8;
            this.bAlterar.Text = "Alterar";
            this.bAlterar.UseVisualStyleBackColor = true;
            this.bAlterar.Click += new System.EventHandler(this.Alterar);
            // 
            // bExcluir
            // 
            this.bExcluir.FlatAppearance.BorderColor = Color.FromArgb(128, 255, 255);
            this.bExcluir.FlatAppearance.BorderSize = 0;
            this.bExcluir.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 104, 172);
            this.bExcluir.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 104, 172);
            this.bExcluir.FlatStyle = FlatStyle.Flat;
            this.bExcluir.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bExcluir.ForeColor = Color.White;
            this.bExcluir.Location = new Point(265, 3);
            this.bExcluir.Name = "bExcluir";
            this.bExcluir.Size = new Size(80, 50);
            this.bExcluir.TabIndex = 9;
            this.bExcluir.Text = "Excluir";
            this.bExcluir.UseVisualStyleBackColor = true;
            this.bExcluir.Click += new System.EventHandler(this.Excluir);
            // 
            // bCancelar
            // 
            this.bCancelar.FlatAppearance.BorderColor = Color.FromArgb(128, 255, 255);
            this.bCancelar.FlatAppearance.BorderSize = 0;
            this.bCancelar.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 104, 172);
            this.bCancelar.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 104, 172);
            this.bCancelar.FlatStyle = FlatStyle.Flat;
            this.bCancelar.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bCancelar.ForeColor = Color.White;
            this.bCancelar.Location = new Point(351, 3);
            this.bCancelar.Name = "bCancelar";
            this.bCancelar.Size = new Size(80, 50);
            this.bCancelar.TabIndex = 10;
            this.bCancelar.Text = "Cancelar";
            this.bCancelar.UseVisualStyleBackColor = true;
            this.bCancelar.Click += new System.EventHandler(this.Cancelar);
            // 
            // bSalvar
            // 
            this.bSalvar.FlatAppearance.BorderColor = Color.FromArgb(128, 255, 255);
            this.bSalvar.FlatAppearance.BorderSize = 0;
            this.bSalvar.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 104, 172);
            this.bSalvar.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 104, 172);
            this.bSalvar.FlatStyle = FlatStyle.Flat;
            this.bSalvar.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bSalvar.ForeColor = Color.White;
            this.bSalvar.Location = new Point(437, 3);
            this.bSalvar.Name = "bSalvar";
            this.bSalvar.Size = new Size(80, 50);
            this.bSalvar.TabIndex = 11;
            this.bSalvar.Text = "Salvar";
            this.bSalvar.UseVisualStyleBackColor = true;
            this.bSalvar.Click += new System.EventHandler(this.Salvar);
            // 
            // bImprimir
            // 
            this.bImprimir.BackColor = Color.FromArgb(0, 174, 219);
            this.bImprimir.FlatAppearance.BorderColor = Color.FromArgb(128, 255, 255);
            this.bImprimir.FlatAppearance.BorderSize = 0;
            this.bImprimir.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 104, 172);
            this.bImprimir.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 104, 172);
            this.bImprimir.FlatStyle = FlatStyle.Flat;
            this.bImprimir.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bImprimir.ForeColor = Color.White;
            this.bImprimir.Location = new Point(523, 3);
            this.bImprimir.Name = "bImprimir";
            this.bImprimir.Size = new Size(80, 50);
            this.bImprimir.TabIndex = 12;
            this.bImprimir.Text = "Imprimir";
            this.bImprimir.UseVisualStyleBackColor = false;
            this.bImprimir.Visible = false;
            // 
            // bSair
            // 
            this.bSair.FlatAppearance.BorderColor = Color.FromArgb(128, 255, 255);
            this.bSair.FlatAppearance.BorderSize = 0;
            this.bSair.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 104, 172);
            this.bSair.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 104, 172);
            this.bSair.FlatStyle = FlatStyle.Flat;
            this.bSair.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bSair.ForeColor = Color.White;
            this.bSair.Location = new Point(609, 3);
            this.bSair.Name = "bSair";
            this.bSair.Size = new Size(80, 50);
            this.bSair.TabIndex = 13;
            this.bSair.Text = "Sair";
            this.bSair.UseVisualStyleBackColor = true;
            this.bSair.Click += new System.EventHandler(this.Sair);
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.Location = new Point(4, 60);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new Size(53, 19);
            this.lblCodigo.TabIndex = 61;
            this.lblCodigo.Text = "Código";
            // 
            // txtCodigo
            // 
            this.txtCodigo.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigo.CharacterCasing = CharacterCasing.Upper;
            this.txtCodigo.Enabled = false;
            this.txtCodigo.Margin = new Padding(15, 3, 15, 15);
            this.txtCodigo.ReadOnly = true;
            this.txtCodigo.TextAlign = HorizontalAlignment.Right;
            this.txtCodigo.Location = new Point(7, 82);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new Size(119, 27);
            this.txtCodigo.TabIndex = 2;
            this.txtCodigo.Text = "0";
            // 
            // lblDescricao
            // 
            this.lblDescricao.AutoSize = true;
            this.lblDescricao.Location = new Point(132, 60);
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.Size = new Size(65, 19);
            this.lblDescricao.TabIndex = 63;
            this.lblDescricao.Text = "Descrição";
            // 
            // txtDescricao
            // 
            this.txtDescricao.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDescricao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescricao.Margin = new Padding(15, 3, 15, 15);
            this.txtDescricao.MaxLength = 100;
            this.txtDescricao.Location = new Point(136, 82);
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new Size(551, 27);
            this.txtDescricao.TabIndex = 4;
            // 
            // FormCadMotivoNaoVenda
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new Size(695, 200);
            this.ControlBox = false;
            this.Controls.Add(this.txtDescricao);
            this.Controls.Add(this.lblDescricao);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.lblCodigo);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.Name = "FormCadMotivoNaoVenda";
            this.Resizable = false;
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.Text = "Cadastro de Motivos de Não Venda";
            this.Load += new System.EventHandler(this.FormCadMotivoNaoVenda_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
