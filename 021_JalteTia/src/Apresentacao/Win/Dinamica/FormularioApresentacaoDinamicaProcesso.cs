/*
 * Process variant of the dynamic form that adds an auto-sizing two-column table docked at the top,
 * exposes it through PnlComponentes and lets callers set the window icon.
 */
using System.Drawing;
using System.Windows.Forms;
using JalteTia.Apresentacao.Dinamica;

namespace JalteTia.Apresentacao.Win.Dinamica
{
    public class FormularioApresentacaoDinamicaProcesso : FormularioBaseApresentacaoDinamica
    {
        /// <summary>
        /// Created in InitializeComponent and added directly to the form rather than to the work
        /// area.
        /// </summary>
        private TableLayoutPanel _pnlComponentes;

        public TableLayoutPanel PnlComponentes
        {
            get { return _pnlComponentes; }
        }

        public FormularioApresentacaoDinamicaProcesso(ControladorAbstratoApresentacaoDinamica controlador)
            : base(controlador)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this._pnlComponentes = new System.Windows.Forms.TableLayoutPanel();
            this.PnlTrabalho.SuspendLayout();
            this.SuspendLayout(); 
            // 
            // _pnlAreaTrabalho
            // 
            this._pnlAreaTrabalho.Location = new System.Drawing.Point(0, 55);
            this._pnlAreaTrabalho.Size = new System.Drawing.Size(469, 226);
            // 
            // PnlTrabalho
            // 
            this.PnlTrabalho.AutoSize = true;
            this.PnlTrabalho.Size = new System.Drawing.Size(469, 281);
            this.PnlTrabalho.ToolStripBase.DefaultDropDownDirection = System.Windows.Forms.ToolStripDropDownDirection.BelowRight;
            this.PnlTrabalho.ToolStripBase.Location = new System.Drawing.Point(0, 0);
            this.PnlTrabalho.ToolStripBase.Name = "_toolStripBase";
            this.PnlTrabalho.ToolStripBase.Size = new System.Drawing.Size(469, 55);
            this.PnlTrabalho.ToolStripBase.TabIndex = 0;
            this.PnlTrabalho.ToolStripBase.Text = "toolStrip1";
            this.PnlTrabalho.Controls.SetChildIndex(this._pnlAreaTrabalho, 0);
            // 
            // _pnlComponentes
            // 
            this._pnlComponentes.AutoSize = true;
            this._pnlComponentes.ColumnCount = 2;
            this._pnlComponentes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._pnlComponentes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._pnlComponentes.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlComponentes.Location = new System.Drawing.Point(0, 0);
            this._pnlComponentes.Name = "_pnlComponentes";
            this._pnlComponentes.RowCount = 2;
            this._pnlComponentes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._pnlComponentes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._pnlComponentes.Size = new System.Drawing.Size(469, 0);
            this._pnlComponentes.TabIndex = 0;
            // 
            // FormularioApresentacaoDinamicaProcesso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(469, 281);
            this.Controls.Add(this._pnlComponentes);
            this.Name = "FormularioApresentacaoDinamicaProcesso";
            this.Controls.SetChildIndex(this.PnlTrabalho, 0);
            this.Controls.SetChildIndex(this._pnlComponentes, 0);
            this.PnlTrabalho.ResumeLayout(false);
            this.PnlTrabalho.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void DefinaIconeDaJanela(Icon icone)
        {
            this.Icon = icone;
        }
    }    
}
