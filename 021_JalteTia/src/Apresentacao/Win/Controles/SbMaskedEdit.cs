/*
 * Adapts a Windows Forms MaskedTextBox to the framework's control interface. The value is the
 * box's text, while ValorObjeto carries a separate object that neither the mask nor Limpar
 * touches.
 */
using System.ComponentModel;
using System.Windows.Forms;
using JalteTia.Apresentacao.Interfaces;

namespace JalteTia.Apresentacao.Win.Controles
{
    /// <summary>
    /// Caixa de texto com máscara da JalteTia: Valor é o texto mascarado.
    /// </summary>
    public class SbMaskedEdit : MaskedTextBox, ISBControle
    {
        /// <summary>
        /// Held only for callers through ValorObjeto; it is not tied to the text and survives
        /// Limpar.
        /// </summary>
        private object _conteudo;
        private bool _habilitavel = true;
        private bool _limpavel = true;

        [Browsable(false)]
        public bool Marcado { get { return false; } set { } }

        [DefaultValue(true)]
        public bool Habilitado
        {
            get { return Enabled; }
            // Outside the designer, Habilitavel false keeps the box disabled whatever Habilitado
            // is set to.
            set { Enabled = DesignMode ? value : value && Habilitavel; }
        }

        [DefaultValue(true)]
        public bool Habilitavel { get { return _habilitavel; } set { _habilitavel = value; } }

        [DefaultValue(true)]
        public bool Limpavel { get { return _limpavel; } set { _limpavel = value; } }

        public string Nome { get { return Name; } set { Name = value; } }

        /// <summary>
        /// Whether Text includes literals and prompt characters follows the box's TextMaskFormat
        /// setting.
        /// </summary>
        public string Valor { get { return Text; } set { Text = value; } }

        /// <summary>
        /// Always 0; writes are ignored.
        /// </summary>
        public int ValorInteiro { get { return 0; } set { } }

        [Browsable(false)]
        public object ValorObjeto { get { return _conteudo; } set { _conteudo = value; } }

        [Browsable(false)]
        public string ID { get; set; }

        public void Limpar()
        {
            // Clears only the text, and only when Limpavel is true.
            if (Limpavel)
                Text = string.Empty;
        }
    }
}
