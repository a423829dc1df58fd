// Stand-in for LiveCharts.WinForms.PieChart (a Windows Forms host of the WPF pie chart): a plain
// control that draws each series' total as a slice, labelled through the series' LabelPoint
// when DataLabels is on, with its title in the legend unless LegendLocation is None.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LiveCharts.WinForms
{
    public class PieChart : Control
    {
        private SeriesCollection _series = new SeriesCollection();
        private LegendLocation _legendLocation;

        public PieChart()
        {
            DoubleBuffered = true;
        }

        public SeriesCollection Series
        {
            get => _series;
            set { _series = value ?? new SeriesCollection(); Invalidate(); }
        }

        public LegendLocation LegendLocation
        {
            get => _legendLocation;
            set { _legendLocation = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            double total = _series.Sum(s => s.Soma);
            if (total <= 0) return;
            var area = new Rectangle(10, 10, System.Math.Min(Width, Height) - 20, System.Math.Min(Width, Height) - 20);
            float inicio = 0;
            int i = 0;
            foreach (var serie in _series)
            {
                float angulo = (float)(serie.Soma / total * 360);
                using (var pincel = new SolidBrush(Color.FromKnownColor((KnownColor)(28 + i * 7 % 140))))
                    e.Graphics.FillPie(pincel, area, inicio, angulo);
                var ponto = new ChartPoint { Y = serie.Soma, Participation = serie.Soma / total };
                string texto = serie.DataLabels && serie.LabelPoint != null ? serie.LabelPoint(ponto) : null;
                if (_legendLocation != LegendLocation.None) texto = serie.Title + (texto == null ? "" : ": " + texto);
                if (texto != null)
                    e.Graphics.DrawString(texto, Font, Brushes.Black, 10, area.Bottom + 2 + 14 * i);
                inicio += angulo;
                i++;
            }
        }
    }
}
