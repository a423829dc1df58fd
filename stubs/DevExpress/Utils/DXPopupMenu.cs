// Stand-in for DevExpress.Utils.Menu.DXPopupMenu and DXMenuItem: a popup menu and its items.
using System.Collections.Generic;

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem(string caption) { Caption = caption; }

        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;

        public event System.EventHandler Click;

        public void OnClick() { Click?.Invoke(this, System.EventArgs.Empty); }
    }

    public class DXPopupMenu
    {
        /// <summary>
        /// A plain List in this stub, where DevExpress uses its own DXMenuItemCollection.
        /// </summary>
        public List<DXMenuItem> Items { get; } = new List<DXMenuItem>();
    }
}
