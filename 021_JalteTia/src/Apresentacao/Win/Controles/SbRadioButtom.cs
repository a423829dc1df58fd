/*
 * Adapts a Windows Forms RadioButton to the framework's control and globalization interfaces. The
 * caption comes from the attached SabrePropriedades whenever it has text, and any change there
 * repaints the button. The value is the checked state written as text, and Limpar unchecks the
 * button when it is clearable. Indice passes the globalization index through to the same
 * SabrePropriedades object.
 */
using System.ComponentModel;
using System.Windows.Forms;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Globalizacao.Interfaces;

namespace JalteTia.Apresentacao.Win.Controles
{
    /// <summary>
    /// The framework's radio button (missing from the given code; the screens of 010, 022 and 033
    /// place it): a Windows Forms RadioButton whose value is its checked state, as SbCheckBox's.
    /// </summary>
    public class SbRadioButtom : RadioButton, ISBControle, IComponenteGlobalizado
    {
        /// <summary>
        /// Created up front so that Text and Indice have an object to read as soon as the control
        /// exists.
        /// </summary>
        private SabrePropriedades _sabre = new SabrePropriedades();
        private bool _habilitavel = true;
        private bool _limpavel = true;

        public SbRadioButtom()
        {
            // Any property change on the attached properties object repaints the button, so the
            // overridden Text is shown again.
            _sabre.PropertyChanged += new PropertyChangedEventHandler(nome => Refresh());
        }

        public override string Text
        {
            // A non-empty Sabre.Text wins. For example, with Sabre.Text "Ativo" and base text
            // "radio1", the button shows "Ativo". The setter writes only the base text, which
            // shows only while Sabre.Text is empty.
            get { return string.IsNullOrEmpty(Sabre.Text) ? base.Text : Sabre.Text; }
            set { base.Text = value; }
        }

        /// <summary>
        /// Content serialization makes the designer write the properties inside Sabre into the
        /// form's code rather than a reference.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SabrePropriedades Sabre
        {
            get { return _sabre; }
            set { _sabre = value; }
        }

        [Browsable(false)]
        public bool Marcado
        {
            get { return Checked; }
            set { Checked = value; }
        }

        [Browsable(false)]
        [DefaultValue(true)]
        public bool Habilitado
        {
            get { return Enabled; }
            // Outside the designer, Habilitavel false keeps the button disabled whatever
            // Habilitado is set to.
            set { Enabled = DesignMode ? value : value && Habilitavel; }
        }

        [DefaultValue(true)]
        public bool Habilitavel
        {
            get { return _habilitavel; }
            set { _habilitavel = value; }
        }

        [DefaultValue(true)]
        public bool Limpavel
        {
            get { return _limpavel; }
            set { _limpavel = value; }
        }

        public string Nome
        {
            get { return Name; }
            set { Name = value; }
        }

        public string Valor
        {
            // The invariant culture gives "True" or "False".
            get { return Checked.ToString(System.Globalization.CultureInfo.InvariantCulture); }
            // bool.Parse accepts "true" or "false" in any case, with surrounding spaces; any other
            // text throws FormatException and null throws ArgumentNullException.
            set { Checked = bool.Parse(value); }
        }

        public int ValorInteiro
        {
            get { return 0; }
            set { }
        }

        [Browsable(false)]
        public object ValorObjeto
        {
            // Returns the string form from Valor, not a bool; writes are ignored.
            get { return Valor; }
            set { }
        }

        public void Limpar()
        {
            // Unchecking one radio button does not check another in its group.
            if (Limpavel)
                Marcado = false;
        }

        [Browsable(false)]
        public string ID { get; set; }

        /// <summary>
        /// Stored on Sabre, so the globalization index travels with the designer-serialized
        /// properties.
        /// </summary>
        public string Indice
        {
            get { return _sabre.IndiceGlobalizacao; }
            set { _sabre.IndiceGlobalizacao = value; }
        }
    }
}
