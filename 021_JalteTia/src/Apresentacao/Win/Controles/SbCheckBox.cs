using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Drawing.Configuration;
using JalteTia.Globalizacao.Interfaces;
using JalteTia.Apresentacao.Interfaces;
using System.Drawing.Design;

namespace JalteTia.Apresentacao.Win.Controles
{
    public class SbCheckBox : CheckBox, ISBControle, IComponenteGlobalizado
    {
        private SabrePropriedades _sabre = new SabrePropriedades();
        private bool _habilitavel = true;
        private bool _limpavel = true;
        private IContainer components = null;

        public SbCheckBox()
            : base()
        {
            InitializeComponent();
            _sabre.PropertyChanged += new PropertyChangedEventHandler(SabreChange);
        }

        public override string Text
        {
            get
            {
                return string.IsNullOrEmpty(Sabre.Text) ? base.Text : Sabre.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SabrePropriedades Sabre
        {
            get
            {
                return _sabre;
            }
            set
            {
                _sabre = value;
            }
        }

        #region SabreChange
        public void SabreChange(string nome)
        {
            this.Refresh();
        }
        #endregion

        #region ISBControle Members

        [Browsable(false)]
        public bool Marcado
        {
            get
            {
                return Checked;
            }

            set
            {
                Checked = value;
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

        /// <summary>
        /// Indica o estado do controle. Indica se o controle está habilitado
        /// para ser usado, independente de ter sido habilitado pelo UC.
        /// </summary>
        [Browsable(true)]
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

        /// <summary>
        /// Indica se o controle pode ser resetado pelo framework.
        /// </summary>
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

        string ISBControle.Nome { get { return Nome; } set { Nome = value; } }

        public string Valor
        {
            get
            {
                return Checked.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            set
            {
                Checked = bool.Parse(value);
                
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
                return Valor;
            }
            set
            {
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
                Marcado = false;
        }

        [Browsable(false)]
        public string ID { get; set; }

        public string Indice
        {
            get
            {
                return _sabre.IndiceGlobalizacao;
            }
            set
            {
                _sabre.IndiceGlobalizacao = value;
            }
        }

        #endregion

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
