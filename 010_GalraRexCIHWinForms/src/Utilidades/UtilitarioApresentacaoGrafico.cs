/*
 * Turns chart descriptions into series on a Windows Forms Chart. PrepareChart converts a
 * dtoDadosGraficos into a DefinicaoSerie held in the ModeloDadosChart, replacing any series of the
 * same name. PopularDadosChart then clears the chart's series and rebuilds them all from that
 * model. Callers prepare every series first and populate afterwards, since only PopularDadosChart
 * touches the chart.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO;
using System.Drawing;

namespace GalraRex.CIH_WinForms.Utilidades
{
    public class UtilitarioApresentacaoGrafico
    {
        private Chart _chart;

         private ModeloDadosChart _modeloDadosChart = new ModeloDadosChart();

        public UtilitarioApresentacaoGrafico(Chart chart)
        {
            _chart = chart;
        }

        public ModeloDadosChart DadosChart { get { return _modeloDadosChart; } }

        public void PopularDadosChart()
        {
            _chart.Series.Clear();

            foreach (DefinicaoSerie serie in _modeloDadosChart.Series) 
            {
                // Every series is drawn in the first chart area, whose X-axis label settings and
                // 3D style are reapplied on each pass.
                var chartArea = _chart.ChartAreas[0];

                chartArea.AxisX.IsLabelAutoFit = false;
                chartArea.AxisX.LabelStyle.Angle = 45;
                chartArea.AxisX.LabelStyle.Font = new Font("Microsoft Sans Serif", 6);
                chartArea.AxisX.LabelStyle.Interval = 0;
                chartArea.Area3DStyle.Enable3D = true;

                //Adicionar serie
                _chart.Series.Add(serie.Nome);
                _chart.Series[serie.Nome].ChartType = serie.TipoGrafico;
                _chart.Series[serie.Nome].XValueMember = serie.NomeMembroX;
                _chart.Series[serie.Nome].XValueType = serie.TipoX;
                _chart.Series[serie.Nome].YValueMembers = serie.NomeMembroY;
                _chart.Series[serie.Nome].YValueType = serie.TipoY;

                // A non-pie series removes all legends, so only charts whose series are all pies
                // keep theirs.
                if (!serie.TipoGrafico.Equals(SeriesChartType.Pie))
                    _chart.Legends.Clear();
                    
                int cont = 0;
                // Dados stays null when PrepareChart got no Valores, and then no points are added.
                foreach (var dados in serie.Dados ?? new List<DadosSerie>())
                {
                    var customLabel = new CustomLabel();

                    customLabel.Text = dados.Legenda;
                    // Custom labels end at 2, 4, 6 for points 0, 1, 2, placing each point's
                    // Legenda on the axis.
                    customLabel.ToPosition = (cont + 1) * 2;
                    chartArea.AxisX.CustomLabels.Add(customLabel);

                    // The series was just added empty, so cont is also the index of the point this
                    // value creates.
                    _chart.Series[serie.Nome].Points.Add(dados.Valor);
                    _chart.Series[serie.Nome].Points[cont].LegendText = dados.Legenda;
                    _chart.Series[serie.Nome].Points[cont].Label = dados.Label;
                    _chart.Series[serie.Nome].Points[cont++].Color = dados.Cor;
                }
            }
        }

        /// <summary>
        /// Each call appends a new series, or replaces in place the one of the same name; the
        /// others stay in the model.
        /// </summary>
        public void PrepareChart(dtoDadosGraficos dadosGrafico)
        {
            DefinicaoSerie serie = new DefinicaoSerie();
            // IList has no FindIndex, so a copy is searched; a series named like an earlier one
            // takes its slot and keeps the order, e.g. updating B in A, B, C leaves A, new B, C.
            int anterior = new List<DefinicaoSerie>(_modeloDadosChart.Series).FindIndex(s => s.Nome == dadosGrafico.Nome);
            if (anterior >= 0)
                _modeloDadosChart.Series[anterior] = serie;
            else
                _modeloDadosChart.Series.Add(serie);

            serie.Nome = dadosGrafico.Nome;

            // Tipo codes map to chart types; any other value, null included, gives a column chart.
            switch (dadosGrafico.Tipo)
            {
                case "PIE":
                    serie.TipoGrafico = SeriesChartType.Pie;
                    break;
                case "LINE":
                    serie.TipoGrafico = SeriesChartType.Line;
                    break;
                case "BAR":
                    serie.TipoGrafico = SeriesChartType.Bar;
                    break;
                case "AREA":
                    serie.TipoGrafico = SeriesChartType.Area;
                    break;
                case "COL":
                    serie.TipoGrafico = SeriesChartType.Column;
                    break;
                default:
                    serie.TipoGrafico = SeriesChartType.Column;
                    break;
            }

            serie.NomeMembroX = dadosGrafico.MembroX;
            serie.NomeMembroY = dadosGrafico.MembroY;

            if (dadosGrafico.Valores != null)
            {
                // Only the value, label and legend are copied; Cor, TipoX and TipoY keep their
                // defaults.
                serie.Dados = new List<DadosSerie>();

                foreach (var valor in dadosGrafico.Valores)
                {
                    serie.Dados.Add(new DadosSerie { Valor = valor.Valor, Label = valor.Label, Legenda = valor.Legenda });
                }
            }
        }
    }

    /// <summary>
    /// One series as PopularDadosChart consumes it; Nome is both the chart's series key and the key
    /// PrepareChart replaces by.
    /// </summary>
    public class DefinicaoSerie
    {
        public string Nome { get; set; }

        public SeriesChartType TipoGrafico { get; set; }

        public string NomeMembroX { get; set; }

        public string NomeMembroY { get; set; }

        public ChartValueType TipoX { get; set; }

        public ChartValueType TipoY { get; set; }

        public IList<DadosSerie> Dados { get; set; } 
    }

    /// <summary>
    /// One point: its Y value, its axis and legend text, its point label and its colour.
    /// </summary>
    public class DadosSerie
    {
        public double Valor { get; set; }

        public string Legenda { get; set; }

        public string Label { get; set; }

        public Color Cor { get; set; }
    }
}
