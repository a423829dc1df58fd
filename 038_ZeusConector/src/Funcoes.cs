/*
 * Gathers helpers shared across the program: folder and file paths for generated XML, processed
 * NFe, PDF and MDFe files, file-selection dialogs, text trimming, Base64 conversion, barcode
 * screening and generation of a random numeric code. The path helpers join a fixed root, a folder
 * for the document kind and a year-month folder. That period comes from the start of the process,
 * from characters of the access key or from a given date, and each helper creates the folder if it
 * is missing. The barcode check rebuilds a shared static prefix list on every call before testing
 * the code.
 */
using System;
using System.IO;
using MessageBoxButton = System.Windows.Forms.MessageBoxButtons;
using MessageBoxImage = System.Windows.Forms.MessageBoxIcon;
using NFe.Utils;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using DFe.Classes.Flags;
using MessageBox = System.Windows.Forms.MessageBox;

namespace ZeusConector
{
    /// <summary>
    /// Classe que concentra as funções do sistema
    /// </summary>
    public static class Funcoes
    {
        /// <summary>
        /// Caminho principal
        /// </summary>
        static string _pathPrincipal = @"C:\sabre\nfe\";

        /// <summary>
        /// String para conter o mês e ano atual para criação dos diretorios
        /// </summary>
        static string _strPeriodoPasta = DateTime.Now.Year + String.Format("{0:D2}", DateTime.Now.Month);
        
        /// <summary>
        /// Obtem o período da pasta
        /// </summary>
        /// <returns></returns>
        public static string ObtenhaPeriodoPasta()
        {
            // The value is computed once, when the class is first used, so a process that keeps
            // running into a new month still returns the earlier month; the format is the
            // four-digit year followed by a two-digit month.
            return _strPeriodoPasta;
        }

        /// <summary>
        /// Busca o peíodo de uma data passada
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string ObtenhaPeriodoPasta(DateTime data)
        {
            // Same year plus zero-padded month format as the stored period, but taken from the
            // given date; month 3 contributes "03" after the four-digit year.
            return data.Year.ToString() + String.Format("{0:D2}", data.Month);
        }

        /// <summary>
        /// Apresenta uma mensagem
        /// </summary>
        /// <param name="mensagem"></param>
        /// <param name="titulo"></param>
        /// <param name="botoes"></param>
        public static void Mensagem(string mensagem, string titulo, MessageBoxButton botoes, MessageBoxImage imagem = MessageBoxImage.None)
        {
            // Shows a Windows Forms message box and discards which button was clicked.
            MessageBox.Show(mensagem, titulo, botoes, imagem);
        }

        /// <summary>
        /// Função que corta o texto
        /// </summary>
        /// <param name="texto"></param>
        /// <param name="digitos"></param>
        /// <returns></returns>
        public static string CortaTexto(string texto, int digitos)
        {
            // Keeps the first digitos characters, so ("ABCDEF", 3) gives "ABC". Math.Max turns a
            // negative count into an empty result instead of an exception, and text no longer than
            // the count comes back unchanged.
            return texto.Length > digitos ? texto.Substring(0, Math.Max(digitos, 0)) : texto;
        }

        /// <summary>
        /// Corta o texto da esquerda para direita
        /// </summary>
        /// <param name="texto"></param>
        /// <param name="digitos"></param>
        /// <returns></returns>
        public static string CortaTextoEsquerda(string texto, int digitos)
        {
            if (texto.Length > digitos)
            {
                // Keeps the last digitos characters, so ("ABCDEF", 2) gives "EF"; a negative count
                // makes Substring throw.
                return texto.Substring(texto.Length - digitos, digitos);
            }
            return texto;
        }

        /// <summary>
        /// Obtem o caminho do arquivo XML
        /// </summary>
        public static string BuscarArquivoXml()
        {
            return BuscarArquivo("Selecione o arquivo XML", ".xml", "Arquivo XML (.xml)|*.xml");
        }

        /// <summary>
        /// Obtem o caminho do arquivo PDF
        /// </summary>
        public static string BuscarArquivoPdf()
        {
            return BuscarArquivo("Selecione o arquivo Pdf", ".pdf", "Arquivo Pdf (.pdf)|*.pdf");
        }

        /// <summary>
        /// Obtem o caminho do arquivo do certificado
        /// </summary>
        public static string BuscarArquivoCertificado()
        {
            // The second filter entry lets any file be chosen, not only .pfx.
            return BuscarArquivo("Selecione o arquivo de Certificado", ".pfx", "Arquivos PFX (*.pfx)|*.pfx|Todos os Arquivos (*.*)|*.*");
        }

        /// <summary>
        /// Obtém o arquivo da imagem
        /// </summary>
        /// <returns></returns>
        public static string BuscarImagem()
        {
            // Filter parts are joined with "|" into label/pattern pairs; PNG comes first and is
            // also the default extension.
            return BuscarArquivo("Selecione uma imagem", ".png", "PNG (*.png)|*.png" +
                                                                    "|Bitmap (*.bmp)|*.bmp" +
                                                                    "|JPEG (*.jpeg)|*.jpeg" +
                                                                    "|JPG (*.jpg)|*.jpg" +
                                                                    "|GIF (*.gif)|*.gif");
        }

        /// <summary>
        /// Busca o arquivo na caixa de diálogo completa
        /// </summary>
        /// <param name="titulo"></param>
        /// <param name="extensaoPadrao"></param>
        /// <param name="filtro"></param>
        /// <param name="arquivoPadrao"></param>
        /// <returns></returns>
        public static string BuscarArquivo(string titulo, string extensaoPadrao, string filtro, string arquivoPadrao = null)
        {
            // Uses the Microsoft.Win32 dialog; arquivoPadrao, when given, fills in the initial
            // file name.
            var ofd = new OpenFileDialog
            {
                Title = titulo,
                FileName = arquivoPadrao,
                DefaultExt = extensaoPadrao,
                Filter = filtro
            };
            ofd.ShowDialog();
            // The ShowDialog result is ignored, so a cancelled dialog can't be told apart from a
            // choice; callers get whatever FileName holds, such as the initial name.
            return ofd.FileName;
        }

        /// <summary>
        /// Obtem o nome do arquivo
        /// </summary>
        /// <param name="numeroDocumento"></param>
        /// <param name="modelo"></param>
        /// <returns></returns>
        public static string ObtenhaNomeArquivoXmlGerados(string numeroDocumento, ModeloDocumento modelo)
        {
            // The folder is root + arquivos\gerados\ + the process period; it is created if
            // missing, so calling this touches the disk.
            var caminho = _pathPrincipal + @"arquivos\gerados\" + _strPeriodoPasta + @"\";
            var nomeArquivo = "NFe";

            //Verifica se o diretorio existe
            if (!Directory.Exists(caminho))
                Directory.CreateDirectory(caminho);

            // Only the NFCe model changes the prefix and every other model keeps "NFe", so number
            // "123" with NFCe gives "NFCe123.xml".
            if (modelo == ModeloDocumento.NFCe)
                nomeArquivo = "NFCe";

            //Retorna o nome do aquivo
            var retorno = nomeArquivo + numeroDocumento + ".xml";

            return caminho + retorno;
        }

        /// <summary>
        /// Obtem o nome do arquivo
        /// </summary>
        /// <param name="chaveAcesso"></param>
        /// <returns></returns>
        public static string ObtenhaNomeArquivoXmlProcNFe(string chaveAcesso)
        {
            // Busca o ano e mês para gerar o periódo da pasta do arquivo.
            var periodo = "20" + chaveAcesso.Substring(2, 4);

            // periodo is "20" plus characters 2–5 of the access key, which hold year and month in
            // the NFe key layout; a key whose characters 2–5 are "3107" goes to folder "203107". A
            // key shorter than 6 characters makes Substring throw.
            var caminho = _pathPrincipal + @"arquivos\procNFe\" + periodo + @"\";

            //Verifica se o diretorio existe
            if (!Directory.Exists(caminho))
                Directory.CreateDirectory(caminho);

            //Retorna o nome do arquivo        
            var retorno = chaveAcesso + "-procNFe";

            // The file name is the whole key plus "-procNFe.xml".
            return caminho + retorno + ".xml";
        }

        public static string ObtenhaNomeArquivoDanfePdf(string chaveAcesso)
        {
            // Busca o ano e mês para gerar o periódo da pasta do arquivo.
            var periodo = "20" + chaveAcesso.Substring(2, 4);

            // Uses the same key-based period as the procNFe path but under arquivos\PDF\; the name
            // keeps the "-procNFe" suffix with a .pdf extension.
            var caminho = _pathPrincipal + @"arquivos\PDF\" + periodo + @"\";

            //Verifica se o diretorio existe
            if (!Directory.Exists(caminho))
                Directory.CreateDirectory(caminho);

            //Retorna o nome do arquivo        
            var retorno = chaveAcesso + "-procNFe";

            return caminho + retorno + ".pdf";
        }

        public static string Base64Encode(string plainText)
        {
            // Text is encoded as UTF-8 before Base64, which Base64Decode reverses.
            var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            return Convert.ToBase64String(plainTextBytes);
        }

        public static string Base64Decode(string base64EncodedData)
        {
            // Input that is not valid Base64 makes Convert.FromBase64String throw FormatException;
            // the bytes are read back as UTF-8, matching Base64Encode.
            var base64EncodedBytes = Convert.FromBase64String(base64EncodedData);
            return Encoding.UTF8.GetString(base64EncodedBytes);
        }

        public static string ObtenhaArquivoXmlprocMdfe(DateTime dataEmissao, string chaveAcesso)
        {
            // Unlike the NFe helpers, the root comes from Constantes.pathPrincipalMDFe and the
            // period from the emission date, not from the key.
            var caminho = Constantes.pathPrincipalMDFe + @"XML\procMDFe\" + ObtenhaPeriodoPasta(dataEmissao) + @"\";

            if (!Directory.Exists(caminho))
                Directory.CreateDirectory(caminho);

            return caminho + chaveAcesso + "-procMDFe.xml";
        }

        #region Lista GTIN

        /// <summary>
        /// Shared by AdicioneListaDeValores and ValidacEANGTIN; it is replaced with a new list and
        /// refilled at the start of each validation.
        /// </summary>
        private static List<string> listaGTIN;

        /// <summary>
        /// Adds every value from valorInicial to intValorFinal inclusive as a three-digit string:
        /// (0, 19) adds "000" through "019", equal bounds add one entry and a start above the end
        /// adds none.
        /// </summary>
        private static void AdicioneListaDeValores(int valorInicial, int intValorFinal)
        {
            // The equal-bounds branch adds the same single entry the loop would.
            if (valorInicial == intValorFinal)
            {
                listaGTIN.Add(valorInicial.ToString("000"));
            }
            else
            {
                for (var i = valorInicial; i <= intValorFinal; i++)
                {
                    listaGTIN.Add(i.ToString("000"));
                }
            }
        }

        /// <summary>
        /// Fills the list with the accepted three-digit barcode prefixes. The ranges need not be in
        /// order, because the list is only searched for membership.
        /// </summary>
        private static void AdicionaListaDePrefixoGS1()
        {
            AdicioneListaDeValores(000, 019);
            AdicioneListaDeValores(020, 029);
            AdicioneListaDeValores(030, 039);
            AdicioneListaDeValores(040, 049);
            AdicioneListaDeValores(050, 059);
            AdicioneListaDeValores(060, 139);
            AdicioneListaDeValores(200, 299);
            AdicioneListaDeValores(300, 379);
            AdicioneListaDeValores(380, 380);
            AdicioneListaDeValores(383, 383);
            AdicioneListaDeValores(385, 385);
            AdicioneListaDeValores(387, 387);
            AdicioneListaDeValores(389, 389);
            AdicioneListaDeValores(400, 440);
            AdicioneListaDeValores(450, 459);
            AdicioneListaDeValores(490, 499);
            AdicioneListaDeValores(460, 469);
            AdicioneListaDeValores(470, 470);
            AdicioneListaDeValores(471, 471);
            AdicioneListaDeValores(474, 474);
            AdicioneListaDeValores(475, 475);
            AdicioneListaDeValores(476, 476);
            AdicioneListaDeValores(477, 477);
            AdicioneListaDeValores(478, 478);
            AdicioneListaDeValores(479, 479);
            AdicioneListaDeValores(480, 480);
            AdicioneListaDeValores(481, 481);
            AdicioneListaDeValores(482, 482);
            AdicioneListaDeValores(483, 483);
            AdicioneListaDeValores(484, 484);
            AdicioneListaDeValores(485, 485);
            AdicioneListaDeValores(486, 486);
            AdicioneListaDeValores(487, 487);
            AdicioneListaDeValores(488, 488);
            AdicioneListaDeValores(489, 489);
            AdicioneListaDeValores(500, 509);
            AdicioneListaDeValores(520, 521);
            AdicioneListaDeValores(528, 528);
            AdicioneListaDeValores(529, 529);
            AdicioneListaDeValores(530, 530);
            AdicioneListaDeValores(531, 531);
            AdicioneListaDeValores(535, 535);
            AdicioneListaDeValores(539, 539);
            AdicioneListaDeValores(540, 549);
            AdicioneListaDeValores(560, 560);
            AdicioneListaDeValores(569, 569);
            AdicioneListaDeValores(570, 579);
            AdicioneListaDeValores(590, 590);
            AdicioneListaDeValores(594, 594);
            AdicioneListaDeValores(599, 599);
            AdicioneListaDeValores(600, 601);
            AdicioneListaDeValores(603, 603);
            AdicioneListaDeValores(604, 604);
            AdicioneListaDeValores(608, 608);
            AdicioneListaDeValores(609, 609);
            AdicioneListaDeValores(611, 611);
            AdicioneListaDeValores(613, 613);
            AdicioneListaDeValores(615, 615);
            AdicioneListaDeValores(616, 616);
            AdicioneListaDeValores(618, 618);
            AdicioneListaDeValores(619, 619);
            AdicioneListaDeValores(620, 620);
            AdicioneListaDeValores(621, 621);
            AdicioneListaDeValores(622, 622);
            AdicioneListaDeValores(623, 623);
            AdicioneListaDeValores(624, 624);
            AdicioneListaDeValores(625, 625);
            AdicioneListaDeValores(626, 626);
            AdicioneListaDeValores(627, 627);
            AdicioneListaDeValores(628, 628);
            AdicioneListaDeValores(629, 629);
            AdicioneListaDeValores(640, 649);
            AdicioneListaDeValores(690, 699);
            AdicioneListaDeValores(700, 709);
            AdicioneListaDeValores(729, 729);
            AdicioneListaDeValores(730, 739);
            AdicioneListaDeValores(740, 740);
            AdicioneListaDeValores(741, 741);
            AdicioneListaDeValores(742, 742);
            AdicioneListaDeValores(743, 743);
            AdicioneListaDeValores(744, 744);
            AdicioneListaDeValores(745, 745);
            AdicioneListaDeValores(746, 746);
            AdicioneListaDeValores(750, 750);
            AdicioneListaDeValores(754, 755);
            AdicioneListaDeValores(759, 759);
            AdicioneListaDeValores(760, 769);
            AdicioneListaDeValores(770, 771);
            AdicioneListaDeValores(773, 773);
            AdicioneListaDeValores(775, 775);
            AdicioneListaDeValores(777, 777);
            AdicioneListaDeValores(778, 779);
            AdicioneListaDeValores(780, 780);
            AdicioneListaDeValores(784, 784);
            AdicioneListaDeValores(786, 786);
            AdicioneListaDeValores(789, 790);
            AdicioneListaDeValores(800, 839);
            AdicioneListaDeValores(840, 849);
            AdicioneListaDeValores(850, 850);
            AdicioneListaDeValores(858, 858);
            AdicioneListaDeValores(859, 859);
            AdicioneListaDeValores(860, 860);
            AdicioneListaDeValores(865, 865);
            AdicioneListaDeValores(867, 867);
            AdicioneListaDeValores(868, 869);
            AdicioneListaDeValores(870, 879);
            AdicioneListaDeValores(880, 880);
            AdicioneListaDeValores(884, 884);
            AdicioneListaDeValores(885, 885);
            AdicioneListaDeValores(888, 888);
            AdicioneListaDeValores(890, 890);
            AdicioneListaDeValores(893, 893);
            AdicioneListaDeValores(896, 896);
            AdicioneListaDeValores(899, 899);
            AdicioneListaDeValores(900, 919);
            AdicioneListaDeValores(930, 939);
            AdicioneListaDeValores(940, 949);
            AdicioneListaDeValores(950, 950);
            AdicioneListaDeValores(951, 951);
            AdicioneListaDeValores(955, 955);
            AdicioneListaDeValores(958, 958);
            AdicioneListaDeValores(960, 969);
            AdicioneListaDeValores(977, 977);
            AdicioneListaDeValores(978, 979);
            AdicioneListaDeValores(980, 980);
            AdicioneListaDeValores(981, 984);
            AdicioneListaDeValores(990, 999);
        }

        /// <summary>
        /// Returns the barcode itself when it passes every test, otherwise the text "SEM GTIN". The
        /// tests run in order and the first one that fails decides.
        /// </summary>
        public static string ValidacEANGTIN(string codigoBarras, string codigoProduto)
        {
            listaGTIN = new List<string>();
            // The list is rebuilt before the input is looked at, so even an empty code costs a
            // full rebuild.
            AdicionaListaDePrefixoGS1();
            if (string.IsNullOrEmpty(codigoBarras))
                return "SEM GTIN";

            // Only lengths 8, 12, 13 and 14 are accepted; an 11-character code, for example, is
            // rejected.
            if (codigoBarras.Length != 8 && codigoBarras.Length != 12 &&
                codigoBarras.Length != 13 && codigoBarras.Length != 14)
                return "SEM GTIN";

            // A 13-character code whose characters 6–11 equal the product code left-padded with
            // zeros to six digits is rejected. Product "457" and barcode "1234560004579" both give
            // "000457". codigoProduto must not be null when the barcode has 13 characters.
            if ((codigoBarras.Length == 13) && (codigoProduto.Length <= 6))
                if (codigoBarras.Substring(6, 6) == codigoProduto.PadLeft(6, '0'))
                    return "SEM GTIN";

            // Every entry has three characters, so StartsWith against the code's first three
            // characters amounts to an exact match on the prefix.
            if (!(listaGTIN.Exists(e => e.StartsWith(codigoBarras.Substring(0, 3)))))
                return "SEM GTIN";

            return codigoBarras;
        }
        #endregion

        /// <summary>
        /// Obtem o caminho do arquivo do DANFE
        /// </summary>
        public static string ObtenhaArquivoDANFE()
        {
            // Returns the template path only if the file exists; otherwise it returns "" rather
            // than throwing.
            var arquivo = _pathPrincipal + @"NFeRetrato.frx";
            return File.Exists(arquivo) ? arquivo : "";
        }

        /// <summary>
        /// Obtem o caminho do arquivo do DANFCE
        /// </summary>
        public static string ObtenhaArquivoDANFCE()
        {
            var arquivo = _pathPrincipal + @"NFCe.frx";
            return File.Exists(arquivo) ? arquivo : "";
        }

        /// <summary>
        /// Obtem o caminho do arquivo do DAMDFE
        /// </summary>
        public static string ObtenhaArquivoDAMDFE()
        {
            // The MDFe template is looked up at a fixed absolute path, not under _pathPrincipal.
            var arquivo = @"C:\sabre\MDFe\MDFeRetrato.frx";
            return File.Exists(arquivo) ? arquivo : "";
        }

        /// <summary>
        /// Gera o código numérico aleatório da nota, diferente do número da nota
        /// </summary>
        /// <param name="numeroNF"></param>
        /// <returns></returns>
        public static string GerarCodigoNumerico(int numeroNF)
        {
            // faixa is the number of possible results; codes run from 1 to 99999998.
            const uint faixa = 99999998u;
            // limite is the largest multiple of faixa that fits in a uint. uint.MaxValue
            // 4294967295 leaves remainder 94967379, so limite is 4199999916. Draws at or above it
            // are thrown away so that every remainder is equally likely.
            const uint limite = uint.MaxValue - (uint.MaxValue % faixa);
            // Starting at 0 forces at least one draw, since 0 is never a valid result.
            long retorno = 0;
            using (var rng = RandomNumberGenerator.Create())
            {
                var bytes = new byte[4];
                // Repeats until the code is non-zero and differs from the note number.
                while (retorno == 0 || retorno == numeroNF)
                {
                    rng.GetBytes(bytes);
                    var valor = BitConverter.ToUInt32(bytes, 0);
                    // A rejected draw leaves retorno unchanged, so the loop simply draws again.
                    if (valor >= limite)
                        continue;
                    // Maps the draw into 1..99999998; a draw of 41 gives 42.
                    retorno = 1 + (valor % faixa);
                }
            }
            // The number is not zero-padded, so 42 is returned as "42".
            return retorno.ToString();
        }
    }
}
