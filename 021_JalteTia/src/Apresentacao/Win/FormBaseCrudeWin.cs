/*
 * Form built on FormBaseWin that hosts a single SbPainelDeTrabalho and exposes that panel's tool
 * strip. InitializeComponent creates the panel, takes its layout values from the form's resources
 * and routes keyboard input to it. The form's KeyDown and KeyPress go to the panel's
 * SbPainelDeTrabalho_KeyDown and KeyPress_Event, and the panel's own KeyPress goes to
 * KeyPress_Event as well. FormBaseWin turns on KeyPreview, so the form-level handlers see keys
 * before the focused child does. Its Enter-to-Tab handlers were subscribed first, in the base
 * constructor, so they run ahead of the handlers added here.
 */
namespace JalteTia.Apresentacao.Win 
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
    using System.ComponentModel;
    using System.ComponentModel.Design.Serialization;
    using JalteTia.Apresentacao.Win.Controles.Agrupadores;
	
    /// <summary>
    /// Design-time metadata for the form designer and serializer; ComVisible and ClassInterface
    /// also expose the class to COM with an AutoDispatch interface.
    /// </summary>
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    [DesignerSerializer("System.Windows.Forms.Design.ToolStripCodeDomSerializer, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.ComponentModel.Design.Serialization.CodeDomSerializer, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [DefaultProperty("Items")]
    [DefaultEvent("ItemClicked")]
    [DesignerAttribute("System.Windows.Forms.Design.ToolStripDesigner, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    [Description("FormCrud")]
    public class FormBaseCrudeWin : FormBaseWin
    {
        /// <summary>
        /// Created in InitializeComponent; ToolBarBase and every key handler below dereference it,
        /// so it must not be null once the form is built.
        /// </summary>
        public SbPainelDeTrabalho PnlTrabalho;
        /// <summary>
        /// Nothing here assigns a container, so this stays null unless set elsewhere, and Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Propriedades
        public System.Windows.Forms.ToolStrip ToolBarBase
        {
            get { return this.PnlTrabalho.ToolStripBase; }
        }

        /// <summary>
        /// Assigning only swaps the field: the new panel is not added to Controls and gets no
        /// KeyPress handler, while the old one stays on the form and stays wired.
        /// </summary>
        [Browsable(true)]
        [MergableProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SbPainelDeTrabalho PainelTrabalho
        {
            get { return this.PnlTrabalho; }
            set { this.PnlTrabalho = value; }
        }
        #endregion

        #region Construtor

        /// <summary>
        /// The FormBaseWin constructor has already run its own private InitializeComponent, so the
        /// base Enter handling is attached before these handlers.
        /// </summary>
        public FormBaseCrudeWin()
		{
			InitializeComponent();
		}
		#endregion
	
		#region Eventos

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the container only when one exists; base.Dispose still runs in every case
			// and releases the child controls.
			if( disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		protected void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBaseCrudeWin));
            this.PnlTrabalho = new SbPainelDeTrabalho();
            this.SuspendLayout();
            // 
            // PnlTrabalho
            // 
            resources.ApplyResources(this.PnlTrabalho, "PnlTrabalho");
            this.PnlTrabalho.BackColor = System.Drawing.Color.White;
            this.PnlTrabalho.Bloqueavel = true;
            this.PnlTrabalho.ID = "4248376";
            this.PnlTrabalho.Limpavel = false;
            this.PnlTrabalho.Marcado = false;
            this.PnlTrabalho.Name = "PnlTrabalho";
            this.PnlTrabalho.Nome = "PnlTrabalho";
            this.PnlTrabalho.ToolStripBase.DefaultDropDownDirection = System.Windows.Forms.ToolStripDropDownDirection.BelowRight;
            this.PnlTrabalho.ToolStripBase.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PnlTrabalho.ToolStripBase.Dock")));
            this.PnlTrabalho.ToolStripBase.Location = ((System.Drawing.Point)(resources.GetObject("PnlTrabalho.ToolStripBase.Location")));
            this.PnlTrabalho.ToolStripBase.Name = "_toolStripBase";
            this.PnlTrabalho.ToolStripBase.Size = ((System.Drawing.Size)(resources.GetObject("PnlTrabalho.ToolStripBase.Size")));
            this.PnlTrabalho.ToolStripBase.TabIndex = ((int)(resources.GetObject("PnlTrabalho.ToolStripBase.TabIndex")));
            this.PnlTrabalho.ToolStripBase.Text = resources.GetString("PnlTrabalho.ToolStripBase.Text");
            this.PnlTrabalho.Valor = "";
            this.PnlTrabalho.ValorInteiro = 0;
            this.PnlTrabalho.Workspace = null;
            this.PnlTrabalho.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PnlTrabalho_KeyPress);
            // 
            // FormBaseCrudeWin
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PnlTrabalho);
            this.Name = "FormBaseCrudeWin";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormBaseCrudeWin_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormBaseCrudeWin_KeyPress);
            this.ResumeLayout(false);

		}

        #region Public events

        /// <summary>
        /// Raised by the panel itself and forwarded to the panel's own handling logic.
        /// </summary>
        protected void PnlTrabalho_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            this.PainelTrabalho.KeyPress_Event(sender, e);
        }

        /// <summary>
        /// With KeyPreview on, this sees keys meant for any child and passes them to the panel,
        /// after FormBaseWin's focus-map dispatch.
        /// </summary>
        protected void FormBaseCrudeWin_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            this.PainelTrabalho.SbPainelDeTrabalho_KeyDown(sender, e);
        }

        /// <summary>
        /// Sends form-level key presses, which include those for focused children, to the same
        /// panel routine as PnlTrabalho_KeyPress.
        /// </summary>
        protected void FormBaseCrudeWin_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            this.PainelTrabalho.KeyPress_Event(sender, e);
        }

        #endregion
        #endregion
        #endregion
    }
}
