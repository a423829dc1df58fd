// Stand-in for the DevExpress.XtraGrid view's mouse and keyboard events (MouseDown, KeyDown,
// DoubleClick, the column menu ShowGridMenu), passed on from its GridControl with the view as
// sender, and GridColumnCollection.ColumnByName.
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;

namespace DevExpress.XtraGrid.Columns
{
    public partial class GridColumnCollection
    {
        public GridColumn ColumnByName(string nome)
        {
            return this.FirstOrDefault(c => c.Name == nome);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void GridMenuEventHandler(object sender, GridMenuEventArgs e);

    public partial class GridView
    {
        public event MouseEventHandler MouseDown;
        public event KeyEventHandler KeyDown;
        public event EventHandler DoubleClick;
        /// <summary>Raised before the column header menu opens; handlers may hide its items.</summary>
        public event GridMenuEventHandler ShowGridMenu;

        internal void OnMouseDown(MouseEventArgs e)
        {
            MouseDown?.Invoke(this, e);
            if (e.Button != MouseButtons.Right || GridControl == null || !CalcHitInfo(e.Location).InColumn) return;
            var menu = new DXPopupMenu();
            // The column menu holds only this item, and choosing it runs only the item's own click
            // handler, unlike DevExpress, whose column menu has sorting, grouping and column items
            // that act on the view.
            menu.Items.Add(new DXMenuItem(GridLocalizer.Active.GetLocalizedString(GridStringId.MenuColumnGroupBox)));
            ShowGridMenu?.Invoke(this, new GridMenuEventArgs(GridMenuType.Column, menu));
            var contexto = new ContextMenuStrip();
            foreach (DXMenuItem item in menu.Items.Where(i => i.Visible))
            {
                DXMenuItem escolhido = item;
                contexto.Items.Add(item.Caption, null, (s, a) => escolhido.OnClick()).Enabled = item.Enabled;
            }
            if (contexto.Items.Count > 0) contexto.Show(GridControl, e.Location);
        }

        internal void OnKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }

        internal void OnDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }
    }
}

namespace DevExpress.XtraGrid
{
    using DevExpress.XtraGrid.Views.Grid;

    public partial class GridControl
    {
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            (MainView as GridView)?.OnMouseDown(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            (MainView as GridView)?.OnKeyDown(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            (MainView as GridView)?.OnDoubleClick(e);
        }
    }
}
