/*
 * CRUD variant of the dynamic form; it places the work area below a 55-pixel toolbar and reports
 * to the controller through FechouFormulario when the window closes.
 */
using System.Windows.Forms;
using JalteTia.Apresentacao.Dinamica;

namespace JalteTia.Apresentacao.Win.Dinamica
{
    public class FormularioApresentacaoDinamicaCRUD : FormularioBaseApresentacaoDinamica
    {
        
        private ControladorAbstratoApresentacaoDinamica _controlador;

        public FormularioApresentacaoDinamicaCRUD()
            : this(null)
        {
        }

        public FormularioApresentacaoDinamicaCRUD(ControladorAbstratoApresentacaoDinamica controlador)
            :base (controlador)
        {
            InitializeComponent();
            _controlador = controlador;

        }

        private void InitializeComponent()
        {
            this.PnlTrabalho.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlAreaTrabalho
            // 
            this._pnlAreaTrabalho.Location = new System.Drawing.Point(0, 55);
            this._pnlAreaTrabalho.Size = new System.Drawing.Size(604, 295);
            // 
            // PnlTrabalho
            // 
            this.PnlTrabalho.ToolStripBase.DefaultDropDownDirection = System.Windows.Forms.ToolStripDropDownDirection.BelowRight;
            this.PnlTrabalho.ToolStripBase.Location = new System.Drawing.Point(0, 0);
            this.PnlTrabalho.ToolStripBase.Name = "_toolStripBase";
            this.PnlTrabalho.ToolStripBase.Size = new System.Drawing.Size(604, 55);
            this.PnlTrabalho.ToolStripBase.TabIndex = 0;
            this.PnlTrabalho.ToolStripBase.Text = "toolStrip1";
            this.PnlTrabalho.Controls.SetChildIndex(this._pnlAreaTrabalho, 0);
            // 
            // FormularioApresentacaoDinamicaCRUD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(604, 350);
            this.Name = "FormularioApresentacaoDinamicaCRUD";
            this.FormClosed += new FormClosedEventHandler(this.FormularioApresentacaoDinamicaCRUD_FormClosed);
            this.Controls.SetChildIndex(this.PnlTrabalho, 0);
            this.PnlTrabalho.ResumeLayout(false);
            this.PnlTrabalho.PerformLayout();
            this.ResumeLayout(false);


        }

        private void FormularioApresentacaoDinamicaCRUD_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reports the close to the controller stored by the constructor.
            _controlador.FechouFormulario();
        }


    }
}
