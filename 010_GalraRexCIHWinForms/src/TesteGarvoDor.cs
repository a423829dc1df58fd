/*
 * A small form with one text box and a Testar button; the button's click handler does nothing, so
 * the form only displays its controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRex.CIH_WinForms
{
    public class TesteGarvoDor : Form
    {
        private TextBox textBox1;
        private Button button1;
        private System.ComponentModel.IContainer components = null;

        public TesteGarvoDor()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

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
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(12, 13);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(100, 20);
            this.textBox1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Location = new Point(154, 10);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Testar";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // TesteGarvoDor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(266, 45);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.Name = "TesteGarvoDor";
            this.Text = "TesteGarvoDor";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
