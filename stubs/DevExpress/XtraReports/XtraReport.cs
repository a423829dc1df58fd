// Stand-in for DevExpress.XtraReports.UI.XtraReport and ReportPrintTool: the report binds its
// DataSource, prints its bands (headers once, the detail once per row, then the bottom margin) into a
// document of text lines, shows that document in a plain preview window, and exports it as a
// PDF of text pages. No layout engine: positions, sizes and fonts are kept but not drawn.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : XRControl
    {
        private object _linhaAtual;

        public XtraReport()
        {
            Bands = new BandCollection(this);
        }

        public BandCollection Bands { get; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string DisplayName { get; set; }
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public int PageHeight { get; set; } = 1100;
        public int PageWidth { get; set; } = 850;
        public PaperKind PaperKind { get; set; } = PaperKind.Letter;
        public string Version { get; set; }
        public PrintingSystem PrintingSystem { get; } = new PrintingSystem();

        public object GetCurrentRow()
        {
            return _linhaAtual;
        }

        public void CreateDocument()
        {
            CreateDocument(false);
        }

        public void CreateDocument(bool buildPagesInBackground)
        {
            PrintingSystem.Linhas.Clear();
            PrintingSystem.Linhas.AddRange(Gere());
        }

        public void ShowPreview()
        {
            CriePreview().Show();
        }

        public void ShowPreviewDialog()
        {
            using (var janela = CriePreview()) janela.ShowDialog();
        }

        public void ExportToPdf(string path)
        {
            if (PrintingSystem.Linhas.Count == 0) CreateDocument();
            EscritorPdf.Escreva(path, PrintingSystem.Linhas);
        }

        // The report's document: nothing when its BeforePrint cancels; with no DataSource the
        // detail prints once, with an empty one not at all.
        internal List<string> Gere()
        {
            var linhas = new List<string>();
            if (!Visible || !DispareBeforePrint()) return linhas;
            var linhasDados = LinhasDados().ToList();
            var bands = Bands.OrderBy(b => b.Ordem).ToList();
            _linhaAtual = linhasDados.FirstOrDefault();
            foreach (var band in bands.Where(b => b.Ordem < 4))
                linhas.AddRange(band.ImprimaLinhas(_linhaAtual));
            foreach (var linha in linhasDados)
            {
                _linhaAtual = linha;
                foreach (var band in bands.Where(b => b.Ordem == 4))
                    linhas.AddRange(band.ImprimaLinhas(linha));
            }
            foreach (var band in bands.Where(b => b.Ordem > 4))
                linhas.AddRange(band.ImprimaLinhas(_linhaAtual));
            return linhas;
        }

        private IEnumerable<object> LinhasDados()
        {
            if (DataSource == null) return new object[] { null };
            object fonte = string.IsNullOrEmpty(DataMember) ? DataSource : LeiaCaminho(DataSource, DataMember);
            if (fonte is BindingSource bs) return bs.List.Cast<object>();
            if (fonte is DataTable tabela) return tabela.DefaultView.Cast<object>();
            if (fonte is IEnumerable lista && !(fonte is string)) return lista.Cast<object>();
            return new[] { fonte };
        }

        // Follows a dotted member path (Cliente.Nome) on an object; null where a step is missing.
        internal static object LeiaCaminho(object objeto, string caminho)
        {
            if (string.IsNullOrEmpty(caminho)) return objeto;
            foreach (var membro in caminho.Split('.'))
            {
                if (objeto == null) return null;
                var propriedade = TypeDescriptor.GetProperties(objeto).Find(membro, true)
                                  ?? ProcureEmInterfaces(objeto, membro);
                objeto = propriedade?.GetValue(objeto);
            }
            return objeto;
        }

        // TypeDescriptor does not list what an object implements explicitly, nor base interfaces.
        private static PropertyDescriptor ProcureEmInterfaces(object objeto, string membro)
        {
            return objeto.GetType().GetInterfaces()
                .Select(i => TypeDescriptor.GetProperties(i).Find(membro, true))
                .FirstOrDefault(p => p != null);
        }

        private Form CriePreview()
        {
            CreateDocument();
            var janela = new Form { Text = "Visualização - " + (DisplayName ?? Name ?? GetType().Name), Width = 900, Height = 700 };
            var documento = new TextBox
            {
                Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill,
                Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F),
                Lines = PrintingSystem.Linhas.ToArray(), Name = "documento"
            };
            var barra = new ToolStrip { Name = "barra" };
            barra.Items.Add("Exportar PDF", null, (s, e) => ExecuteComando(PrintingSystemCommand.ExportPdf));
            barra.Items.Add("Enviar PDF", null, (s, e) => ExecuteComando(PrintingSystemCommand.SendPdf));
            janela.Controls.Add(documento);
            janela.Controls.Add(barra);
            return janela;
        }

        // A command the handlers do not take saves the document as a PDF where the user chooses.
        private void ExecuteComando(PrintingSystemCommand comando)
        {
            if (PrintingSystem.ExecCommand(comando, new object[0], null)) return;
            using (var dialogo = new SaveFileDialog { Filter = "PDF|*.pdf", FileName = (DisplayName ?? GetType().Name) + ".pdf" })
                if (dialogo.ShowDialog() == DialogResult.OK) ExportToPdf(dialogo.FileName);
        }
    }

    public class ReportPrintTool
    {
        public ReportPrintTool(XtraReport report)
        {
            Report = report;
        }

        public XtraReport Report { get; }
        public PrintingSystem PrintingSystem => Report.PrintingSystem;

        public void ShowPreview()
        {
            Report.ShowPreview();
        }

        public void ShowPreviewDialog()
        {
            Report.ShowPreviewDialog();
        }
    }
}
