namespace GalraRex.CIH_WinForms.Ecommerce
{
    partial class FormularioSicrinizadorMarcasEcommerce
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.sincronizadorMarcasEcommerce2 = new GalraRex.CIH_WinForms.Ecommerce.SincronizadorMarcasEcommerce();
            this.sbToolStrip1 = new JalteTia.Apresentacao.Win.Controles.SbToolStrip();
            this.sbToolStripButton2 = new JalteTia.Apresentacao.Win.Controles.SbToolStripButton();
            this.sbToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sincronizadorMarcasEcommerce2
            // 
            this.sincronizadorMarcasEcommerce2.Bloqueavel = false;
            this.sincronizadorMarcasEcommerce2.Controlador = null;
            this.sincronizadorMarcasEcommerce2.Habilitado = true;
            this.sincronizadorMarcasEcommerce2.Location = new System.Drawing.Point(0, 35);
            this.sincronizadorMarcasEcommerce2.Name = "sincronizadorMarcasEcommerce2";
            this.sincronizadorMarcasEcommerce2.PainelBase = null;
            this.sincronizadorMarcasEcommerce2.Size = new System.Drawing.Size(466, 366);
            this.sincronizadorMarcasEcommerce2.TabIndex = 0;
            // 
            // sbToolStrip1
            // 
            this.sbToolStrip1.DefaultDropDownDirection = System.Windows.Forms.ToolStripDropDownDirection.BelowRight;
            this.sbToolStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            this.sbToolStrip1.GripMargin = new System.Windows.Forms.Padding(2);
            this.sbToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.sbToolStrip1.Habilitado = true;
            this.sbToolStrip1.Habilitavel = true;
            this.sbToolStrip1.ID = null;
            this.sbToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sbToolStripButton2});
            this.sbToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.sbToolStrip1.Marcado = false;
            this.sbToolStrip1.Name = "sbToolStrip1";
            this.sbToolStrip1.Nome = "sbToolStrip1";
            this.sbToolStrip1.Size = new System.Drawing.Size(466, 39);
            this.sbToolStrip1.TabIndex = 1;
            this.sbToolStrip1.Text = "sbToolStrip1";
            this.sbToolStrip1.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.sbToolStrip1.Valor = "sbToolStrip1";
            this.sbToolStrip1.ValorInteiro = 0;
            // 
            // sbToolStripButton2
            // 
            this.sbToolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.sbToolStripButton2.ID = null;
            this.sbToolStripButton2.Image = global::GalraRex.CIH_WinForms.Properties.Resources.sincronizar;
            this.sbToolStripButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sbToolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sbToolStripButton2.Marcado = false;
            this.sbToolStripButton2.Name = "sbToolStripButton2";
            this.sbToolStripButton2.Nome = "sbToolStripButton2";
            this.sbToolStripButton2.Size = new System.Drawing.Size(36, 36);
            this.sbToolStripButton2.Text = "sbToolStripButton2";
            this.sbToolStripButton2.ToolTipText = "Clique aqui para sincronizar as marcas contidas na lista.";
            this.sbToolStripButton2.Valor = "sbToolStripButton2";
            this.sbToolStripButton2.ValorInteiro = 0;
            this.sbToolStripButton2.Click += new System.EventHandler(this.sbToolStripButton2_Click);
            // 
            // FormularioSicrinizadorMarcasEcommerce
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(466, 398);
            this.Controls.Add(this.sbToolStrip1);
            this.Controls.Add(this.sincronizadorMarcasEcommerce2);
            this.Name = "FormularioSicrinizadorMarcasEcommerce";
            this.Text = "Sincornizador Marcas Ecommerce";
            this.sbToolStrip1.ResumeLayout(false);
            this.sbToolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SincronizadorMarcasEcommerce sincronizadorMarcasEcommerce2;
        private JalteTia.Apresentacao.Win.Controles.SbToolStrip sbToolStrip1;
        private JalteTia.Apresentacao.Win.Controles.SbToolStripButton sbToolStripButton2;
    }
}
