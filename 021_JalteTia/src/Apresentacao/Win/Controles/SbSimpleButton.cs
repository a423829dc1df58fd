/*
 * A Button implementing ISBControle whose displayed text can be overridden through a
 * SabrePropriedades object. Text returns Sabre.Text whenever it is non-empty and otherwise the
 * base text. The constructor subscribes to that object's PropertyChanged, so every raised change
 * calls Refresh to repaint the button. The Marcado, ValorInteiro and ValorObjeto setters and
 * Limpar do nothing, and Habilitado gates Enabled by Habilitavel outside design mode.
 */
using System.ComponentModel;
using System.Windows.Forms;
using JalteTia.Apresentacao.Interfaces;

namespace JalteTia.Apresentacao.Win.Controles
{
    /// <summary>
    ///     Classe: Componente Winform para Controle de SimpleButton;
    ///     Menor unidade de Controle da Framework Sabre 
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(Button))]
    public class SbSimpleButton : Button, ISBControle
    {
        //===============================================
        //SIMULAÇÃO DE PROPRIEDADES
        //===============================================

        public override string Text
        {
            // When Sabre.Text is "Salvar", this returns "Salvar" whatever base.Text holds. A value
            // set through Text goes only to base.Text, so it reads back only while Sabre.Text is
            // empty.
            get { return string.IsNullOrEmpty(Sabre.Text) ? base.Text : Sabre.Text; }
            set { base.Text = value; }
        }


        private string _id;

        private IContainer components = null;

        #region SabrePropriedades

        /// <summary>
        /// Only this instance is subscribed in the constructor, so assigning Sabre does not attach
        /// Sabre_Change to the new object.
        /// </summary>
        private SabrePropriedades _sabre = new SabrePropriedades();

        /// <summary>
        /// Content serialization makes the designer write the nested object's properties rather
        /// than replacing the object.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SabrePropriedades Sabre
        {
            get { return _sabre; }
            set { _sabre = value; }
        }

        /// <summary>
        /// The changed property name is ignored, so any change triggers a full repaint.
        /// </summary>
        public void Sabre_Change(string nome)
        {
            Refresh();
        }

        public SbSimpleButton()
        {
            InitializeComponent();
            _sabre.PropertyChanged += Sabre_Change;
        }

        #endregion

        #region Marcado

        [Browsable(false)]
        public bool Marcado { get { return false; } set { } }

        #endregion

        #region Habilitado

        private bool _habilitavel = true;

        [Browsable(false)]
        [DefaultValue(true)]
        public bool Habilitado
        {
            get { return Enabled; }
            // At run time Enabled becomes value && Habilitavel, while design mode applies value
            // unchanged.
            set
            {
                //se está em design time, deixa habilitar/desabilitar os controles sem que haja algum impacto
                if (DesignMode)
                    Enabled = value;
                else
                    Enabled = (value && Habilitavel);
            }
        }

        #endregion

        #region Habilitavel

        [DefaultValue(true)]
        public bool Habilitavel
        {
            get { return _habilitavel; }
            set { _habilitavel = value; }
        }

        #endregion

        #region Limpavel

        /// <summary>
        /// Limpar ignores this flag, because it has no body.
        /// </summary>
        [DefaultValue(true)]
        public bool Limpavel { get; set; }

        #endregion

        #region Valor

        public string Valor
        {
            get { return Text; }
            set { Text = value; }
        }

        #endregion

        #region ValorInteiro

        public int ValorInteiro
        {
            get { return 0; }
            set { }
        }

        #endregion

        #region ValorObjeto

        [Browsable(false)]
        [Bindable(false)]
        [Category("Sabre")]
        [Localizable(true)]
        public object ValorObjeto
        {
            get { return Valor; }
            set { }
        }

        #endregion

        #region Nome

        public string Nome
        {
            get { return Name; }
            set { Name = value; }
        }

        #endregion

        #region void Limpar()

        public void Limpar()
        {
        }

        #endregion

        #region string ID

        /// <summary>
        /// Until an ID is assigned, the getter returns the hash code as a string, recomputed on
        /// each read.
        /// </summary>
        public string ID { get { return _id ?? GetHashCode().ToString(); } set { _id = value; } }

        #endregion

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
