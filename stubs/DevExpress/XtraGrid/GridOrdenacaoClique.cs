// Stand-in for DevExpress grid sorting and row clicks (DevExpress.Data.ColumnSortOrder,
// XtraGrid.ColumnSortMode, Columns.GridColumnSortInfo, GridView.SortInfo and RowClick,
// GridControl.RefreshDataSource): the bound rows are put in the order of the main view's sort
// columns when the data source is refreshed, and a click on a row raises RowClick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    public partial class GridControl
    {
        /// <summary>
        /// Orders the bound list by the main view's sort columns, then redraws the rows.
        /// </summary>
        public void RefreshDataSource()
        {
            BindingSource fonte = DataSource as BindingSource;
            IList lista = fonte != null ? fonte.List : DataSource as IList;
            GridView view = MainView as GridView;
            // Sorting happens only here, and it rewrites the bound list itself in sorted order.
            // DevExpress instead sorts inside the view and leaves the source list untouched.
            // Read-only or fixed-size lists are left unsorted.
            if (lista != null && !lista.IsReadOnly && !lista.IsFixedSize && view != null && view.SortInfo.Count > 0)
            {
                List<object> itens = lista.Cast<object>().ToList();
                IOrderedEnumerable<object> ordenados = null;
                foreach (GridColumnSortInfo ordem in view.SortInfo)
                {
                    Func<object, object> chave = item => item == null ? null : item.GetType().GetProperty(ordem.Column.FieldName)?.GetValue(item, null);
                    bool desc = ordem.SortOrder == ColumnSortOrder.Descending;
                    ordenados = ordenados == null
                        ? (desc ? itens.OrderByDescending(chave, Comparer<object>.Default) : itens.OrderBy(chave, Comparer<object>.Default))
                        : (desc ? ordenados.ThenByDescending(chave, Comparer<object>.Default) : ordenados.ThenBy(chave, Comparer<object>.Default));
                }
                itens = ordenados.ToList();
                lista.Clear();
                foreach (object item in itens) lista.Add(item);
                if (fonte != null) fonte.ResetBindings(false);
            }
            Refresh();
        }

        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            if (e.RowIndex >= 0)
                (MainView as GridView)?.OnRowClick(new RowClickEventArgs(e, e.RowIndex));
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        public void AddRange(GridColumnSortInfo[] ordens)
        {
            foreach (GridColumnSortInfo ordem in ordens) Add(ordem);
        }
    }

    public partial class GridColumn
    {
        /// <summary>
        /// RefreshDataSource always compares the property values, whatever this is set to, unlike
        /// DevExpress, where DisplayText and Custom change the comparison.
        /// </summary>
        public ColumnSortMode SortMode { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs mouse, int rowHandle)
            : base(mouse.Button, mouse.Clicks, mouse.X, mouse.Y, mouse.Delta)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }
    }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public partial class GridView
    {
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();

        public event RowClickEventHandler RowClick;

        internal void OnRowClick(RowClickEventArgs e)
        {
            RowClick?.Invoke(this, e);
        }
    }
}
