// Stand-in for LiveCharts.Wpf's series (Series, PieSeries): a title, its values and how a point's
// label is written; no WPF.
using System;
using System.Collections;
using System.Linq;

namespace LiveCharts.Wpf
{
    public abstract class Series
    {
        public string Title { get; set; }
        public IEnumerable Values { get; set; }
        public bool DataLabels { get; set; }
        public Func<ChartPoint, string> LabelPoint { get; set; }

        internal double Soma => Values == null ? 0 : Values.Cast<object>().Sum(v => System.Convert.ToDouble(v));
    }

    public class PieSeries : Series
    {
    }
}
