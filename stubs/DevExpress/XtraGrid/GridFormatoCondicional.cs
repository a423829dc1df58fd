// Stand-ins for DevExpress.XtraGrid.StyleFormatCondition (a row's cells painted with an
// appearance when a condition holds; an Expression condition is evaluated by System.Data's
// expression engine over the row's properties), DevExpress.Utils.DefaultBoolean, the add/delete
// row options and the selected-row calls of a GridView.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
}

namespace DevExpress.XtraGrid
{
    public enum FormatConditionEnum { None, Equal, NotEqual, Less, Greater, Expression }

    public class StyleFormatCondition
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public GridColumn Column { get; set; }
        public FormatConditionEnum Condition { get; set; }
        public string Expression { get; set; }
        public bool ApplyToRow { get; set; }

        /// <summary>True when the Expression holds for the row's item.</summary>
        internal bool Atende(object item)
        {
            if (Condition != FormatConditionEnum.Expression || item == null || string.IsNullOrEmpty(Expression)) return false;
            var tabela = new DataTable();
            var propriedades = TypeDescriptor.GetProperties(item).Cast<PropertyDescriptor>().ToList();
            foreach (var p in propriedades)
                tabela.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            tabela.Rows.Add(propriedades.Select(p => p.GetValue(item) ?? DBNull.Value).ToArray());
            // System.Data spells equality "=" and has no null length: ISNULL gives it "".
            string expressao = Expression.Replace("==", "=");
            foreach (var p in propriedades.Where(p => p.PropertyType == typeof(string)))
                expressao = expressao.Replace("Len([" + p.Name + "])", "Len(IsNull([" + p.Name + "], ''))");
            return tabela.Select(expressao).Length > 0;
        }
    }

    public class StyleFormatConditionCollection : Collection<StyleFormatCondition>
    {
        public void AddRange(StyleFormatCondition[] condicoes)
        {
            foreach (var c in condicoes) Add(c);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridOptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowDeleteRows { get; set; } = DefaultBoolean.Default;
    }

    public partial class GridView
    {
        private GridControl _gridFormatado;

        public StyleFormatConditionCollection FormatConditions { get; } = new StyleFormatConditionCollection();

        /// <summary>Indexes of the selected rows, in the order they were selected.</summary>
        public int[] GetSelectedRows()
        {
            if (GridControl == null) return new int[0];
            return GridControl.SelectedRows.Cast<DataGridViewRow>().Reverse().Select(r => r.Index).ToArray();
        }

        public object GetRow(int indice)
        {
            return GridControl != null && indice >= 0 && indice < GridControl.Rows.Count ? GridControl.Rows[indice].DataBoundItem : null;
        }

        /// <summary>Reads the rows again from the data source and repaints them.</summary>
        public void RefreshData()
        {
            if (GridControl == null) return;
            if (_gridFormatado != GridControl)
            {
                _gridFormatado = GridControl;
                GridControl.CellFormatting += FormateCelula;
            }
            (GridControl.DataSource as BindingSource)?.ResetBindings(false);
            GridControl.Invalidate();
        }

        private void FormateCelula(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0) return;
            var nome = GridControl.Columns[e.ColumnIndex].Name;
            foreach (var c in FormatConditions)
            {
                bool daColuna = c.ApplyToRow || c.Column == null || (c.Column.Name ?? c.Column.FieldName) == nome;
                if (daColuna && c.Appearance.Options.UseBackColor && c.Atende(GridControl.Rows[e.RowIndex].DataBoundItem))
                    e.CellStyle.BackColor = c.Appearance.BackColor;
            }
        }
    }
}
