/*
 * Adapts a Windows Forms ComboBox to the framework's control interface. Enabling is gated by
 * Habilitavel, clearing by Limpavel, and Marcado and ValorBooleano are unrelated to the list
 * contents.
 */
using System.ComponentModel;
using System.Windows.Forms;
using JalteTia.Apresentacao.Interfaces;

namespace JalteTia.Apresentacao.Win.Controles
{
    /// <summary>
    /// Lista de escolha da JalteTia: Valor é o texto, ValorInteiro o índice e ValorObjeto o item
    /// selecionado.
    /// </summary>
    public class SbComboBox : ComboBox, ISBControle
    {
        private bool _habilitavel = true;
        private bool _limpavel = true;

        /// <summary>
        /// Always false; writes are ignored, since a list has no checked state.
        /// </summary>
        [Browsable(false)]
        public bool Marcado { get { return false; } set { } }

        [DefaultValue(true)]
        public bool Habilitado
        {
            get { return Enabled; }
            // Outside the designer, a control with Habilitavel false stays disabled: setting
            // Habilitado to true then gives Enabled false.
            set { Enabled = DesignMode ? value : value && Habilitavel; }
        }

        [DefaultValue(true)]
        public bool Habilitavel { get { return _habilitavel; } set { _habilitavel = value; } }

        [DefaultValue(true)]
        public bool Limpavel { get { return _limpavel; } set { _limpavel = value; } }

        public string Nome { get { return Name; } set { Name = value; } }

        public string Valor { get { return Text; } set { Text = value; } }

        /// <summary>
        /// -1 means no item is selected; the ComboBox rejects any other index outside the list.
        /// </summary>
        public int ValorInteiro { get { return SelectedIndex; } set { SelectedIndex = value; } }

        public object ValorObjeto { get { return SelectedItem; } set { SelectedItem = value; } }

        /// <summary>
        /// A plain stored flag, not derived from the selection.
        /// </summary>
        public bool ValorBooleano { get; set; }

        [Browsable(false)]
        public string ID { get; set; }

        public void Limpar()
        {
            // Limpavel false keeps the current selection; otherwise -1 deselects the item.
            if (Limpavel)
                SelectedIndex = -1;
        }
    }
}
