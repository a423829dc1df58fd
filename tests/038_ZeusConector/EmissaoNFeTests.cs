/*
 * Issues notes through the NFeLocal adapter and the ConectorZeusDFe connector using DadosNFeTeste
 * inputs, then reloads the XML the code wrote to disk and checks its fields and signature. Each
 * test instance switches the process working directory to a fresh temporary folder, so the
 * connector's relative output lands there, and Dispose switches it back. The certificate is placed
 * in shared service configuration, so CrieCertificado runs first in each issuing test.
 */
using System;
using System.IO;
using System.Security.Cryptography.Xml;
using System.Xml;
using DFe.Classes.Flags;
using DFe.Utils;
using nfe.Adapter;
using ZeusConector;
using Xunit;

namespace EnterpriseApplications.Tests.ZeusConector
{
    /// <summary>
    /// Issue of an NF-e through the adapter and the Zeus connector. The connector writes under
    /// C:\sabre\..., which here is a folder of the working directory: each test works in a
    /// folder of its own.
    /// </summary>
    public class EmissaoNFeTests : IDisposable
    {
        /// <summary>
        /// xUnit creates one instance per test, so each test gets its own folder named with a new
        /// GUID.
        /// </summary>
        private readonly string _pasta = Path.Combine(Path.GetTempPath(), "zeus-" + Guid.NewGuid().ToString("N"));
        private readonly string _pastaAnterior = Environment.CurrentDirectory;

        public EmissaoNFeTests()
        {
            Directory.CreateDirectory(_pasta);
            // The working directory is process-wide state, which is why Dispose must restore it.
            Environment.CurrentDirectory = _pasta;
        }

        public void Dispose()
        {
            // Restored before deleting, so the folder is no longer the working directory when it
            // is removed.
            Environment.CurrentDirectory = _pastaAnterior;
            try
            {
                Directory.Delete(_pasta, true);
            }
            catch (IOException)
            {
                // Under MONO_IOMAP the folders the connector names with backslashes can't be
                // reached again; the temporary folder stays.
            }
        }

        /// <summary>
        /// PreserveWhitespace keeps the document as written, because changed whitespace would alter
        /// what the signature covers and make the check fail.
        /// </summary>
        private static XmlDocument LeiaXmlGerado(string numero, ModeloDocumento modelo, out XmlNamespaceManager ns)
        {
            var documento = new XmlDocument { PreserveWhitespace = true };
            documento.Load(FuncoesXml.Caminho(Funcoes.ObtenhaNomeArquivoXmlGerados(numero, modelo)));
            ns = new XmlNamespaceManager(documento.NameTable);
            // The invoice uses a default namespace, and XPath can reach it only through a prefix,
            // here "n".
            ns.AddNamespace("n", "http://www.portalfiscal.inf.br/nfe");
            ns.AddNamespace("ds", SignedXml.XmlDsigNamespaceUrl);
            return documento;
        }

        [Fact]
        public void GeraNFe_monta_assina_e_grava_a_nota_e_a_SEFAZ_inacessivel_da_500()
        {
            var certificado = DadosNFeTeste.CrieCertificado(_pasta);
            var dados = new DadosEmissaoNFe { NFe = DadosNFeTeste.CrieNFe(55, 123), ConfiguracaoDFe = DadosNFeTeste.CrieConfiguracao(), IdLote = 1 };

            // With SEFAZ out of reach the adapter reports 500 naming the NFeAutorizacao service,
            // yet the signed XML is already on disk for the checks below.
            var retorno = new NFeLocal().GeraNFe(dados);

            Assert.Equal("500", retorno.SitCodigo);
            Assert.Contains("NFeAutorizacao", retorno.SitDescricao);

            XmlNamespaceManager ns;
            var xml = LeiaXmlGerado("123", ModeloDocumento.NFe, out ns);
            var inf = (XmlElement)xml.SelectSingleNode("/n:NFe/n:infNFe", ns);
            // The Id attribute is "NFe" followed by the 44-digit key, so Substring(3) leaves the
            // key.
            var chave = inf.GetAttribute("Id").Substring(3);
            // The key is UF 35, year-month 2405, the CNPJ, model 55, series 001, number 000000123,
            // emission type 1, then eight random digits and a check digit.
            Assert.Matches("^352405" + DadosNFeTeste.CnpjEmitente + "550010000001231[0-9]{9}$", chave);
            // Characters 36 to 43 of the key are the cNF code, and the last digit is the check
            // digit.
            Assert.Equal(chave.Substring(35, 8), inf.SelectSingleNode("n:ide/n:cNF", ns).InnerText);
            Assert.Equal("2", inf.SelectSingleNode("n:ide/n:tpAmb", ns).InnerText);
            Assert.Equal("NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL", inf.SelectSingleNode("n:dest/n:xNome", ns).InnerText);
            Assert.Equal("01310100", inf.SelectSingleNode("n:dest/n:enderDest/n:CEP", ns).InnerText);
            Assert.Equal("100.00", inf.SelectSingleNode("n:det[@nItem='1']/n:prod/n:vProd", ns).InnerText);
            Assert.Equal("18.00", inf.SelectSingleNode("n:det/n:imposto/n:ICMS/n:ICMS00/n:vICMS", ns).InnerText);
            Assert.Equal("1.65", inf.SelectSingleNode("n:det/n:imposto/n:PIS/n:PISAliq/n:vPIS", ns).InnerText);
            Assert.Equal("9", inf.SelectSingleNode("n:transp/n:modFrete", ns).InnerText);
            Assert.Equal("01", inf.SelectSingleNode("n:pag/n:detPag/n:tPag", ns).InnerText);
            // 120.00 paid against 100.00 leaves 20.00 of change.
            Assert.Equal("20.00", inf.SelectSingleNode("n:pag/n:vTroco", ns).InnerText);

            var assinatura = new SignedXml(xml);
            assinatura.LoadXml((XmlElement)xml.SelectSingleNode("/n:NFe/ds:Signature", ns));
            Assert.Equal("#NFe" + chave, ((Reference)assinatura.SignedInfo.References[0]).Uri);
            // Passing true checks only the signature and not the certificate chain, which a
            // self-signed certificate could not pass.
            Assert.True(assinatura.CheckSignature(certificado, true));
        }

        [Fact]
        public void GeraNFe_de_NFCe_em_contingencia_offline_fica_guardada_sem_ir_a_SEFAZ()
        {
            // Called only to install the certificate in the shared configuration; the returned
            // certificate is not needed.
            DadosNFeTeste.CrieCertificado(_pasta);
            var configuracao = DadosNFeTeste.CrieConfiguracao();
            configuracao.ConfiguracaoNFCe.ContingenciaOffLine = true;
            configuracao.ConfiguracaoNFCe.DataHoraAtivacaoContigencia = "2024-05-10 09:00:00";
            configuracao.ConfiguracaoNFCe.Justificativa = "SEFAZ SEM RESPOSTA DESDE AS NOVE";
            var nfce = DadosNFeTeste.CrieNFe(65, 77);
            // With no recipient name the test expects the whole dest group to be left out of the
            // XML.
            nfce.dest.xNome = null;

            var retorno = new ConectorZeusDFe().GeraNFe(new DadosEmissaoNFe { NFe = nfce, ConfiguracaoDFe = configuracao, IdLote = 1 });

            // Offline contingency returns code 100 with protocol "0" without contacting SEFAZ, and
            // the key's emission-type digit at index 34 becomes 9.
            Assert.Equal("100", retorno.SitCodigo);
            Assert.Equal("0", retorno.DocProtocolo);
            Assert.Equal('9', retorno.DocChaAcesso[34]);

            XmlNamespaceManager ns;
            var xml = LeiaXmlGerado("77", ModeloDocumento.NFCe, out ns);
            Assert.Null(xml.SelectSingleNode("/n:NFe/n:infNFe/n:dest", ns));
            Assert.Equal("4", xml.SelectSingleNode("/n:NFe/n:infNFe/n:ide/n:tpImp", ns).InnerText);
            Assert.Equal("SEFAZ SEM RESPOSTA DESDE AS NOVE", xml.SelectSingleNode("/n:NFe/n:infNFe/n:ide/n:xJust", ns).InnerText);
            // The QR code must start with the homologation address, the access key and values the
            // test fixes, including the total 100.00.
            Assert.StartsWith("https://www.homologacao.nfce.fazenda.sp.gov.br/qrcode?p=" + retorno.DocChaAcesso + "|2|2|10|100.00|",
                xml.SelectSingleNode("/n:NFe/n:infNFeSupl/n:qrCode", ns).InnerText);
        }

        [Fact]
        public void ValidacEANGTIN_aceita_so_GTIN_de_prefixo_GS1_que_nao_repete_o_codigo_do_produto()
        {
            // A code that passes comes back unchanged, including an 8-digit one, while an empty or
            // 5-digit code comes back as "SEM GTIN".
            Assert.Equal("7891234567895", Funcoes.ValidacEANGTIN("7891234567895", "1001"));
            Assert.Equal("SEM GTIN", Funcoes.ValidacEANGTIN("", "1001"));
            Assert.Equal("78912345", Funcoes.ValidacEANGTIN("78912345", "1001"));
            Assert.Equal("SEM GTIN", Funcoes.ValidacEANGTIN("12345", "1001"));
            // 140 to 199 are not GS1 prefixes.
            Assert.Equal("SEM GTIN", Funcoes.ValidacEANGTIN("1401234567890", "1001"));
            // An EAN-13 whose digits 7 to 12 are the product code is an internal code.
            Assert.Equal("SEM GTIN", Funcoes.ValidacEANGTIN("7890000012345", "1234"));
        }
    }
}
