// Stand-in for LiveCharts' core types: the series collection, chart values, a chart point (its
// value and its share of the whole) and the legend position.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace LiveCharts
{
    public enum LegendLocation { None, Top, Bottom, Left, Right }

    public class ChartValues<T> : List<T>
    {
    }

    public class ChartPoint
    {
        public double Y { get; set; }
        public double Participation { get; set; }
    }

    public class SeriesCollection : Collection<LiveCharts.Wpf.Series>
    {
    }
}
