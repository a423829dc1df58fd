/*
 * Hosts a product group registration control inside the base CRUD form and wires it to a
 * controller obtained from a factory. The constructor builds the controls first, then creates the
 * controller, hands it to the embedded control and only then asks it to load data. The public
 * accessors pass the tree views, the product checkbox list and the selected node straight through
 * to the embedded control, so the form keeps no state beyond the controller reference.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRex.Controle.Interfaces.CIH.Logistica;
using GalraRex.Controle.Interfaces.Controladores.Logistica;
using GalraRex.Controle.Criadores.Logistica;
using JalteTia.Apresentacao.Win;
using JalteTia.Apresentacao.Win.Controles;

namespace GalraRex.CIH_WinForms.Logistica
{
    public class FormularioCadastroCategoriaProduto : FormBaseCrudeWin, ICadastroCategoriaProduto
    {
        private readonly IControladorCadastroCategoriaProduto _ctrl;

        public CadastroGrupoProduto cadastroGrupoProduto1;

        private IContainer components = null;

        public FormularioCadastroCategoriaProduto()
        {
          InitializeComponent();
            _ctrl = CriadorControladorCadastroGrupoProduto.CrieControladorCadastroGrupoProduto(this, false);

            // A null controller leaves the control with the null controller set during layout and
            // skips data loading, but the search button is still hidden.
            if (_ctrl != null)
            {

                cadastroGrupoProduto1.Controlador = _ctrl;

                _ctrl.IniciaDados();
            }
            PnlTrabalho.BtnPesquisar.Visible = false;
        }

        /// <summary>
        /// Get do TreeView do controle cadastroGrupoProduto1
        /// Get the TreeView of the control cadastroGrupoProduto1
        /// </summary>
        public TreeView ObtenhaTreeViewGrupoPrd1()
        {
            return cadastroGrupoProduto1.ObtenhaTreeViewGrupoPrd1();
        }

        /// <summary>
        /// Get do TreeView do controle cadastroGrupoProduto1
        /// Get the TreeView of the control cadastroGrupoProduto1
        /// </summary>
        public TreeView ObtenhaTreeViewGrupoPrd2()
        {
            return cadastroGrupoProduto1.ObtenhaTreeViewGrupoPrd2();
        }

        /// <summary>
        /// Get do CheckBoxList do controle cadastroGrupoProduto1
        /// Get the CheckBoxList of the control cadastroGrupoProduto1.
        /// </summary>
        public SbCheckBoxList ObtenhaListBoxProdutos()
        {
            return cadastroGrupoProduto1.ObtenhaLstBoxProdutos();
        }

        /// <summary>
        /// Get/Set do Node Selecionado do controle cadastroGrupoProduto1
        /// Get / Set of the Selected Node of the Control cadastroGrupoProduto1
        /// </summary>
        public SbTreeNode NoSelecionado
        {
            // Both the getter and the setter pass through to the embedded control, so the
            // selection is held only there.
            get { return cadastroGrupoProduto1.NoSelecionado; }
            set { cadastroGrupoProduto1.NoSelecionado = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The toolbar starts at y 369 and is 55 high, so it ends at 424, the full client height.
        /// The fill-docked control takes the 833 by 369 area above it.
        /// </summary>
        private void InitializeComponent()
        {
            this.cadastroGrupoProduto1 = new CadastroGrupoProduto();
            this.PnlTrabalho.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlTrabalho
            // 
            this.PnlTrabalho.Controls.Add(this.cadastroGrupoProduto1);
            this.PnlTrabalho.Size = new Size(833, 424);
            // 
            // 
            // 
            this.PnlTrabalho.ToolStripBase.AutoSize = false;
            this.PnlTrabalho.ToolStripBase.DefaultDropDownDirection = ToolStripDropDownDirection.BelowRight;
            this.PnlTrabalho.ToolStripBase.Dock = DockStyle.Bottom;
            this.PnlTrabalho.ToolStripBase.Location = new Point(0, 369);
            this.PnlTrabalho.ToolStripBase.Name = "_toolStripBase";
            this.PnlTrabalho.ToolStripBase.Padding = new Padding(0);
            this.PnlTrabalho.ToolStripBase.Size = new Size(833, 55);
            this.PnlTrabalho.ToolStripBase.TabIndex = 0;
            this.PnlTrabalho.ToolStripBase.Text = "toolStrip1";
            this.PnlTrabalho.Workspace = this.cadastroGrupoProduto1;
            // 
            // cadastroGrupoProduto1
            // 
            this.cadastroGrupoProduto1.Bloqueavel = false;
            this.cadastroGrupoProduto1.Controlador = null;
            this.cadastroGrupoProduto1.Dock = DockStyle.Fill;
            this.cadastroGrupoProduto1.Habilitado = true;
            this.cadastroGrupoProduto1.Location = new Point(0, 0);
            this.cadastroGrupoProduto1.Name = "cadastroGrupoProduto1";
            this.cadastroGrupoProduto1.NoSelecionado = null;
            this.cadastroGrupoProduto1.PainelBase = null;
            this.cadastroGrupoProduto1.Size = new Size(833, 369);
            this.cadastroGrupoProduto1.TabIndex = 1;
            // 
            // FormularioCadastroCategoriaProduto
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(833, 424);
            this.Name = "FormularioCadastroCategoriaProduto";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Cadastro Grupo Produto";
            this.PnlTrabalho.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
