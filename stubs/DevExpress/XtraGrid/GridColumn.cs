// Stand-in for DevExpress.XtraGrid.Columns.GridColumn and GridColumnCollection: a column of a
// GridView bound to one field of the rows; every change re-applies the view to its grid.
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool ReadOnly { get; set; }
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public DevExpress.Utils.DefaultBoolean AllowGroup { get; set; } = DevExpress.Utils.DefaultBoolean.Default;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public DevExpress.Utils.DefaultBoolean AllowSort { get; set; } = DevExpress.Utils.DefaultBoolean.Default;
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
    }

    public partial class GridColumn : Component
    {
        private string _caption, _fieldName;
        private bool _visible;
        private int _visibleIndex = -1;

        public GridView View { get; internal set; }
        public string Name { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public int Width { get; set; } = 75;
        /// <summary>The repository item that shows and edits this column's cells.</summary>
        public DevExpress.XtraEditors.Repository.RepositoryItem ColumnEdit { get; set; }
        public DevExpress.Utils.AppearanceObject AppearanceCell { get; } = new DevExpress.Utils.AppearanceObject();
        public DevExpress.Utils.AppearanceObject AppearanceHeader { get; } = new DevExpress.Utils.AppearanceObject();
        public DevExpress.Utils.FormatInfo DisplayFormat { get; } = new DevExpress.Utils.FormatInfo();

        public string Caption { get { return _caption; } set { _caption = value; Atualize(); } }
        public string FieldName { get { return _fieldName; } set { _fieldName = value; Atualize(); } }
        public bool Visible { get { return _visible; } set { _visible = value; Atualize(); } }
        public int VisibleIndex { get { return _visibleIndex; } set { _visibleIndex = value; Atualize(); } }

        public string GetCaption()
        {
            return string.IsNullOrEmpty(Caption) ? FieldName : Caption;
        }

        private void Atualize()
        {
            View?.AtualizeGrid();
        }
    }

    public partial class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView _view;

        internal GridColumnCollection(GridView view) { _view = view; }

        public void AddRange(GridColumn[] colunas)
        {
            foreach (var coluna in colunas) Add(coluna);
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = _view;
            base.InsertItem(index, item);
            _view.AtualizeGrid();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            _view.AtualizeGrid();
        }

        protected override void ClearItems()
        {
            foreach (var coluna in this) coluna.View = null;
            base.ClearItems();
            _view.AtualizeGrid();
        }
    }
}
