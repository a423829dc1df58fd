// Stand-ins for DevExpress.XtraEditors editors, each on the matching Windows Forms control:
// TextEdit (TextBox), CheckEdit (CheckBox), CheckButton (toggle CheckBox), SimpleButton (Button),
// ListBoxControl (ListBox); Properties stands for the editor's repository item.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors
{
    using DevExpress.XtraEditors.Repository;

    public class TextEdit : TextBox
    {
        public RepositoryItem Properties { get; } = new RepositoryItem();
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
