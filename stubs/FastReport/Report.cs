// Stand-in for FastReport's Report: keeps the registered data and the layout's file name;
// Prepare binds the enabled data sources, Show/Design preview them in a window of grids, Print
// prepares them (no printer here) and Export hands them to the export.
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FastReport.Data;
using FastReport.Export;

namespace FastReport
{
    /// <summary>
    /// Registering a name again replaces the earlier source, and Show prepares the data anew on
    /// each call. Unlike FastReport, Load reads nothing from the file, so no layout decides which
    /// tables appear, and Design never opens a designer.
    /// </summary>
    public class Report
    {
        private readonly List<DataSourceBase> _fontes = new List<DataSourceBase>();

        public string FileName { get; private set; }
        public PrintSettings PrintSettings { get; } = new PrintSettings();
        public List<DataTable> PreparedPages { get; private set; }

        public void RegisterData(IEnumerable data, string name, int maxNestingLevel)
        {
            _fontes.RemoveAll(f => f.Name == name);
            _fontes.Add(new DataSourceBase(name, data, maxNestingLevel));
        }

        public DataSourceBase GetDataSource(string alias)
        {
            return _fontes.FirstOrDefault(f => f.Name == alias);
        }

        public void Load(string fileName)
        {
            FileName = fileName;
        }

        public bool Prepare()
        {
            PreparedPages = _fontes.Where(f => f.Enabled).SelectMany(f => f.Prepare()).ToList();
            return PreparedPages.Count > 0;
        }

        public void Show(bool modal)
        {
            Prepare();
            var janela = new Form { Text = Path.GetFileName(FileName ?? ""), Width = 800, Height = 600 };
            var paginas = new TabControl { Dock = DockStyle.Fill };
            foreach (var tabela in PreparedPages)
            {
                var pagina = new TabPage(tabela.TableName);
                pagina.Controls.Add(new DataGridView { Dock = DockStyle.Fill, DataSource = tabela, ReadOnly = true });
                paginas.TabPages.Add(pagina);
            }
            janela.Controls.Add(paginas);
            if (modal)
                janela.ShowDialog();
            else
                janela.Show();
        }

        public void Design(bool modal)
        {
            Show(modal);
        }

        public void Print()
        {
            Prepare();
        }

        public void Export(ExportBase export, string fileName)
        {
            export.Export(this, fileName);
        }
    }

    public class PrintSettings
    {
        public bool ShowDialog { get; set; } = true;
        public string Printer { get; set; } = "";
    }
}
