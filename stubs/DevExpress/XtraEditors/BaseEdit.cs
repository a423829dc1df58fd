// Stand-ins for DevExpress.XtraEditors.BaseEdit (the editor every XtraEditors editor derives
// from, on a TextBox), MemoExEdit, DropDownButton (a button with a drop-down menu) and
// GridLookUpEdit (a combo box over a list, choosing ValueMember and showing DisplayMember).
using System;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class BaseEdit : TextBox
    {
        public RepositoryItem Properties { get; } = new RepositoryItem();

        /// <summary>The edited value; OldEditValue is the one it had before the last change.</summary>
        public virtual object EditValue
        {
            get { return Text; }
            set { OldEditValue = Text; Text = Convert.ToString(value); }
        }

        public object OldEditValue { get; protected set; }
    }

    public class MemoExEdit : TextEdit
    {
        public MemoExEdit() { Multiline = true; }
    }

    /// <summary>Clicked, runs Click; its arrow opens DropDownControl's items as a menu.</summary>
    public class DropDownButton : Button
    {
        public DXPopupMenu DropDownControl { get; set; }
        public BorderStyles ButtonStyle { get; set; }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (DropDownControl != null && e.Button == MouseButtons.Left && e.X > Width - 16)
            {
                var menu = new ContextMenuStrip();
                foreach (DXMenuItem item in DropDownControl.Items)
                {
                    if (!item.Visible) continue;
                    DXMenuItem escolhido = item;
                    menu.Items.Add(item.Caption, null, (s, a) => escolhido.OnClick()).Enabled = item.Enabled;
                }
                menu.Show(this, 0, Height);
                return;
            }
            base.OnMouseUp(e);
        }
    }

    /// <summary>The chosen value of a lookup (its ValueMember).</summary>
    public class GridLookUpEdit : ComboBox
    {
        public RepositoryItemGridLookUpEdit Properties { get; } = new RepositoryItemGridLookUpEdit();

        public object EditValue { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class ProcessNewValueEventArgs : EventArgs
    {
        public ProcessNewValueEventArgs(object displayValue) { DisplayValue = displayValue; }

        public object DisplayValue { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void ProcessNewValueEventHandler(object sender, ProcessNewValueEventArgs e);

    /// <summary>How a lookup's popup was closed; this stand-in's lookup has no popup of its own.</summary>
    public class ClosedEventArgs : EventArgs
    {
    }

    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMemoExEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemButtonEdit
    {
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public DevExpress.XtraGrid.Views.Grid.GridView View { get; } = new DevExpress.XtraGrid.Views.Grid.GridView();
        public int PopupFormWidth { get; set; }
        public string NullText { get; set; }
        public bool HideSelection { get; set; } = true;
        public bool AutoComplete { get; set; } = true;

        public event ProcessNewValueEventHandler ProcessNewValue;
        public event ClosedEventHandler Closed;

        internal void OnProcessNewValue(ProcessNewValueEventArgs e) { ProcessNewValue?.Invoke(this, e); }
    }

    public enum ExportMode { Default, Value, DisplayText }

    public partial class RepositoryItem
    {
        public System.Windows.Forms.AccessibleRole AccessibleRole { get; set; }
        public ExportMode ExportMode { get; set; }

        /// <summary>Raised when a grid cell edited with this item takes a new value.</summary>
        public event EventHandler EditValueChanged;

        internal void OnEditValueChanged(object editor) { EditValueChanged?.Invoke(editor, EventArgs.Empty); }
    }
}
