// Stand-in for FastReport's exports: writes the prepared rows of the report, one line per row
// with its values separated by tabs, under a line naming the data source.
using System.IO;
using System.Data;
using System.Collections.Generic;

namespace FastReport.Export
{
    public class ExportBase
    {
        public void Export(Report report, string fileName)
        {
            using (var escritor = new StreamWriter(fileName))
                foreach (DataTable tabela in report.PreparedPages ?? new List<DataTable>())
                {
                    escritor.WriteLine(tabela.TableName);
                    foreach (DataRow linha in tabela.Rows)
                        escritor.WriteLine(string.Join("\t", linha.ItemArray));
                }
        }
    }
}

namespace FastReport.Export.Pdf
{
    public class PDFExport : ExportBase
    {
    }
}
