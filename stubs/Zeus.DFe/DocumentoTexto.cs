// The plain renderer the NFe and MDFe stand-ins share in place of the Zeus libraries' report
// engine (DANFE, DAMDFE): the document's lines of text, shown in a window, printed, or exported as
// a simple PDF.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DFe.Utils
{
    /// <summary>
    /// Keeps the document's text in Linhas, which subclasses fill, and offers three outputs of it:
    /// a read-only monospace window, a print job, or a minimal PDF. ExportarPdf puts 60 lines on
    /// each A4 page, one content stream per page; for example, 61 lines give (61 + 59) / 60 = 2
    /// pages. Its objects are numbered 1 for the catalog, 2 for the page tree and 3 for the font,
    /// then a stream and a page object for each page. It counts the Latin-1 byte offset of every
    /// object for the xref table.
    /// </summary>
    public abstract class DocumentoTexto
    {
        protected readonly List<string> Linhas = new List<string>();

        public void Visualizar(bool modal = true)
        {
            var janela = new Form { Text = Linhas.FirstOrDefault(), Width = 700, Height = 500, StartPosition = FormStartPosition.CenterScreen };
            janela.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill,
                Font = new Font(FontFamily.GenericMonospace, 9), Text = string.Join("\r\n", Linhas) });
            if (modal)
                janela.ShowDialog();
            else
                janela.Show();
        }

        public void Imprimir(bool exibirDialogoImpressao = true, string impressora = "")
        {
            using (var documento = new PrintDocument())
            {
                if (!string.IsNullOrEmpty(impressora))
                    documento.PrinterSettings.PrinterName = impressora;
                var fonte = new Font(FontFamily.GenericMonospace, 8);
                documento.PrintPage += (s, e) =>
                    e.Graphics.DrawString(string.Join("\n", Linhas), fonte, Brushes.Black, e.MarginBounds.Location);
                if (exibirDialogoImpressao)
                {
                    using (var dialogo = new PrintDialog { Document = documento })
                        if (dialogo.ShowDialog() != DialogResult.OK)
                            return;
                }
                documento.Print();
            }
        }

        /// <summary>A PDF of A4 pages, 60 lines each, in Helvetica.</summary>
        public void ExportarPdf(string arquivo)
        {
            var latin1 = Encoding.GetEncoding(28591);
            var paginas = Enumerable.Range(0, System.Math.Max(1, (Linhas.Count + 59) / 60)).Select(p => Linhas.Skip(p * 60).Take(60).ToList()).ToList();
            var objetos = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>" };
            var filhas = new List<string>();
            foreach (var pagina in paginas)
            {
                var conteudo = new StringBuilder("BT /F1 9 Tf 12 TL 40 800 Td\n");
                foreach (var linha in pagina)
                    conteudo.Append("(" + linha.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") '\n");
                conteudo.Append("ET");
                objetos.Add("<< /Length " + latin1.GetByteCount(conteudo.ToString()) + " >>\nstream\n" + conteudo + "\nendstream");
                objetos.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (objetos.Count) + " 0 R >>");
                filhas.Add(objetos.Count + " 0 R");
            }
            objetos[1] = "<< /Type /Pages /Kids [" + string.Join(" ", filhas) + "] /Count " + filhas.Count + " >>";

            var pdf = new StringBuilder("%PDF-1.4\n");
            var posicoes = new List<int>();
            for (var i = 0; i < objetos.Count; i++)
            {
                posicoes.Add(latin1.GetByteCount(pdf.ToString()));
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objetos[i]).Append("\nendobj\n");
            }
            var inicioXref = latin1.GetByteCount(pdf.ToString());
            pdf.Append("xref\n0 ").Append(objetos.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (var posicao in posicoes)
                pdf.Append(posicao.ToString("0000000000")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objetos.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(inicioXref).Append("\n%%EOF\n");

            arquivo = FuncoesXml.Caminho(arquivo);
            var pasta = Path.GetDirectoryName(arquivo);
            if (!string.IsNullOrEmpty(pasta) && !Directory.Exists(pasta))
                Directory.CreateDirectory(pasta);
            File.WriteAllBytes(arquivo, latin1.GetBytes(pdf.ToString()));
        }
    }
}
