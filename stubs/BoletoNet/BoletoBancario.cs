// Stand-in for BoletoNet.BoletoBancario, the slip's printout. It is a plain renderer: a PDF
// (standard Helvetica, no images) with the slip's fields, its typeable line and its barcode drawn
// as interleaved 2 of 5 bars; one slip a page, three a page in booklet (carnê) format.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace BoletoNet
{
    public class BoletoBancario
    {
        private const float AlturaBloco = 270f;
        private static readonly string[] Padroes = { "nnwwn", "wnnnw", "nwnnw", "wwnnn", "nnwnw", "wnwnn", "nwwnn", "nnnww", "wnnwn", "nwnwn" };

        public short CodigoBanco { get; set; }
        public Boleto Boleto { get; set; }
        public bool MostrarEnderecoCedente { get; set; }
        public bool MostrarComprovanteEntrega { get; set; }
        public bool ExibirDemonstrativo { get; set; }
        public bool FormatoCarne { get; set; }
        public bool OcultarInstrucoes { get; set; }

        /// <summary>
        /// The flag is ignored here, so the typeable line is always written as text; BoletoNet's
        /// own MontaBytesPDF builds the slip as HTML and can draw that line as an image when the
        /// flag is true.
        /// </summary>
        public byte[] MontaBytesPDF(bool converterLinhaDigitavelEmImagem)
        {
            return MontaBytesListaBoletosPDF(new List<BoletoBancario> { this }, "", "", "", true, false, 1, 100f);
        }

        /// <summary>
        /// One document with every slip; the booklet format of the first slip (or layout 3) puts
        /// three slips on a page. The titles and zoom are not used by this renderer.
        /// </summary>
        public byte[] MontaBytesListaBoletosPDF(List<BoletoBancario> boletos, string titulo, string subTitulo, string rodape,
            bool quebrarPagina, bool convertLinhaDigitavelEmImagem, int layout, float zoom)
        {
            int porPagina = boletos.Count > 0 && boletos[0].FormatoCarne ? 3 : 1;
            var paginas = new List<string>();
            for (int i = 0; i < boletos.Count; i += porPagina)
            {
                var conteudo = new StringBuilder();
                for (int j = 0; j < porPagina && i + j < boletos.Count; j++)
                    boletos[i + j].Desenhar(conteudo, 812f - j * AlturaBloco);
                paginas.Add(conteudo.ToString());
            }
            return EscreverPdf(paginas);
        }

        private void Desenhar(StringBuilder s, float topo)
        {
            var b = Boleto;
            var banco = b.Banco;
            string codigoBarra = banco.MontarCodigoBarra(b);
            float y = topo;
            Action<string, float, float, float, bool> texto = (t, x, yy, tamanho, negrito) => s.AppendFormat(CultureInfo.InvariantCulture,
                "BT /{0} {1} Tf {2} {3} Td ({4}) Tj ET\n", negrito ? "F2" : "F1", tamanho, x, yy, Escapar(t));
            Action<string> linha = t => { y -= 11; texto(t, 40, y, 8, false); };

            texto(banco.Codigo.ToString("000") + "-" + Modulos.Modulo11(banco.Codigo.ToString("000")) + "  " + banco.Nome, 40, y, 10, true);
            texto(Banco.MontarLinhaDigitavel(codigoBarra), 300, y, 10, true);
            y -= 4;
            linha("Local de pagamento: " + b.LocalPagamento);
            linha("Beneficiário: " + b.Cedente.Nome + "  CPF/CNPJ: " + b.Cedente.CPFCNPJ);
            if (MostrarEnderecoCedente)
                linha("    " + Endereco(b.Cedente.Endereco));
            linha("Agência/Código do beneficiário: " + b.Cedente.ContaBancaria.Agencia + " / " + b.Cedente.Codigo
                  + "    Carteira: " + b.Carteira + "    Nosso número: " + banco.Leiaute.NossoNumeroComDigito(b));
            linha("Data do documento: " + b.DataDocumento.ToString("dd/MM/yyyy") + "    Nº do documento: " + b.NumeroDocumento
                  + "    Espécie: " + (b.EspecieDocumento == null ? "" : b.EspecieDocumento.Sigla) + "    Aceite: " + b.Aceite
                  + "    Processamento: " + b.DataProcessamento.ToString("dd/MM/yyyy"));
            linha("Vencimento: " + b.DataVencimento.ToString("dd/MM/yyyy") + "    Valor do documento: R$ "
                  + b.ValorBoleto.ToString("N2", new CultureInfo("pt-BR")));
            if (!OcultarInstrucoes)
                foreach (var instrucao in b.Instrucoes.Concat(b.Sacado.Instrucoes).Take(4))
                    linha("Instrução: " + (instrucao.Descricao ?? "").Replace("<br>", " "));
            linha("Pagador: " + b.Sacado.Nome + "  CPF/CNPJ: " + b.Sacado.CPFCNPJ);
            linha("    " + Endereco(b.Sacado.Endereco));
            if (ExibirDemonstrativo)
                foreach (var item in b.Demonstrativos.SelectMany(g => g.Itens).Take(4))
                    linha("Demonstrativo: " + item.Descricao + " " + item.Referencia + " " + item.Valor.ToString("N2", new CultureInfo("pt-BR")));
            if (MostrarComprovanteEntrega)
                linha("Comprovante de entrega - recebi(emos) o bloqueto: ____/____/______  Assinatura: ____________________");

            y -= 46;
            float x = 40;
            Action<bool, bool> barra = (preta, larga) => { float w = larga ? 2.7f : 0.9f; if (preta) s.AppendFormat(CultureInfo.InvariantCulture, "{0} {1} {2} 36 re f\n", x, y, w); x += w; };
            for (int i = 0; i < 4; i++) barra(i % 2 == 0, false);
            for (int i = 0; i < codigoBarra.Length; i += 2)
                for (int k = 0; k < 5; k++)
                {
                    barra(true, Padroes[codigoBarra[i] - '0'][k] == 'w');
                    barra(false, Padroes[codigoBarra[i + 1] - '0'][k] == 'w');
                }
            barra(true, true); barra(false, false); barra(true, false);
        }

        private static string Endereco(Endereco e)
        {
            return string.Join(" ", new[] { e.End, e.Numero, e.Complemento, e.Bairro, e.Cidade, e.UF, e.CEP }.Where(p => !string.IsNullOrEmpty(p)));
        }

        private static string Escapar(string texto)
        {
            return (texto ?? "").Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
        }

        /// <summary>Catalog, page tree, two fonts, then a page and its content stream per page.</summary>
        private static byte[] EscreverPdf(List<string> paginas)
        {
            var latin1 = Encoding.GetEncoding(28591);
            var objetos = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", paginas.Select((p, i) => (5 + 2 * i) + " 0 R")) + "] /Count " + paginas.Count + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold /Encoding /WinAnsiEncoding >>"
            };
            for (int i = 0; i < paginas.Count; i++)
            {
                objetos.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R /F2 4 0 R >> >> /Contents " + (6 + 2 * i) + " 0 R >>");
                objetos.Add("<< /Length " + latin1.GetByteCount(paginas[i]) + " >>\nstream\n" + paginas[i] + "endstream");
            }
            using (var ms = new MemoryStream())
            {
                Action<string> escrever = t => { var bytes = latin1.GetBytes(t); ms.Write(bytes, 0, bytes.Length); };
                escrever("%PDF-1.4\n");
                var posicoes = new List<long>();
                for (int i = 0; i < objetos.Count; i++)
                {
                    posicoes.Add(ms.Position);
                    escrever((i + 1) + " 0 obj\n" + objetos[i] + "\nendobj\n");
                }
                long xref = ms.Position;
                escrever("xref\n0 " + (objetos.Count + 1) + "\n0000000000 65535 f \n");
                foreach (var p in posicoes)
                    escrever(p.ToString("0000000000") + " 00000 n \n");
                escrever("trailer\n<< /Size " + (objetos.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                return ms.ToArray();
            }
        }
    }
}
