// Part of the XtraReports stand-in: writes a document's text lines as a plain PDF (Helvetica,
// 60 lines a page).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace DevExpress.XtraReports.UI
{
    internal static class EscritorPdf
    {
        private const int LinhasPorPagina = 60;

        public static void Escreva(string caminho, IList<string> linhas)
        {
            var latin1 = Encoding.GetEncoding("ISO-8859-1");
            var paginas = new List<List<string>>();
            for (int i = 0; i < linhas.Count || paginas.Count == 0; i += LinhasPorPagina)
                paginas.Add(linhas.Skip(i).Take(LinhasPorPagina).ToList());

            // Objects: 1 catalog, 2 page tree, 3 font, then a page and its content per page.
            var objetos = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", paginas.Select((p, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + paginas.Count + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
            };
            for (int i = 0; i < paginas.Count; i++)
            {
                var conteudo = new StringBuilder("BT /F1 9 Tf 11 TL 40 800 Td\n");
                foreach (var linha in paginas[i])
                    conteudo.Append('(').Append(Escape(linha)).Append(") Tj T*\n");
                conteudo.Append("ET");
                objetos.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>");
                objetos.Add("<< /Length " + latin1.GetByteCount(conteudo.ToString()) + " >>\nstream\n" + conteudo + "\nendstream");
            }

            using (var saida = new MemoryStream())
            {
                var offsets = new List<long>();
                void Grave(string texto) { var b = latin1.GetBytes(texto); saida.Write(b, 0, b.Length); }
                Grave("%PDF-1.4\n");
                for (int i = 0; i < objetos.Count; i++)
                {
                    offsets.Add(saida.Position);
                    Grave((i + 1) + " 0 obj\n" + objetos[i] + "\nendobj\n");
                }
                long xref = saida.Position;
                Grave("xref\n0 " + (objetos.Count + 1) + "\n0000000000 65535 f \n");
                foreach (var o in offsets) Grave(o.ToString("D10") + " 00000 n \n");
                Grave("trailer\n<< /Size " + (objetos.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                File.WriteAllBytes(caminho, saida.ToArray());
            }
        }

        private static string Escape(string texto)
        {
            return texto.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
        }
    }
}
