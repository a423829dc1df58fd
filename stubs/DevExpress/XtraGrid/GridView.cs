// Stand-in for DevExpress.XtraGrid.Views.Base.BaseView and Views.Grid.GridView: the column
// layout of a GridControl, applied to its DataGridView columns; the layout is saved to and
// restored from XML (column visibility and order).
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl _gridControl;
        private bool _iniciando;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return _gridControl; }
            set { _gridControl = value; AtualizeGrid(); }
        }

        public void BeginInit() { _iniciando = true; }

        public void EndInit() { _iniciando = false; AtualizeGrid(); }

        internal void AtualizeGrid()
        {
            if (!_iniciando && _gridControl != null && _gridControl.MainView == this) Aplique(_gridControl);
        }

        protected abstract void Aplique(GridControl grid);
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }

    public partial class GridOptionsBehavior
    {
        private readonly GridView _view;
        private bool _editable = true;
        internal GridOptionsBehavior(GridView view) { _view = view; }

        public bool Editable
        {
            get { return _editable; }
            set { _editable = value; _view.AtualizeGrid(); }
        }
    }

    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    /// <summary>Display options; DataGridView has no group panel and always draws its lines.</summary>
    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
    }

    public partial class GridView : BaseView
    {
        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsBehavior = new GridOptionsBehavior(this);
        }

        public GridColumnCollection Columns { get; }
        public GridOptionsBehavior OptionsBehavior { get; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public string GroupPanelText { get; set; }
        public GroupFooterShowMode GroupFooterShowMode { get; set; }

        /// <summary>Index of the focused data row, or GridControl.InvalidRowHandle.</summary>
        public int FocusedRowHandle
        {
            get
            {
                var celula = GridControl?.CurrentCell;
                return celula != null ? celula.RowIndex : GridControl.InvalidRowHandle;
            }
            set
            {
                if (GridControl == null || value < 0 || value >= GridControl.Rows.Count) return;
                var coluna = GridControl.CurrentCell != null ? GridControl.CurrentCell.ColumnIndex : GridControl.Columns.GetFirstColumn(DataGridViewElementStates.Visible)?.Index;
                if (coluna != null) GridControl.CurrentCell = GridControl.Rows[value].Cells[coluna.Value];
            }
        }

        protected override void Aplique(GridControl grid)
        {
            grid.ReadOnly = !OptionsBehavior.Editable;
            grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            // MultiSelectMode is not applied here, so the DataGridView keeps its own
            // SelectionMode, unlike DevExpress, where CellSelect and CheckBoxRowSelect change how
            // rows are selected.
            grid.MultiSelect = OptionsSelection.MultiSelect;
            grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            grid.AutoGenerateColumns = Columns.Count == 0;
            if (grid.AutoGenerateColumns) return;
            grid.Columns.Clear();
            foreach (var coluna in Columns.OrderBy(c => c.VisibleIndex))
            {
                // Only a check edit gets its own cell type. Every other repository item is shown
                // and edited as plain text, unlike DevExpress, which uses the item's editor.
                DataGridViewColumn celulas = coluna.ColumnEdit is DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit
                    ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                var mascara = (coluna.ColumnEdit as DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)?.Mask;
                celulas.Name = coluna.Name ?? coluna.FieldName;
                celulas.DataPropertyName = coluna.FieldName;
                celulas.HeaderText = coluna.GetCaption();
                celulas.Visible = coluna.Visible;
                celulas.ReadOnly = coluna.OptionsColumn.ReadOnly || !coluna.OptionsColumn.AllowEdit;
                celulas.Width = coluna.Width;
                celulas.Frozen = coluna.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left;
                celulas.ToolTipText = coluna.ToolTip;
                celulas.DefaultCellStyle.Format = coluna.DisplayFormat.FormatString
                    ?? (mascara != null && mascara.MaskType == DevExpress.XtraEditors.Mask.MaskType.Numeric ? mascara.EditMask : "");
                grid.Columns.Add(celulas);
            }
        }

        public void SaveLayoutToStream(Stream stream) { Layout().Save(stream); }

        public void SaveLayoutToXml(string arquivo) { Layout().Save(arquivo); }

        public void RestoreLayoutFromStream(Stream stream) { Restaure(XDocument.Load(stream)); }

        public void RestoreLayoutFromXml(string arquivo) { Restaure(XDocument.Load(arquivo)); }

        /// <summary>
        /// Only each column's field name, visibility and visible index are saved, in this stub's
        /// own XML shape, unlike a DevExpress layout file.
        /// </summary>
        private XDocument Layout()
        {
            return new XDocument(new XElement("Layout", Columns.Select(c => new XElement("Column",
                new XAttribute("FieldName", c.FieldName ?? ""),
                new XAttribute("Visible", c.Visible),
                new XAttribute("VisibleIndex", c.VisibleIndex)))));
        }

        private void Restaure(XDocument layout)
        {
            foreach (var elemento in layout.Root.Elements("Column"))
            {
                var coluna = Columns.FirstOrDefault(c => (c.FieldName ?? "") == (string)elemento.Attribute("FieldName"));
                if (coluna == null) continue;
                coluna.Visible = (bool)elemento.Attribute("Visible");
                coluna.VisibleIndex = (int)elemento.Attribute("VisibleIndex");
            }
        }
    }
}
