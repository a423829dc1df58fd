/*
 * Base window for the text reports. Subclasses build lists of lines and call Apresente to show
 * them in a read-only monospaced box, or Salve to write them to a .txt file headed by the title.
 * Static helpers format nullable dates, prescriptions and the values of both eyes. The Imprimir
 * button opens a print preview that pages through the box's lines, with an optional logo on the
 * first page, so only content already shown gets printed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using JalteTia.Apresentacao.Win;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.CIH_WinForms.Relatorios
{
    /// <summary>
    /// Window in which the optical shop's reports and terms are laid out as text pages; it prints
    /// them or saves them to a file.
    /// </summary>
    public class VisualizadorRelatorio : FormBaseWin
    {
        private readonly TextBox txtConteudo;
        private readonly ToolStrip tsRelatorio;
        private Image _logo;
        /// <summary>
        /// Index of the next line to print, carried across PrintPage events so each page resumes
        /// where the last stopped; set to 0 before a print and again after its last page.
        /// </summary>
        private int _linhaImpressa;

        public VisualizadorRelatorio()
        {
            // A monospaced font without word wrap keeps the padded report columns aligned.
            txtConteudo = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9F), Name = "txtConteudo" };
            tsRelatorio = new ToolStrip();
            tsRelatorio.Items.Add(new ToolStripButton("Imprimir", null, (s, e) => Imprima()));
            Controls.Add(txtConteudo);
            Controls.Add(tsRelatorio);
            ClientSize = new Size(760, 560);
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// The report's text as laid out.
        /// </summary>
        public string Conteudo
        {
            get { return txtConteudo.Text; }
        }

        /// <summary>
        /// Company logo printed at the top of each page; null prints none.
        /// </summary>
        public void DefineImagem(Image logo)
        {
            _logo = logo;
        }

        protected void Apresente(string titulo, IEnumerable<string> linhas)
        {
            Text = titulo;
            // The lines are copied into an array, so the caller's sequence is enumerated only once
            // here.
            txtConteudo.Lines = new List<string>(linhas).ToArray();
            // Show is modeless: it returns at once and the window stays open beside the caller.
            Show();
        }

        protected void Salve(string pasta, string arquivo, string titulo, IEnumerable<string> linhas)
        {
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(pasta);
            List<string> texto = new List<string> { titulo, string.Empty };
            texto.AddRange(linhas);
            // ChangeExtension replaces any extension, so "livro.pdf" and "livro" both become
            // "livro.txt"; an existing file of that name is overwritten.
            File.WriteAllLines(Path.Combine(pasta, Path.ChangeExtension(arquivo, ".txt")), texto.ToArray());
        }

        /// <summary>
        /// A null date becomes empty text, keeping the report line without a value.
        /// </summary>
        protected static string Data(DateTime? data)
        {
            return data.HasValue ? data.Value.ToShortDateString() : string.Empty;
        }

        /// <summary>
        /// Patient, prescriber and the values of a prescription.
        /// </summary>
        protected static IEnumerable<string> LinhasPrescricao(IPrescricao prescricao)
        {
            // As an iterator nothing runs until enumerated, and a null prescription yields no
            // lines at all.
            if (prescricao == null) yield break;
            yield return "Paciente: " + prescricao.NomePaciente;
            yield return "Prescritor: " + prescricao.NomePrescritor;
            yield return string.Format("Prescrição de {0}: {1}  Lente: {2}  Armação: {3}", Data(prescricao.DataPrescricao),
                prescricao.DescricaoTipoPrescricao, prescricao.DescricaoTipoLenteOculos, prescricao.DescricaoFonteArmacao);
            yield return "  Longe " + Olhos(prescricao.Longe);
            yield return "  Perto " + Olhos(prescricao.Perto);
        }

        protected static string Olhos(IPosicaoOcular posicao)
        {
            // No position gives empty text, so the "Longe" or "Perto" label stands alone.
            if (posicao == null) return string.Empty;
            return "OD " + Olho(posicao.OlhoDireito) + "  OE " + Olho(posicao.OlhoEsquerdo);
        }

        protected static string Olho(IDefinicaoOcular olho)
        {
            // A missing eye prints as a dash, keeping the OD and OE layout readable.
            if (olho == null) return "-";
            return string.Format("ESF {0} CIL {1} EIXO {2} DNP {3} ADIÇÃO {4}", olho.ESF, olho.CIL, olho.Eixo, olho.DNP, olho.Adicao);
        }

        private void Imprima()
        {
            // The document name follows the window title set by Apresente.
            PrintDocument documento = new PrintDocument { DocumentName = Text };
            _linhaImpressa = 0;
            documento.PrintPage += ImprimaPagina;
            using (PrintPreviewDialog previa = new PrintPreviewDialog { Document = documento })
                previa.ShowDialog(this);
        }

        private void ImprimaPagina(object sender, PrintPageEventArgs e)
        {
            float y = e.MarginBounds.Top;
            // The logo goes only on the first page, where _linhaImpressa is still 0, drawn at 120
            // by 60 and pushing the text down by 70.
            if (_logo != null && _linhaImpressa == 0)
            {
                e.Graphics.DrawImage(_logo, e.MarginBounds.Left, y, 120, 60);
                y += 70;
            }
            float altura = txtConteudo.Font.GetHeight(e.Graphics);
            string[] linhas = txtConteudo.Lines;
            while (_linhaImpressa < linhas.Length && y + altura <= e.MarginBounds.Bottom)
            {
                e.Graphics.DrawString(linhas[_linhaImpressa++], txtConteudo.Font, Brushes.Black, e.MarginBounds.Left, y);
                y += altura;
            }
            e.HasMorePages = _linhaImpressa < linhas.Length;
            // Resetting after the last page lets a later print from the preview start again from
            // the first line.
            if (!e.HasMorePages) _linhaImpressa = 0;
        }
    }
}
