/*
 * Shows a small fixed dialog where the user picks page orientation and two display options for the
 * DRE report, then publishes the choice through Impressao. Gerar (button or F1) builds a new
 * ImpressaoRelatorioDRE from the controls, and Cancelar (button or F2) sets Impressao to null.
 * Both only hide the form, so the caller reads Impressao afterwards and treats null as cancelled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using MetroFramework.Forms;
using GalraRex.DominioProblema.Relatorios.DRE;

namespace GalraRex.CIH_WinForms.Relatorios.DRE
{
    public class FormConfiguracaoImpressaoDRE : MetroForm
    {
        /// <summary>
        /// Null until Gerar runs, and null again after a cancel; each Gerar creates a fresh object.
        /// </summary>
        public ImpressaoRelatorioDRE Impressao { get; set; }
        
        private MetroLabel lblMostarComo;
        private MetroComboBox cboMostarComo;
        private MetroCheckBox chkMostrarCreditosDebitos;
        private MetroCheckBox chkMostarMedia;
        private Panel panel1;
        private Panel panel2;
        private Label lblF2;
        private Label lblF1;
        private Button bCancelar;
        private Button bGerar;


        private System.ComponentModel.IContainer components = null;

        public FormConfiguracaoImpressaoDRE()
        {
            InitializeComponent();
            // Starts on index 0, "Retrato", so pressing Gerar straight away yields portrait.
            this.cboMostarComo.SelectedIndex = 0;
        }

        private void FormConfiguracaoImpressaoDRE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // KeyPreview is on, so Enter moves focus forward from any control and Shift+Enter
                // moves it back.
                SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            }

            if (e.KeyCode == Keys.Escape)
            {
                // Escape moves focus backward and Shift+Escape moves it forward, the reverse of
                // Enter.
                SelectNextControl(ActiveControl, e.Shift, true, true, true);
            }

            switch (e.KeyCode)
            {
                case Keys.F1:
                    bGerar_Click(sender, e);
                    break;
                case Keys.F2:
                    bCancelar_Click(sender, e);
                    break;
            }
        }

        

        private void bGerar_Click(object sender, EventArgs e)
        {
            Impressao = new ImpressaoRelatorioDRE();
            // Index 1 is "Paisagem", the second item added in InitializeComponent.
            Impressao.Paisagem = cboMostarComo.SelectedIndex == 1;
            Impressao.MostrarDebitosCreditos = chkMostrarCreditosDebitos.Checked;
            Impressao.MostrarMedia = chkMostarMedia.Checked;

            // Hide, not Close, keeps the instance alive so Impressao can still be read.
            this.Hide();
        }

        private void bCancelar_Click(object sender, EventArgs e)
        {
            Impressao = null;
            this.Hide();
        }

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
            this.lblMostarComo = new MetroFramework.Controls.MetroLabel();
            this.cboMostarComo = new MetroFramework.Controls.MetroComboBox();
            this.chkMostrarCreditosDebitos = new MetroFramework.Controls.MetroCheckBox();
            this.chkMostarMedia = new MetroFramework.Controls.MetroCheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblF2 = new System.Windows.Forms.Label();
            this.lblF1 = new System.Windows.Forms.Label();
            this.bCancelar = new System.Windows.Forms.Button();
            this.bGerar = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMostarComo
            // 
            this.lblMostarComo.AutoSize = true;
            this.lblMostarComo.Location = new System.Drawing.Point(7, 60);
            this.lblMostarComo.Name = "lblMostarComo";
            this.lblMostarComo.Size = new System.Drawing.Size(88, 19);
            this.lblMostarComo.TabIndex = 137;
            this.lblMostarComo.Text = "Mostra como";
            // 
            // cboMostarComo
            // 
            this.cboMostarComo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboMostarComo.FormattingEnabled = true;
            this.cboMostarComo.ItemHeight = 23;
            this.cboMostarComo.Items.AddRange(new object[] {
            "Retrato",
            "Paisagem"});
            this.cboMostarComo.Location = new System.Drawing.Point(7, 82);
            this.cboMostarComo.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.cboMostarComo.Name = "cboMostarComo";
            this.cboMostarComo.Size = new System.Drawing.Size(127, 29);
            this.cboMostarComo.TabIndex = 136;
            this.cboMostarComo.UseSelectable = true;
            // 
            // chkMostrarCreditosDebitos
            // 
            this.chkMostrarCreditosDebitos.AutoSize = true;
            this.chkMostrarCreditosDebitos.Location = new System.Drawing.Point(170, 64);
            this.chkMostrarCreditosDebitos.Name = "chkMostrarCreditosDebitos";
            this.chkMostrarCreditosDebitos.Size = new System.Drawing.Size(156, 15);
            this.chkMostrarCreditosDebitos.TabIndex = 142;
            this.chkMostrarCreditosDebitos.Text = "Mostrar Créditos/Débitos";
            this.chkMostrarCreditosDebitos.UseSelectable = true;
            // 
            // chkMostarMedia
            // 
            this.chkMostarMedia.AutoSize = true;
            this.chkMostarMedia.Location = new System.Drawing.Point(170, 96);
            this.chkMostarMedia.Name = "chkMostarMedia";
            this.chkMostarMedia.Size = new System.Drawing.Size(100, 15);
            this.chkMostarMedia.TabIndex = 143;
            this.chkMostarMedia.Text = "Mostrar Média";
            this.chkMostarMedia.UseSelectable = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.bCancelar);
            this.panel1.Controls.Add(this.bGerar);
            this.panel1.Location = new System.Drawing.Point(0, 129);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(347, 70);
            this.panel1.TabIndex = 144;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.panel2.Controls.Add(this.lblF2);
            this.panel2.Controls.Add(this.lblF1);
            this.panel2.Location = new System.Drawing.Point(0, 52);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1011, 18);
            this.panel2.TabIndex = 88;
            // 
            // lblF2
            // 
            this.lblF2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.lblF2.ForeColor = System.Drawing.Color.White;
            this.lblF2.Location = new System.Drawing.Point(93, 1);
            this.lblF2.Name = "lblF2";
            this.lblF2.Size = new System.Drawing.Size(80, 13);
            this.lblF2.TabIndex = 5;
            this.lblF2.Text = " F2";
            this.lblF2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblF1
            // 
            this.lblF1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.lblF1.ForeColor = System.Drawing.Color.White;
            this.lblF1.Location = new System.Drawing.Point(7, 1);
            this.lblF1.Name = "lblF1";
            this.lblF1.Size = new System.Drawing.Size(80, 13);
            this.lblF1.TabIndex = 3;
            this.lblF1.Text = " F1";
            this.lblF1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bCancelar
            // 
            this.bCancelar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bCancelar.FlatAppearance.BorderSize = 0;
            this.bCancelar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bCancelar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCancelar.ForeColor = System.Drawing.Color.White;
            this.bCancelar.Location = new System.Drawing.Point(93, 3);
            this.bCancelar.Name = "bCancelar";
            this.bCancelar.Size = new System.Drawing.Size(80, 50);
            this.bCancelar.TabIndex = 4;
            this.bCancelar.TabStop = false;
            this.bCancelar.Text = "Cancelar";
            this.bCancelar.UseVisualStyleBackColor = true;
            this.bCancelar.Click += new System.EventHandler(this.bCancelar_Click);
            // 
            // bGerar
            // 
            this.bGerar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bGerar.FlatAppearance.BorderSize = 0;
            this.bGerar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bGerar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bGerar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bGerar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bGerar.ForeColor = System.Drawing.Color.White;
            this.bGerar.Location = new System.Drawing.Point(7, 3);
            this.bGerar.Name = "bGerar";
            this.bGerar.Size = new System.Drawing.Size(80, 50);
            this.bGerar.TabIndex = 3;
            this.bGerar.TabStop = false;
            this.bGerar.Text = "Gerar";
            this.bGerar.UseVisualStyleBackColor = true;
            this.bGerar.Click += new System.EventHandler(this.bGerar_Click);
            // 
            // FormConfiguracaoImpressaoDRE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(347, 198);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.chkMostarMedia);
            this.Controls.Add(this.chkMostrarCreditosDebitos);
            this.Controls.Add(this.lblMostarComo);
            this.Controls.Add(this.cboMostarComo);
            this.KeyPreview = true;
            this.Movable = false;
            this.Name = "FormConfiguracaoImpressaoDRE";
            this.Resizable = false;
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.Text = "Configuração de Impressão";
            this.TopMost = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormConfiguracaoImpressaoDRE_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
