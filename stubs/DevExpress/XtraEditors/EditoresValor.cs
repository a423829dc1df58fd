// Stand-ins for DevExpress.XtraEditors value editors on Windows Forms controls: CalcEdit (a
// NumericUpDown holding a decimal), DateEdit (a DateTimePicker whose empty value is
// the NullDate); EditValue is the value as an object, as the grid and bindings read it.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CalcEdit : NumericUpDown
    {
        public CalcEdit()
        {
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
            DecimalPlaces = 2;
        }

        public RepositoryItemCalcEdit Properties { get; } = new RepositoryItemCalcEdit();

        public object EditValue
        {
            get { return Value; }
            set { Value = value == null || value is DBNull ? 0m : Convert.ToDecimal(value); }
        }
    }

    public class DateEdit : DateTimePicker
    {
        public DateEdit() { Format = DateTimePickerFormat.Short; }

        public RepositoryItemDateEdit Properties { get; } = new RepositoryItemDateEdit();

        public DateTime DateTime
        {
            get { return Value; }
            set { Value = value < MinDate ? MinDate : value; }
        }

        public object EditValue
        {
            get { return Value; }
            set { DateTime = value == null || value is DBNull ? Properties.NullDate : Convert.ToDateTime(value); }
        }
    }
}
