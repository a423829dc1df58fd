// Stand-in for DevExpress.XtraGrid.GridControl: a Windows Forms DataGridView that shows the rows
// of its DataSource through the columns of its MainView.
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public partial class GridControl : DataGridView
    {
        public const int InvalidRowHandle = int.MinValue;
        private BaseView _mainView;

        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public ViewCollection ViewCollection { get; } = new ViewCollection();

        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();

        public BaseView MainView
        {
            get { return _mainView; }
            set
            {
                _mainView = value;
                if (value != null) value.GridControl = this;
            }
        }
    }

    public class ViewCollection : System.Collections.ObjectModel.Collection<BaseView>
    {
        public void AddRange(BaseView[] views)
        {
            foreach (var view in views) Add(view);
        }
    }
}
