using System.ComponentModel;
using System.Drawing;
using DevExpress.LookAndFeel;
using JalteTia.Apresentacao.Interfaces;

namespace JalteTia.Apresentacao.Win.Controles
{

    ///<summary>
    /// Cria uma propriedade de estilo para o jeito que os componentes da
    /// JalteTia serão apresentados.
    ///</summary>
    public class SbLookAndFeel : DefaultLookAndFeel
    {
        private IContainer components = null;

        public SbLookAndFeel()
        {
            InitializeComponent();
        }

        ///<summary>
        /// Propriedade: Background dos componentes da Framework
        ///   quando possuem o foco;                        
        ///</summary>
        private Color _backColorFocused = Color.White;
        /// <summary>
        /// Both colours start as White and are only stored here; this class does not apply them to
        /// any control.
        /// </summary>
        public Color BackColorFocused
        {
            get { return _backColorFocused; }
            set {
                _backColorFocused = value; }
        }

        ///<summary>
        /// Propriedade: Background dos componentes da Framework  
        ///   quando estão no estado normal;                  
        ///</summary>
        private Color _backColor = Color.White;
        public Color BackColor {
            get { return _backColor; }
            set { _backColor = value; }
        }

        /// <summary>
        /// The container from InitializeComponent is disposed only when disposing is true, before
        /// the base class releases its own resources.
        /// </summary>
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
            components = new Container();
        }
    }
}
