/*
 * Presents a registration screen for service activity classification entries by embedding a
 * CadastroCnaeServico control in the base CRUD form. The constructor builds the layout, gets a
 * controller from the logistics factory, gives it to the control and hides one toolbar button. The
 * item list and current selection are read from and written to the control, and edit mode is
 * switched on through the work panel.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRex.Controle.Interfaces.CIH.Logistica;
using GalraRex.Controle.Interfaces.Controladores.Logistica;
using GalraRex.Controle.Criadores.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using JalteTia.Apresentacao.Win;


namespace GalraRex.CIH_WinForms.Logistica
{
    public class TelaCadastroCnaeServico : FormBaseCrudeWin, ITelaCadastroCnaeServico
    {
        private IControladorCadastroCnaeServico _controlador;

        private CadastroCnaeServico cadastroCnaeServico1;

        private IContainer components = null;

        public TelaCadastroCnaeServico()
        {
            InitializeComponent();

            _controlador = CriadorControladorLogistica.CrieControladorCadastroCnaeServico(this);
           
          cadastroCnaeServico1.Controlador = _controlador;

          // The button is picked by its position, so this depends on the order of items in the
          // base toolbar.
          PnlTrabalho.ToolStripBase.Items[5].Visible = false;
        }

        public long Codigo { get; set; }

        public ICnaeServico ItemSelecionado
        {
            get {
           
            return cadastroCnaeServico1.ItemSelecionado;
            }
        }

        public IList<ICnaeServico> Itens
        {
            get { return cadastroCnaeServico1.ListaCnaeServico; }
            set { cadastroCnaeServico1.ListaCnaeServico = value; }
        }

        /// <summary>
        /// Coloca a tela cadastro em modo de alteração
        /// </summary>
        public void AlterarInterfaceParaModoAlteracao()
        {
            PnlTrabalho.Editar();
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
        /// The toolbar ends at 402 + 55 = 457, the client height. The control is not docked, so it
        /// keeps a fixed 574 width and spans y 51 to 400.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TelaCadastroCnaeServico));
            this.cadastroCnaeServico1 = new CadastroCnaeServico();
            this.PnlTrabalho.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlTrabalho
            // 
            this.PnlTrabalho.Controls.Add(this.cadastroCnaeServico1);
            this.PnlTrabalho.Size = new Size(768, 457);
            // 
            // 
            // 
            this.PnlTrabalho.ToolStripBase.AutoSize = false;
            this.PnlTrabalho.ToolStripBase.DefaultDropDownDirection = ToolStripDropDownDirection.BelowRight;
            this.PnlTrabalho.ToolStripBase.Dock = DockStyle.Bottom;
            this.PnlTrabalho.ToolStripBase.Location = new Point(0, 402);
            this.PnlTrabalho.ToolStripBase.Name = "_toolStripBase";
            this.PnlTrabalho.ToolStripBase.Padding = new Padding(0);
            this.PnlTrabalho.ToolStripBase.Size = new Size(768, 55);
            this.PnlTrabalho.ToolStripBase.TabIndex = 0;
            this.PnlTrabalho.ToolStripBase.Text = "toolStrip1";
            this.PnlTrabalho.Workspace = this.cadastroCnaeServico1;
            // 
            // cadastroCnaeServico1
            // 
            this.cadastroCnaeServico1.Bloqueavel = false;
            this.cadastroCnaeServico1.Controlador = null;
            this.cadastroCnaeServico1.Habilitado = true;
            this.cadastroCnaeServico1.ListaCnaeServico = null;
            this.cadastroCnaeServico1.Location = new Point(0, 51);
            this.cadastroCnaeServico1.Name = "cadastroCnaeServico1";
            this.cadastroCnaeServico1.PainelBase = null;
            this.cadastroCnaeServico1.Size = new Size(574, 349);
            this.cadastroCnaeServico1.TabIndex = 2;
            // 
            // TelaCadastroCnaeServico
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(768, 457);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "TelaCadastroCnaeServico";
            this.Text = "Cadastro de classificação de atividade de serviço";
            this.PnlTrabalho.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
