using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Drawing.Configuration;
using JalteTia.Apresentacao.Interfaces;

namespace JalteTia.Apresentacao.Win.Controles
{
    [ToolboxBitmap(typeof(SbTextEdit), "text-box.ico")]
    public class SbTextEdit : TextBox, ISBControle
    {
        private object _conteudo;
        private SbLookAndFeel _lookAndFeel;
        private bool _habilitavel = true;
        private bool _limpavel = true;
        private IContainer components = null;

        public SbTextEdit()
            : base()
        {
            InitializeComponent();
        }

        #region ISBControle Membros

        [Browsable(false)]
        public bool Marcado
        {
            get
            {
                return false;
            }

            set
            {
            }
        }

        [Browsable(false)]
        [DefaultValue(true)]
        public bool Habilitado
        {
            get
            {
                return Enabled;
            }
            set
            {
                if (this.DesignMode)
                    Enabled = value;
                else
                    Enabled = value && Habilitavel; 
            }
        }

        [DefaultValue(true)]
        public bool Habilitavel
        {
            get
            {
                return _habilitavel;
            }

            set
            {
                _habilitavel = value;
            }
        }


        [DefaultValue(true)]
        public bool Limpavel
        {
            get
            {
                return _limpavel;
            }

            set
            {
                _limpavel = value;
            }
        }

        public string Valor
        {
            get
            {
                return Text;
            }

            set
            {
                Text = value;
            }
        }

        public int ValorInteiro
        {
            get
            {
                return 0;
            }

            set
            {
            }
        }

        [Browsable(false)]
        [Bindable(false)]
        [Category("Sabre")]
        [Localizable(true)]
        public object ValorObjeto
        {
            get
            {
                return _conteudo;
            }
            set
            {
                _conteudo = value;
            }
        }

        public string Nome
        {
            get
            {
                return Name;
            }
            set
            {
                Name = value;
            }
        }

        public void Limpar()
        {
            if (Limpavel)
                Text = string.Empty;
        }

        [Browsable(false)]
        public string ID { get; set; }

        #endregion

        [Browsable(false)]
        public object Conteudo
        {
            get
            {
                return _conteudo;
            }
            set
            {
                if (value != null)
                    this.Text = value.ToString();
                _conteudo = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
