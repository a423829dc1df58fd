/*
 * Builds the inputs that the NF-e tests hand to the adapter and connector: one invoice of a single
 * item, the company's fiscal settings and a signing certificate. CrieNFe and CrieConfiguracao only
 * fill objects. CrieCertificado also writes a PFX file and stores it in the process-wide
 * ConfiguracaoServico.Instancia, so it must run before any issue call that signs. The small
 * classes at the end are plain property bags for the IDadosEmissaoNFe and IConfiguracao*
 * interfaces the adapter reads.
 */
extern alias ZeusNFe;
using System;
using System.IO;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces;
using BRIREVAN.Utilidades.LeitorNFe.Conceitos_NFe;
using BRIREVAN.Utilidades.LeitorNFe.Enumeradores;
using BRIREVAN.Utilidades.LeitorNFe.Intefaces;
using DFe.Utils;
using ZeusNFe::NFe.Utils;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace EnterpriseApplications.Tests.ZeusConector
{
    /// <summary>
    /// What the interop host hands to the NF-e adapter: the invoice data, the company's fiscal
    /// settings and the signing certificate (a self-signed one made here).
    /// </summary>
    internal static class DadosNFeTeste
    {
        /// <summary>
        /// Shared by the emitter, the certificate's subject name and the access-key pattern the
        /// tests check, so all three stay consistent.
        /// </summary>
        public const string CnpjEmitente = "12345678000195";

        /// <summary>
        /// modelo is 55 for NF-e or 65 for NFC-e in the tests, and numero becomes nNF, which
        /// appears both in the access key and in the name of the written XML file.
        /// </summary>
        public static NFe CrieNFe(int modelo, int numero)
        {
            var nfe = new NFe();
            nfe.ide.cUF = 35;
            nfe.ide.natOp = "VENDA DE MERCADORIA";
            nfe.ide.mod = modelo;
            nfe.ide.serie = 1;
            nfe.ide.nNF = numero;
            // The year and month of dhEmi give the "2405" that follows the UF code 35 in the
            // access key.
            nfe.ide.dhEmi = "2024-05-10T10:30:00-03:00";
            nfe.ide.dhSaiEnt = "2024-05-10T11:00:00-03:00";
            nfe.ide.tpNF = 1;
            nfe.ide.idDest = 1;
            nfe.ide.cMunFG = 3550308;
            nfe.ide.tpEmis = 1;
            nfe.ide.finNFe = 1;
            nfe.ide.indFinal = 1;
            nfe.ide.indPres = 1;
            // Homologation is written as tpAmb "2", and in that environment the generated XML
            // replaces the recipient name with the fixed no-fiscal-value text.
            nfe.ide.tpAmb = TpcnTipoAmbiente.taHomologacao;

            nfe.emit.CNPJ = CnpjEmitente;
            nfe.emit.xNome = "EMPRESA TESTE LTDA";
            nfe.emit.xFant = "EMPRESA TESTE";
            nfe.emit.IE = "111222333444";
            nfe.emit.CRT = 3;
            Endereco(nfe.emit.EnderEmit_Interop, "RUA DAS FLORES", "SAO PAULO", "SP", 3550308);

            nfe.dest.CNPJ = "98765432000198";
            nfe.dest.xNome = "CLIENTE TESTE SA";
            nfe.dest.indIEDest = TpcnindIEDest.inNaoContribuinte;
            Endereco(nfe.dest.enderDest_Interop, "AVENIDA BRASIL", "SAO PAULO", "SP", 3550308);

            var det = new Det();
            det.Prod.nItem = 1;
            det.Prod.cProd = "1001";
            det.Prod.cEAN = "7891234567895";
            det.Prod.xProd = "CAFE TORRADO 500G";
            det.Prod.NCM = "09012100";
            det.Prod.CFOP = "5102";
            det.Prod.uCom = "UN";
            // Quantity 2 at 50 each gives vProd 100, which the XML shows as "100.00".
            det.Prod.qCom = 2;
            det.Prod.vUnCom = 50;
            det.Prod.vProd = 100;
            det.Prod.uTrib = "UN";
            det.Prod.qTrib = 2;
            det.Prod.vUnTrib = 50;
            det.Prod.indTot = 1;
            // Each tax is its rate on a base of 100, so the value equals the rate: ICMS 18% gives
            // 18, PIS 1.65% gives 1.65 and COFINS 7.6% gives 7.6.
            det.Imposto.ICMS.CST = "00";
            det.Imposto.ICMS.vBC = 100;
            det.Imposto.ICMS.pICMS = 18;
            det.Imposto.ICMS.vICMS = 18;
            det.Imposto.PIS.CST = "01";
            det.Imposto.PIS.vBC = 100;
            det.Imposto.PIS.pPIS = 1.65;
            det.Imposto.PIS.vPIS = 1.65;
            det.Imposto.COFINS.CST = "01";
            det.Imposto.COFINS.vBC = 100;
            det.Imposto.COFINS.pCOFINS = 7.6;
            det.Imposto.COFINS.vCOFINS = 7.6;
            nfe.det.Add(det);

            // The totals repeat the single item's values, and vNF 100 is the amount the payment is
            // measured against.
            nfe.Total_Interop.ICMSTot.vBC = 100;
            nfe.Total_Interop.ICMSTot.vICMS = 18;
            nfe.Total_Interop.ICMSTot.vProd = 100;
            nfe.Total_Interop.ICMSTot.vPIS = 1.65;
            nfe.Total_Interop.ICMSTot.vCOFINS = 7.6;
            nfe.Total_Interop.ICMSTot.vNF = 100;
            nfe.Transp.ModFrete = (int)TpcnModalidadeFrete.mfSemFrete;
            // Paying 120 against vNF 100 is what makes the generated XML carry 20.00 of change.
            nfe.pag.PagItem.Add(new PagItem { TPag = (int)TpcnFormaPagamento.fpDinheiro, VPag = 120 });
            nfe.InfAdic.infCpl = "PEDIDO 42";
            return nfe;
        }

        /// <summary>
        /// Fills the same fixed street number, district, postcode, country and phone into an
        /// address, changing only the street, city, UF and city code.
        /// </summary>
        private static void Endereco(Endereco endereco, string logradouro, string municipio, string uf, int codigoMunicipio)
        {
            endereco.xLgr = logradouro;
            endereco.nro = "100";
            endereco.xCpl = "";
            endereco.xBairro = "CENTRO";
            endereco.cMun = codigoMunicipio;
            endereco.xMun = municipio;
            endereco.UF = uf;
            // As an int the postcode loses its leading zero, and the generated XML writes it
            // padded back to eight digits as "01310100".
            endereco.CEP = 1310100;
            endereco.cPais = 1058;
            endereco.xPais = "BRASIL";
            endereco.fone = "1133334444";
        }

        /// <summary>
        /// The company's settings. The certificate type is left blank: Mono's certificate store
        /// keeps no private keys, so the certificate is handed to the shared service
        /// configuration instead (CrieCertificado), whose type settings other than A1/A3 keep.
        /// </summary>
        public static ConfiguracaoDFe CrieConfiguracao()
        {
            // The NFC-e token and CSC are the settings the offline-contingency test builds on,
            // adding the contingency flag, its start time and justification.
            return new ConfiguracaoDFe
            {
                CodigoUF = 35,
                ConfiguracaoNFe = new ConfiguracaoNFe { TipoCertificado = "", NumeroSerieCertificado = "", ProtocoloSeguranca = "TLS", TimeOut = 3000 },
                ConfiguracaoNFCe = new ConfiguracaoNFCe { IdToken = "000001", CSC = "0123456789ABCDEF0123456789ABCDEF" }
            };
        }

        /// <summary>
        /// A self-signed RSA certificate, written as a PFX file, that the service configuration of
        /// the process signs with.
        /// </summary>
        public static System.Security.Cryptography.X509Certificates.X509Certificate2 CrieCertificado(string pasta)
        {
            // A 2048-bit RSA key pair is generated on every call, so each test signs with a fresh
            // key.
            var aleatorio = new SecureRandom();
            var gerador = new RsaKeyPairGenerator();
            gerador.Init(new KeyGenerationParameters(aleatorio, 2048));
            AsymmetricCipherKeyPair chaves = gerador.GenerateKeyPair();

            var nome = new X509Name("CN=EMPRESA TESTE LTDA:" + CnpjEmitente);
            var certificador = new X509V3CertificateGenerator();
            // A random 64-bit probable prime serves as a positive serial number.
            certificador.SetSerialNumber(BigInteger.ProbablePrime(64, aleatorio));
            // Issuer and subject are the same name, so the certificate signs itself with its own
            // private key.
            certificador.SetIssuerDN(nome);
            certificador.SetSubjectDN(nome);
            // Validity starts one day back so a clock slightly behind still finds the certificate
            // valid, and it lasts 30 days.
            certificador.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            certificador.SetNotAfter(DateTime.UtcNow.AddDays(30));
            certificador.SetPublicKey(chaves.Public);
            var certificado = certificador.Generate(new Asn1SignatureFactory("SHA256WITHRSA", chaves.Private, aleatorio));

            var pkcs12 = new Pkcs12StoreBuilder().Build();
            // The PFX holds the private key under alias "teste" with the certificate as its chain,
            // protected by the password used again below.
            pkcs12.SetKeyEntry("teste", new AsymmetricKeyEntry(chaves.Private), new[] { new X509CertificateEntry(certificado) });
            var arquivo = Path.Combine(pasta, "certificado.pfx");
            using (var saida = File.Create(arquivo))
                pkcs12.Save(saida, "senha".ToCharArray(), aleatorio);

            // Replaces the certificate of the shared service configuration, which the signing code
            // then loads from this file as an A1 file certificate.
            ConfiguracaoServico.Instancia.Certificado = new ConfiguracaoCertificado
            {
                TipoCertificado = TipoCertificado.A1Arquivo,
                Arquivo = arquivo,
                Senha = "senha"
            };
            // Loaded from the same PFX, so the caller can check the generated signature against
            // the certificate that made it.
            return new System.Security.Cryptography.X509Certificates.X509Certificate2(arquivo, "senha");
        }
    }

    /// <summary>
    /// Passed to GeraNFe; Reenvio, ConsultarChave and EnviarNFCeContingenciaParaSEFAZ stay false
    /// because no test sets them.
    /// </summary>
    internal class DadosEmissaoNFe : IDadosEmissaoNFe
    {
        public INFe NFe { get; set; }
        public IConfiguracaoDFe ConfiguracaoDFe { get; set; }
        public int IdLote { get; set; }
        public bool Reenvio { get; set; }
        public bool ConsultarChave { get; set; }
        public bool EnviarNFCeContingenciaParaSEFAZ { get; set; }
    }

    /// <summary>
    /// CrieConfiguracao sets only the UF code and the two nested settings, leaving the RT and CSRT
    /// fields null or zero.
    /// </summary>
    internal class ConfiguracaoDFe : IConfiguracaoDFe
    {
        public int CodigoUF { get; set; }
        public string RTCNPJ { get; set; }
        public string RTContato { get; set; }
        public string RTEmail { get; set; }
        public string RTTelefone { get; set; }
        public int idCSRT { get; set; }
        public string CSRT { get; set; }
        public bool ImprimirNomeFantasiaEmitente { get; set; }
        public IConfiguracaoNFe ConfiguracaoNFe { get; set; }
        public IConfiguracaoNFCe ConfiguracaoNFCe { get; set; }
    }

    internal class ConfiguracaoNFe : IConfiguracaoNFe
    {
        public string TipoCertificado { get; set; }
        public string NumeroSerieCertificado { get; set; }
        public string ProtocoloSeguranca { get; set; }
        public int TimeOut { get; set; }
        public string Logo { get; set; }
        public bool ImprimirValorTotalProdutoLiquido { get; set; }
    }

    internal class ConfiguracaoNFCe : IConfiguracaoNFCe
    {
        public string IdToken { get; set; }
        public string CSC { get; set; }
        public bool ContingenciaOffLine { get; set; }
        public string DataHoraAtivacaoContigencia { get; set; }
        public string Justificativa { get; set; }
        public bool ImpressaoResumida { get; set; }
    }
}
