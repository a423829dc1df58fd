// Stand-ins for the DevExpress.XtraGrid view events the order screens handle: the display text
// of a cell (CustomColumnDisplayText), a row filter (CustomRowFilter), a new row (InitNewRow) and
// the painting of a column header (CustomDrawColumnHeader), raised from the DataGridView's own
// formatting, row adding and header painting.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.Utils.Drawing
{
    public class ObjectInfoArgs
    {
        public Rectangle Bounds { get; set; }
        public GraphicsCache Cache { get; set; }
    }

    public class HeaderObjectInfoArgs : ObjectInfoArgs
    {
        public List<object> InnerElements { get; } = new List<object>();
    }

    /// <summary>Paints a header's background.</summary>
    public class ObjectPainter
    {
        public virtual void DrawObject(ObjectInfoArgs e)
        {
            // Draws only a standard Windows button frame, with no caption or sort glyph, unlike
            // the DevExpress header painter, which draws the whole skinned header.
            ControlPaint.DrawButton(e.Cache.Graphics, e.Bounds, ButtonState.Normal);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText, int listSourceRowIndex)
        {
            Column = column;
            Value = value;
            DisplayText = displayText;
            ListSourceRowIndex = listSourceRowIndex;
        }

        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class RowFilterEventArgs : EventArgs
    {
        public RowFilterEventArgs(int listSourceRow, bool visible)
        {
            ListSourceRow = listSourceRow;
            Visible = visible;
        }

        public int ListSourceRow { get; }
        public bool Visible { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void RowFilterEventHandler(object sender, RowFilterEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraGrid.Views.Base;

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }

        public int RowHandle { get; }
    }

    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public class ColumnHeaderCustomDrawEventArgs : EventArgs
    {
        public ColumnHeaderCustomDrawEventArgs(Graphics graphics, GridColumn column, Rectangle bounds)
        {
            Graphics = graphics;
            Column = column;
            Bounds = bounds;
            Info = new HeaderObjectInfoArgs { Bounds = bounds, Cache = new GraphicsCache(graphics) };
        }

        public Graphics Graphics { get; }
        public GridColumn Column { get; }
        public Rectangle Bounds { get; }
        public HeaderObjectInfoArgs Info { get; }
        public ObjectPainter Painter { get; } = new ObjectPainter();
        public bool Handled { get; set; }
    }

    public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);

    public partial class GridView
    {
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event RowFilterEventHandler CustomRowFilter;
        public event InitNewRowEventHandler InitNewRow;
        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;

        /// <summary>The rows in their data source's order; the stand-in's rows keep that order, so a
        /// list source index is the row's index.</summary>
        public GridView DataController { get { return this; } }
        public object GetListSourceRow(int linha) { return GetRow(linha); }
        public object GetListSourceRowCellValue(int linha, string fieldName) { return GetRowCellValue(linha, fieldName); }
        public int GetDataSourceRowIndex(int linha) { return linha; }

        internal GridColumn Coluna(int indice)
        {
            if (GridControl == null || indice < 0 || indice >= GridControl.Columns.Count) return null;
            string nome = GridControl.Columns[indice].Name;
            foreach (GridColumn coluna in Columns)
                if ((coluna.Name ?? coluna.FieldName) == nome) return coluna;
            return null;
        }

        internal void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            GridColumn coluna = Coluna(e.ColumnIndex);
            if (CustomColumnDisplayText == null || coluna == null || e.RowIndex < 0) return;
            // DisplayText starts as the raw value's string, not the text formatted by the column's
            // display format as in DevExpress. Once FormattingApplied is set below, the
            // DataGridView's own Format is skipped for these cells.
            var args = new CustomColumnDisplayTextEventArgs(coluna, e.Value, Convert.ToString(e.Value), e.RowIndex);
            CustomColumnDisplayText(this, args);
            e.Value = args.DisplayText;
            e.FormattingApplied = true;
        }

        /// <summary>Hides the rows the CustomRowFilter handlers refuse, each time the rows are bound.</summary>
        internal void FiltreLinhas()
        {
            if (GridControl == null || CustomRowFilter == null) return;
            GridControl.CurrentCell = null;
            foreach (DataGridViewRow linha in GridControl.Rows)
            {
                if (linha.IsNewRow) continue;
                var args = new RowFilterEventArgs(linha.Index, true);
                CustomRowFilter(this, args);
                // Visible is applied whether or not a handler sets Handled, unlike DevExpress,
                // which uses Visible only when Handled is true.
                linha.Visible = args.Visible;
            }
            GridControl.Invalidate();
        }

        internal void OnNewRow(int linha) { InitNewRow?.Invoke(this, new InitNewRowEventArgs(linha)); }

        internal bool OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            GridColumn coluna = Coluna(e.ColumnIndex);
            if (CustomDrawColumnHeader == null || coluna == null || e.RowIndex != -1) return false;
            var args = new ColumnHeaderCustomDrawEventArgs(e.Graphics, coluna, e.CellBounds);
            CustomDrawColumnHeader(this, args);
            return args.Handled;
        }
    }
}

namespace DevExpress.XtraGrid
{
    using DevExpress.XtraGrid.Views.Grid;

    public partial class GridControl
    {
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            (MainView as GridView)?.OnCellFormatting(e);
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            (MainView as GridView)?.FiltreLinhas();
        }

        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
            base.OnUserAddedRow(e);
            (MainView as GridView)?.OnNewRow(e.Row.Index);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if ((MainView as GridView)?.OnCellPainting(e) == true) e.Handled = true;
        }
    }
}
