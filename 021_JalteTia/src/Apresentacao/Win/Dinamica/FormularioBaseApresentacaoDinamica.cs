/*
 * Base form for dynamic screens. It places a scrolling work area inside the inherited PnlTrabalho
 * and a two-column controls table inside that work area, and the builder fills that table with
 * label and editor rows. Field values are then read and written by control name through
 * ObtenhaValorControle and AtribuaValorControle.
 */
using System.Linq;
using System.Windows.Forms;
using JalteTia.Apresentacao.Dinamica;
using JalteTia.Apresentacao.Dinamica.Intefaces;
using JalteTia.Apresentacao.Win.Controles;
using JalteTia.Apresentacao.Win.Controles.Agrupadores;

using System.Drawing;
using System.ComponentModel;
using JalteTia.Apresentacao.Interfaces;

namespace JalteTia.Apresentacao.Win.Dinamica
{
    public class FormularioBaseApresentacaoDinamica : FormBaseCrudeWin, ITelaApresentacaoDinamica
    {
        public SbControleOperacoesBasicasDinamicas _pnlAreaTrabalho;
        
        public SbLayoutPainelTabela _pnlControles;

        [Browsable(true)]
        public SbControleOperacoesBasicasDinamicas PnlAreaTrabalho
        {
            get { return _pnlAreaTrabalho; }
        }

        public TableLayoutPanel PnlControles
        {
            get { return _pnlControles; }
        }

        protected FormularioBaseApresentacaoDinamica()
            : this(null)
        {
        }

        public FormularioBaseApresentacaoDinamica(ControladorAbstratoApresentacaoDinamica controlador)
        {
            // Both panels must exist before InitializeComponent runs, because that method sets
            // their properties.
            _pnlAreaTrabalho = new SbControleOperacoesBasicasDinamicas();
            _pnlAreaTrabalho.Controlador = controlador;
            _pnlAreaTrabalho.PainelBase = PnlTrabalho;

            _pnlControles = new SbLayoutPainelTabela();

            

            this.PnlTrabalho.SuspendLayout();
            _pnlAreaTrabalho.SuspendLayout();
            this._pnlControles.SuspendLayout();
            // The inherited layout is built before this class's own, so PnlTrabalho and its
            // toolbar exist before they are resized here.
            base.InitializeComponent(); 
            InitializeComponent();
            
            // The nesting runs PnlTrabalho, then the work area, then the controls table.
            this.PnlTrabalho.Controls.Add(_pnlAreaTrabalho);

            _pnlAreaTrabalho.Controls.Add(this._pnlControles);
    
            this._pnlControles.PerformLayout();
            this._pnlControles.ResumeLayout(false);

            

            
            _pnlAreaTrabalho.PerformLayout();
            _pnlAreaTrabalho.ResumeLayout(false);
            
            

            this.PnlTrabalho.ResumeLayout(false);
            this.PnlTrabalho.PerformLayout();
            
        }
        
        protected void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PnlTrabalho
            // 
            
            this.PnlTrabalho.Size = new System.Drawing.Size(604, 350);
            this.PnlTrabalho.ToolStripBase.DefaultDropDownDirection = System.Windows.Forms.ToolStripDropDownDirection.BelowRight;
            this.PnlTrabalho.ToolStripBase.Location = new System.Drawing.Point(0, 0);
            this.PnlTrabalho.ToolStripBase.Name = "_toolStripBase";
            this.PnlTrabalho.ToolStripBase.Size = new System.Drawing.Size(604, 55);
            this.PnlTrabalho.ToolStripBase.TabIndex = 0;
            this.PnlTrabalho.ToolStripBase.Text = "toolStrip1";
            // 
            // _pnlAreaTrabalho
            // 
            this._pnlAreaTrabalho.AutoScroll = true;
            this._pnlAreaTrabalho.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlAreaTrabalho.Location = new System.Drawing.Point(0, 55);
            this._pnlAreaTrabalho.Name = "_pnlAreaTrabalho";
            this._pnlAreaTrabalho.Size = new System.Drawing.Size(604, 295);
            this._pnlAreaTrabalho.TabIndex = 1;
            //
            // _pnlControles
            // 
            this._pnlControles.AutoScroll = false;
            this._pnlControles.AutoSize = true;
            this._pnlControles.ColumnCount = 2;
            this._pnlControles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._pnlControles.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlControles.Habilitado = true;
            this._pnlControles.ID = null;
            this._pnlControles.Location = new System.Drawing.Point(0, 0);
            this._pnlControles.Marcado = false;
            this._pnlControles.Name = "_pnlControles";
            this._pnlControles.Nome = "_pnlControles";
            this._pnlControles.RowCount = 2;
            this._pnlControles.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._pnlControles.Size = new System.Drawing.Size(604, 0);
            this._pnlControles.TabIndex = 1;
            this._pnlControles.Valor = "";
            this._pnlControles.ValorInteiro = -1;
            // 
            // FormularioBaseApresentacaoDinamica
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(604, 350);


            this.Name = "FormularioBaseApresentacaoDinamica";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);



        }

        public string ObtenhaValorControle(string nomeControle)
        {
             // Searches only the table's direct children by Name, which
             // MapaComponenteApresentacaoWin sets to the field name; the cast throws if a matching
             // control does not implement ISBControle.
             Control[] controle = _pnlControles.Controls.Find(nomeControle, false);

             ISBControle componente = (ISBControle)controle.FirstOrDefault();
             if (componente != null)
             {
                 return componente.Valor;
             }
             // A missing control yields an empty string rather than null.
             return "";
        }

        public void AtribuaValorControle(string nomeControle, string valor)
        {
            Control[] controle = _pnlControles.Controls.Find(nomeControle, false);

            ISBControle componente = (ISBControle)controle.FirstOrDefault();
            // A name with no matching control is ignored without error.
            if (componente != null)
            {
                componente.Valor = valor;
            }
        }

        public void DefinaIconeDaJanela(System.Drawing.Icon icone)
        {
            this.Icon = icone;
        }
    }    
}
