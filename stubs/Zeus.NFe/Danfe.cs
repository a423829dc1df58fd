// Stand-in for the DANFE printing of the Zeus NFe library (NFe.Danfe.Base, NFe.Danfe.Fast: report
// layouts drawn by a report engine). A renderer is not rebuilt here: this plain one lists the
// document's main data as text, and shows it in a window, prints it or exports it as a simple PDF.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NFe.Classes;
using NFe.Danfe.Base;
using NFe.Danfe.Base.NFCe;
using NFe.Danfe.Base.NFe;

namespace NFe.Danfe.Base
{
    public enum NfceLayoutQrCode { Abaixo, Lateral }
}

namespace NFe.Danfe.Base.NFCe
{
    public enum NfceDetalheVendaNormal { UmaLinha, DuasLinhas }

    public enum NfceDetalheVendaContigencia { UmaLinha, DuasLinhas }

    public enum NfceModoImpressao { Unica, Dupla }

    public class ConfiguracaoDanfeNfce
    {
        public ConfiguracaoDanfeNfce(NfceDetalheVendaNormal detalheVendaNormal, NfceDetalheVendaContigencia detalheVendaContigencia,
            byte[] logomarca, bool imprimeDescontoItem, float margemEsquerda, float margemDireita,
            NfceModoImpressao modoImpressao, bool documentoCancelado, NfceLayoutQrCode nfceLayoutQrCode)
        {
            DetalheVendaNormal = detalheVendaNormal;
            DetalheVendaContigencia = detalheVendaContigencia;
            Logomarca = logomarca;
            ImprimeDescontoItem = imprimeDescontoItem;
            MargemEsquerda = margemEsquerda;
            MargemDireita = margemDireita;
            ModoImpressao = modoImpressao;
            DocumentoCancelado = documentoCancelado;
            NfceLayoutQrCode = nfceLayoutQrCode;
        }

        public NfceDetalheVendaNormal DetalheVendaNormal { get; set; }
        public NfceDetalheVendaContigencia DetalheVendaContigencia { get; set; }
        public byte[] Logomarca { get; set; }
        public bool ImprimeDescontoItem { get; set; }
        public float MargemEsquerda { get; set; }
        public float MargemDireita { get; set; }
        public NfceModoImpressao ModoImpressao { get; set; }
        public bool DocumentoCancelado { get; set; }
        public NfceLayoutQrCode NfceLayoutQrCode { get; set; }
    }
}

namespace NFe.Danfe.Base.NFe
{
    public class ConfiguracaoDanfeNfe
    {
        public ConfiguracaoDanfeNfe(byte[] logomarca, bool duasLinhas, bool documentoCancelado, bool quebrarLinhasObservacao,
            bool exibirNomeFantasia, bool exibirTotalLiquidoItem)
        {
            Logomarca = logomarca;
            DuasLinhas = duasLinhas;
            DocumentoCancelado = documentoCancelado;
            QuebrarLinhasObservacao = quebrarLinhasObservacao;
            ExibirNomeFantasia = exibirNomeFantasia;
            ExibirTotalLiquidoItem = exibirTotalLiquidoItem;
        }

        public byte[] Logomarca { get; set; }
        public bool DuasLinhas { get; set; }
        public bool DocumentoCancelado { get; set; }
        public bool QuebrarLinhasObservacao { get; set; }
        public bool ExibirNomeFantasia { get; set; }
        public bool ExibirTotalLiquidoItem { get; set; }
    }
}

namespace NFe.Danfe.Fast
{
    /// <summary>The plain renderer: the document's lines of text, on screen, on paper or in a PDF.</summary>
    public abstract class DanfeTexto
    {
        protected readonly List<string> Linhas = new List<string>();

        protected void Descrever(Classes.NFe nfe, Classes.Protocolo.protNFe protocolo, bool cancelado, bool nomeFantasia)
        {
            var inf = nfe.infNFe;
            var cultura = CultureInfo.GetCultureInfo("pt-BR");
            if (cancelado)
                Linhas.Add("*** DOCUMENTO CANCELADO ***");
            Linhas.Add(nomeFantasia && !string.IsNullOrEmpty(inf.emit.xFant) ? inf.emit.xFant : inf.emit.xNome);
            Linhas.Add("CNPJ/CPF: " + (inf.emit.CNPJ ?? inf.emit.CPF) + "  IE: " + inf.emit.IE);
            Linhas.Add("Nº " + inf.ide.nNF + "  Série " + inf.ide.serie + "  Emissão " + inf.ide.dhEmi.ToString("dd/MM/yyyy HH:mm:ss"));
            Linhas.Add("Chave de acesso: " + (inf.Id ?? "").Replace("NFe", ""));
            if (protocolo != null && protocolo.infProt != null)
                Linhas.Add("Protocolo de autorização: " + protocolo.infProt.nProt + " " + protocolo.infProt.dhRecbto.ToString("dd/MM/yyyy HH:mm:ss"));
            if (inf.dest != null)
                Linhas.Add("Destinatário: " + inf.dest.xNome + " " + (inf.dest.CNPJ ?? inf.dest.CPF ?? inf.dest.idEstrangeiro));
            foreach (var det in inf.det)
                Linhas.Add(det.nItem + " " + det.prod.cProd + " " + det.prod.xProd + "  " + det.prod.qCom.ToString("0.####", cultura) + " "
                           + det.prod.uCom + " x " + det.prod.vUnCom.ToString("N2", cultura) + " = " + det.prod.vProd.ToString("N2", cultura));
            if (inf.total != null && inf.total.ICMSTot != null)
                Linhas.Add("Valor total: " + inf.total.ICMSTot.vNF.ToString("N2", cultura));
            if (inf.infAdic != null && !string.IsNullOrEmpty(inf.infAdic.infCpl))
                Linhas.Add(inf.infAdic.infCpl);
        }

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

            arquivo = DFe.Utils.FuncoesXml.Caminho(arquivo);
            var pasta = Path.GetDirectoryName(arquivo);
            if (!string.IsNullOrEmpty(pasta) && !Directory.Exists(pasta))
                Directory.CreateDirectory(pasta);
            File.WriteAllBytes(arquivo, latin1.GetBytes(pdf.ToString()));
        }
    }
}

namespace NFe.Danfe.Fast.NFe
{
    public class DanfeFrNfe : DanfeTexto
    {
        public DanfeFrNfe(nfeProc proc, ConfiguracaoDanfeNfe configuracaoDanfeNfe, string desenvolvedor = "", string arquivoRelatorio = "")
        {
            Linhas.Add("DANFE - Documento Auxiliar da Nota Fiscal Eletrônica");
            Descrever(proc.NFe, proc.protNFe, configuracaoDanfeNfe.DocumentoCancelado, configuracaoDanfeNfe.ExibirNomeFantasia);
            if (!string.IsNullOrEmpty(desenvolvedor))
                Linhas.Add(desenvolvedor);
        }
    }
}

namespace NFe.Danfe.Fast.NFCe
{
    public class DanfeFrNfce : DanfeTexto
    {
        public DanfeFrNfce(nfeProc proc, ConfiguracaoDanfeNfce configuracaoDanfeNfce, string cIdToken, string csc, string arquivoRelatorio = "")
            : this(proc.NFe, proc.protNFe, configuracaoDanfeNfce)
        {
        }

        public DanfeFrNfce(Classes.NFe nfe, ConfiguracaoDanfeNfce configuracaoDanfeNfce, string cIdToken, string csc, string arquivoRelatorio = "")
            : this(nfe, null, configuracaoDanfeNfce)
        {
        }

        private DanfeFrNfce(Classes.NFe nfe, Classes.Protocolo.protNFe protocolo, ConfiguracaoDanfeNfce configuracao)
        {
            Linhas.Add("DANFE NFC-e - Documento Auxiliar da Nota Fiscal de Consumidor Eletrônica");
            Descrever(nfe, protocolo, configuracao.DocumentoCancelado, false);
            if (nfe.infNFeSupl != null)
            {
                Linhas.Add("Consulte pela chave de acesso em " + nfe.infNFeSupl.urlChave);
                Linhas.Add("QR Code: " + nfe.infNFeSupl.qrCode);
            }
        }
    }
}
