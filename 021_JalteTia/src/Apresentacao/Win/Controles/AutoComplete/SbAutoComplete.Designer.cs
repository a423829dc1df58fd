namespace JalteTia.Apresentacao.Win.Controles.AutoComplete
{
  partial class SbAutoComplete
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
      this.txtAutoComplete = new System.Windows.Forms.TextBox();
      this.gridAutoComplete = new System.Windows.Forms.DataGridView();
      ((System.ComponentModel.ISupportInitialize)(this.gridAutoComplete)).BeginInit();
      this.SuspendLayout();
      // 
      // txtAutoComplete
      // 
      this.txtAutoComplete.Dock = System.Windows.Forms.DockStyle.Top;
      this.txtAutoComplete.Location = new System.Drawing.Point(0, 0);
      this.txtAutoComplete.Name = "txtAutoComplete";
      this.txtAutoComplete.Size = new System.Drawing.Size(292, 20);
      this.txtAutoComplete.TabIndex = 0;
      this.txtAutoComplete.TextChanged += new System.EventHandler(this.txtAutoComplete_TextChanged);
      this.txtAutoComplete.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAutoComplete_KeyDown);
      // 
      // gridAutoComplete
      // 
      this.gridAutoComplete.BackgroundColor = System.Drawing.Color.White;
      this.gridAutoComplete.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
      this.gridAutoComplete.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.gridAutoComplete.ColumnHeadersVisible = false;
      this.gridAutoComplete.Location = new System.Drawing.Point(0, 20);
      this.gridAutoComplete.Name = "gridAutoComplete";
      this.gridAutoComplete.RowHeadersVisible = false;
      this.gridAutoComplete.Size = new System.Drawing.Size(292, 124);
      this.gridAutoComplete.TabIndex = 1;
      this.gridAutoComplete.Visible = false;
      this.gridAutoComplete.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridAutoComplete_CellClick);
      this.gridAutoComplete.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridAutoComplete_CellContentClick);
      // 
      // SbAutoComplete
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gridAutoComplete);
      this.Controls.Add(this.txtAutoComplete);
      this.Name = "SbAutoComplete";
      this.Size = new System.Drawing.Size(292, 147);
      this.Resize += new System.EventHandler(this.SbAutoComplete_Resize);
      ((System.ComponentModel.ISupportInitialize)(this.gridAutoComplete)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.TextBox txtAutoComplete;
    private System.Windows.Forms.DataGridView gridAutoComplete;
  }
}
