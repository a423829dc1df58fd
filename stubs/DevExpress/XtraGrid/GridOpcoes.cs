// Stand-ins for more DevExpress.XtraGrid options: customization, filter, detail and navigation
// options of a view, a column's fixed side and tooltip (its DataGridView column frozen at the
// left, its header tooltip), and the level tree naming the detail view of a relation (a
// DataGridView shows no nested details; the tree is kept for the code that reads it).
using System.Collections.ObjectModel;

namespace DevExpress.XtraGrid
{
    using DevExpress.XtraGrid.Views.Base;

    public class GridLevelNode
    {
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; }
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    public class GridLevelNodeCollection : Collection<GridLevelNode>
    {
        public void AddRange(GridLevelNode[] nos)
        {
            foreach (var no in nos) Add(no);
        }
    }

    public partial class GridControl
    {
        public GridLevelNode LevelTree { get; } = new GridLevelNode();
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }

    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public DevExpress.XtraGrid.Columns.FilterPopupMode FilterPopupMode { get; set; }
    }

    public enum FilterPopupMode { Default, List, CheckedList, Date, DateSmart }

    public partial class GridColumn
    {
        public FixedStyle Fixed { get; set; }
        public string ToolTip { get; set; }
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
    }

    public class GridOptionsDetail
    {
        public bool ShowDetailTabs { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public bool AllowFilter { get; set; } = true;
    }

    public class GridOptionsNavigation
    {
        public bool AutoFocusNewRow { get; set; }
    }

    public partial class GridView
    {
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public bool ActiveFilterEnabled { get; set; } = true;
    }
}
