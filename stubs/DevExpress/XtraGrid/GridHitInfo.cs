// Stand-in for DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo: what lies under a point of
// the grid, found by the DataGridView's own hit test.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public bool InRow { get { return RowHandle != GridControl.InvalidRowHandle; } }
        public bool InRowCell { get { return InRow && Column != null; } }
        public bool InColumn { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    public partial class GridView
    {
        public GridHitInfo CalcHitInfo(Point ponto)
        {
            var info = new GridHitInfo();
            if (GridControl == null) return info;
            DataGridView.HitTestInfo teste = GridControl.HitTest(ponto.X, ponto.Y);
            if (teste.RowIndex >= 0) info.RowHandle = teste.RowIndex;
            info.InColumn = teste.Type == DataGridViewHitTestType.ColumnHeader;
            if (teste.ColumnIndex >= 0)
                info.Column = Columns.FirstOrDefault(c => (c.Name ?? c.FieldName) == GridControl.Columns[teste.ColumnIndex].Name);
            return info;
        }
    }
}
