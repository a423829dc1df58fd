// Stand-ins for DevExpress.XtraEditors editors, each on the matching Windows Forms control:
// TextEdit (TextBox), CheckEdit (CheckBox), CheckButton (toggle CheckBox), SimpleButton (Button),
// ListBoxControl (ListBox); Properties stands for the editor's repository item.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors
{
    using DevExpress.XtraEditors.Repository;

    public class TextEdit : BaseEdit
    {
        public new RepositoryItemTextEdit Properties { get; } = new RepositoryItemTextEdit();

        /// <summary>The edited value: set, it is shown through the mask or display format.</summary>
        public override object EditValue
        {
            get { return _valor ?? Text; }
            set { OldEditValue = EditValue; _valor = value; Text = Properties.Formate(value); }
        }

        private object _valor;

        protected override void OnTextChanged(System.EventArgs e)
        {
            if (_valor != null && Text != Properties.Formate(_valor)) _valor = null;
            base.OnTextChanged(e);
        }
    }

    public class CheckEdit : CheckBox
    {
        public RepositoryItem Properties { get; } = new RepositoryItem();
    }

    public class CheckButton : CheckBox
    {
        public CheckButton() { Appearance = Appearance.Button; }
    }

    public class SimpleButton : Button
    {
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
