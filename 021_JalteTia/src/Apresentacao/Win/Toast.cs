/*
 * Borderless, topmost notification shown at the bottom right of the primary screen's working area,
 * colored by its TipoToast. It closes after five seconds through the timer or at once through its
 * X button. A static list of open toasts stacks them: on Load, every toast already listed moves up
 * by the new toast's height plus 5 pixels, and then the new toast joins the list. Closing removes
 * it from the list and fades it out with the user32 AnimateWindow call. The toasts that remain are
 * not moved back down.
 */
#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections.Generic;
#endregion

namespace JalteTia.Apresentacao.Win
{
	public class Toast : System.Windows.Forms.Form
    {
        /// <summary>
        /// Win32 AnimateWindow; the flag values below are combined into its flags argument.
        /// </summary>
        [DllImport("user32")]
        private static extern bool AnimateWindow(
            IntPtr hwnd, // handle to window
            int time, // duration of animation
            int flags // animation type
            );

        enum AnimationDirection : int
        {
            Right = 0x1,
            Left = 0x2,
            Down = 0x4,
            Up = 0x8

        }
        enum AnimationMethod : int
        {
            Roll = 0x0,
            Centre = 0x10,
            Slide = 0x40000,
            Blend = 0x80000
        }
        enum AnimationAction : int
        {
            Activate = 0x20000,
            Hide = 0x10000
        }

        /// <summary>
        /// Shared by all toasts; it holds the ones that have loaded and not yet closed.
        /// </summary>
        private static List<Toast> openForms = new List<Toast>();

        public enum TipoToast
        {
            Info,
            Alerta,
            Erro
        }

        private System.Windows.Forms.Label lblMensagem;
        private System.Windows.Forms.Timer TempoVida;
        private System.Windows.Forms.Button bFechar;
        private System.Windows.Forms.Label lblTitulo;
        private System.ComponentModel.IContainer components = null;

        public Toast(TipoToast tipoToast, string titulo, string mensagem)
        {
            InitializeComponent();

            lblTitulo.Text = titulo;
            lblMensagem.Text = mensagem;
            MudarCor(tipoToast);
        }

        private void Toast_Load(object sender, System.EventArgs e)
        {
            // Example: a 1920 by 1040 working area and a 312 by 90 toast give Left 1920-312-5 =
            // 1603 and Top 1040-90-5 = 945.
            this.Location = new Point(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - this.Width - 5, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - this.Height - 5);
            // Each toast already open moves up 95 pixels for a 90-pixel toast, so the newest one
            // sits at the bottom.
            foreach (Toast formulario in openForms)
            {
                formulario.Top -= this.Height + 5;
            }
            // Added after the shift loop, so the new toast does not move itself.
            openForms.Add(this);

            // Blend alone fades the window in over 500 ms.
            AnimateWindow(this.Handle, 500, (int)AnimationMethod.Blend);
        }

        private void Toast_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            openForms.Remove(this);
            // Hide plus Blend is 0x90000, a 500 ms fade-out during closing.
            AnimateWindow(this.Handle, 500, (int)AnimationAction.Hide + (int)AnimationMethod.Blend);
        }

        private void bFechar_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The timer is enabled in InitializeComponent with a 5000 ms interval, so the countdown
        /// starts when the toast is constructed, not when it is shown.
        /// </summary>
        private void TempoVida_Tick(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void MudarCor(TipoToast tipoToast)
        {
            // Both colors start as Color.Empty, and a value outside the three cases leaves them
            // that way.
            Color corTitulo = new Color();
            Color corFundo = new Color();

            switch (tipoToast)
            {
                case TipoToast.Info :
                    corTitulo = System.Drawing.Color.DodgerBlue;
                    corFundo = System.Drawing.Color.DeepSkyBlue;
                    break;
                case TipoToast.Erro:
                    corTitulo = System.Drawing.Color.DarkRed;
                    corFundo = System.Drawing.Color.Brown;
                    break;
                case TipoToast.Alerta:
                    corTitulo = System.Drawing.Color.DarkGoldenrod;
                    corFundo = System.Drawing.Color.Goldenrod;
                    break;
            }

            // The title strip and close button share the darker color so they read as a single
            // bar.
            lblTitulo.BackColor = corTitulo;
            this.bFechar.BackColor = corTitulo;
            this.BackColor = corFundo;
        }
        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblMensagem = new System.Windows.Forms.Label();
            this.TempoVida = new System.Windows.Forms.Timer(this.components);
            this.bFechar = new System.Windows.Forms.Button();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblMensagem
            // 
            this.lblMensagem.BackColor = System.Drawing.Color.Transparent;
            this.lblMensagem.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblMensagem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblMensagem.ForeColor = System.Drawing.Color.White;
            this.lblMensagem.Location = new System.Drawing.Point(0, 24);
            this.lblMensagem.Name = "lblMensagem";
            this.lblMensagem.Size = new System.Drawing.Size(312, 66);
            this.lblMensagem.TabIndex = 3;
            this.lblMensagem.Text = "mensagem";
            this.lblMensagem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TempoVida
            // 
            this.TempoVida.Enabled = true;
            this.TempoVida.Interval = 5000;
            this.TempoVida.Tick += new System.EventHandler(this.TempoVida_Tick);
            // 
            // bFechar
            // 
            this.bFechar.BackColor = System.Drawing.Color.DodgerBlue;
            this.bFechar.FlatAppearance.BorderSize = 0;
            this.bFechar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bFechar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bFechar.ForeColor = System.Drawing.Color.White;
            this.bFechar.Location = new System.Drawing.Point(291, 0);
            this.bFechar.Name = "bFechar";
            this.bFechar.Size = new System.Drawing.Size(21, 21);
            this.bFechar.TabIndex = 1;
            this.bFechar.TabStop = false;
            this.bFechar.Text = "X";
            this.bFechar.UseVisualStyleBackColor = false;
            this.bFechar.Click += new System.EventHandler(this.bFechar_Click);
            // 
            // lblTitulo
            // 
            this.lblTitulo.BackColor = System.Drawing.Color.DodgerBlue;
            this.lblTitulo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.White;
            this.lblTitulo.Location = new System.Drawing.Point(0, 0);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(312, 24);
            this.lblTitulo.TabIndex = 4;
            this.lblTitulo.Text = "titulo";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Toast
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.ClientSize = new System.Drawing.Size(312, 90);
            this.ControlBox = false;
            this.Controls.Add(this.bFechar);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.lblMensagem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Toast";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Form1";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Toast_FormClosing);
            this.Load += new System.EventHandler(this.Toast_Load);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
