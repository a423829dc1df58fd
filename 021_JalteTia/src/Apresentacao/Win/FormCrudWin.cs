/*
 * Provides a base Windows form for create, read, update and delete screens. It holds a work panel
 * with a toolbar, and inside that panel a basic-operations control. Screen status is forwarded to
 * the work panel. The controller, the base panel and the Novo, Editar, Salvar and other commands
 * are forwarded to the workspace control's Ajudante helper. The constructor runs
 * InitializeComponent before linking the two panels, since both fields are only created there.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Enumeradores.Apresentacao;
using JalteTia.Apresentacao.Pesquisa;
using JalteTia.Apresentacao.Pesquisa.Interfaces;
using System.Windows.Forms.Design;
using JalteTia.Apresentacao.Win.Controles.Agrupadores;

namespace JalteTia.Apresentacao.Win
{
    [DefaultEvent("ItemClicked")]
    [Description("DescriptionToolStrip")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.Design.Serialization.DesignerSerializer("System.Windows.Forms.Design.ToolStripCodeDomSerializer, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.ComponentModel.Design.Serialization.CodeDomSerializer, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [DefaultProperty("Items")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    [Designer("System.Windows.Forms.Design.ToolStripDesigner, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public class FormCrudWin : FormBaseWin, IOperacoesTela, IOperacoesBasicas
    {
        public FormCrudWin()
        {
            InitializeComponent();
            // The designer code leaves PainelBase null, so the back-link from the workspace to its
            // containing work panel is set here, after InitializeComponent has created both
            // panels.
            _pnlWorkspace.PainelBase = _pnlTrabalho;
            // Repeats the link already made in InitializeComponent, going through the PnlWorkspace
            // property, which returns the same field at this point.
            _pnlTrabalho.Workspace = PnlWorkspace;           
        }

        /// <summary>
        /// Exposes the work panel's own toolbar so derived forms can reach it; it is read from the
        /// field on every call, so it follows a replaced PnlTrabalho.
        /// </summary>
        public ToolStrip ToolBarBase
        {
            get { return _pnlTrabalho.ToolStripBase; }
        }
   
        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

       public SbPainelDeTrabalho _pnlTrabalho;
       public SbControleOperacoesBasicas _pnlWorkspace; 
       protected void InitializeComponent()
       {
           System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCrudWin));
           this._pnlTrabalho = new SbPainelDeTrabalho();
           this._pnlWorkspace = new SbControleOperacoesBasicas();
           this._pnlTrabalho.SuspendLayout();
           this.SuspendLayout();
           // 
           // _pnlTrabalho
           // 
           resources.ApplyResources(this._pnlTrabalho, "_pnlTrabalho");
           this._pnlTrabalho.Bloqueavel = false;
           this._pnlTrabalho.Controls.Add(this._pnlWorkspace);
           this._pnlTrabalho.ID = "4248376";
           this._pnlTrabalho.Limpavel = false;
           this._pnlTrabalho.Marcado = false;
           this._pnlTrabalho.Name = "_pnlTrabalho";
           this._pnlTrabalho.Nome = "PnlTrabalho";
           this._pnlTrabalho.ToolStripBase.DefaultDropDownDirection = System.Windows.Forms.ToolStripDropDownDirection.BelowRight;
           this._pnlTrabalho.ToolStripBase.Location = ((System.Drawing.Point)(resources.GetObject("_pnlTrabalho.ToolStripBase.Location")));
           this._pnlTrabalho.ToolStripBase.Name = "_toolStripBase";
           this._pnlTrabalho.ToolStripBase.Size = ((System.Drawing.Size)(resources.GetObject("_pnlTrabalho.ToolStripBase.Size")));
           this._pnlTrabalho.ToolStripBase.TabIndex = ((int)(resources.GetObject("_pnlTrabalho.ToolStripBase.TabIndex")));
           this._pnlTrabalho.ToolStripBase.Text = resources.GetString("_pnlTrabalho.ToolStripBase.Text");
           this._pnlTrabalho.Valor = "";
           this._pnlTrabalho.ValorInteiro = 0;
           this._pnlTrabalho.Workspace = this._pnlWorkspace;
           // 
           // _pnlWorkspace
           // 
           this._pnlWorkspace.Bloqueavel = false;
           this._pnlWorkspace.Controlador = null;
           resources.ApplyResources(this._pnlWorkspace, "_pnlWorkspace");
           this._pnlWorkspace.Habilitado = true;
           this._pnlWorkspace.Name = "_pnlWorkspace";
           this._pnlWorkspace.PainelBase = null;
           // 
           // FormCrudWin
           // 
           resources.ApplyResources(this, "$this");
           this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
           this.Controls.Add(this._pnlTrabalho);
           this.Name = "FormCrudWin";
           this._pnlTrabalho.ResumeLayout(false);
           this._pnlTrabalho.PerformLayout();
           this.ResumeLayout(false);

       }
       #endregion    

        /// <summary>
        /// Controlador de operacao do painel Workspace / controle
        /// </summary>
        [Browsable(false)]
        public virtual IControladorAbstratoApresentacao Controlador 
        {
            // Stored on the workspace control's helper rather than on the form, so reading and
            // writing here always goes through the current _pnlWorkspace.
            get { return _pnlWorkspace.Ajudante.Controlador; }
            set { _pnlWorkspace.Ajudante.Controlador = value; }
        }

        #region IOperacoesTela Members

        public EnumeradorStatusTela StatusAtual
        {
            get
            {
                // Screen status lives on the work panel, while the other members of this region go
                // to the workspace helper.
                return _pnlTrabalho.StatusAtual;
            }
            set
            {
                _pnlTrabalho.StatusAtual = value;
            }
        }

        public IControladoPorEstados PainelBase
        {
            get
            {
                return _pnlWorkspace.Ajudante.PnlBase;
            }
            set
            {
                _pnlWorkspace.Ajudante.PnlBase = value;
            }
        }      

        public SbPainelDeTrabalho PnlTrabalho
        {
            get { return _pnlTrabalho; }
            // Only replaces the field: the old panel stays in Controls, and the Workspace and
            // PainelBase links made in the constructor are not rebuilt.
            set { _pnlTrabalho = value; }
        }

        [Browsable(true)]
        public SbControleOperacoesBasicas PnlWorkspace
        {
            get { return _pnlWorkspace; }
            // Same as PnlTrabalho: the new control is not added to the work panel and its
            // PainelBase is not set.
            set { _pnlWorkspace = value; }
        } 

        #endregion

        #region IOperacoesBasicas Members

        /// <summary>
        /// Each command is virtual so a derived form can override it, and the default only
        /// delegates to the workspace helper.
        /// </summary>
        public virtual void Novo()
        {
            _pnlWorkspace.Ajudante.Novo();
        }      

        public virtual void Editar()
        {
            _pnlWorkspace.Ajudante.Editar();
        }

        public virtual void Alterar()
        {
            _pnlWorkspace.Ajudante.Alterar();
        }

        public virtual void Excluir()
        {
            _pnlWorkspace.Ajudante.Excluir();
        }
        
        public virtual void Cancelar()
        {
            _pnlWorkspace.Ajudante.Cancelar();
        }
        
        public virtual void Pesquisar()
        {
            _pnlWorkspace.Ajudante.Pesquisar();
        }
        
        public virtual void Salvar()
        {
            _pnlWorkspace.Ajudante.Salvar();
        }
        
        public virtual void Imprimir()
        {
            _pnlWorkspace.Ajudante.Imprimir();
        }

        public virtual void AlterarCondicaoEdicao(bool valor)
        {
            // Passes the flag through unchanged; what it enables or disables is decided by the
            // helper.
            _pnlWorkspace.Ajudante.AlterarCondicaoEdicao(valor);
        }
        #endregion

   }
}
