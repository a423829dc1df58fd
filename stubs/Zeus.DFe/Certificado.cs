// Stand-in for DFe.Utils.ConfiguracaoCertificado and DFe.Utils.Assinatura.CertificadoDigital of the
// Zeus DFe library: the signing certificate, taken from the current user's personal store by its
// serial number (A1 installed in the store, or an A3 token seen through the store), or read from a
// PFX file.
using System;
using System.Security.Cryptography.X509Certificates;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("MDFe")]

namespace DFe.Utils
{
    public enum TipoCertificado
    {
        A1Repositorio,
        A1Arquivo,
        A3
    }

    public class ConfiguracaoCertificado
    {
        public TipoCertificado TipoCertificado { get; set; }

        /// <summary>Serial number of the certificate in the store.</summary>
        public string Serial { get; set; }

        /// <summary>PFX file and its password, for A1Arquivo.</summary>
        public string Arquivo { get; set; }

        public string Senha { get; set; }

        /// <summary>Keeps the certificate once read, so the store (or an A3 PIN) is asked once.</summary>
        public bool ManterDadosEmCache { get; set; }

        internal X509Certificate2 CertificadoEmCache { get; set; }
    }
}

namespace DFe.Utils.Assinatura
{
    public static class CertificadoDigital
    {
        /// <summary>
        /// The certificate the configuration names; throws when it is missing or has expired.
        /// </summary>
        public static X509Certificate2 ObterCertificado(ConfiguracaoCertificado configuracao)
        {
            if (configuracao.ManterDadosEmCache && configuracao.CertificadoEmCache != null)
                return configuracao.CertificadoEmCache;

            X509Certificate2 certificado = configuracao.TipoCertificado == TipoCertificado.A1Arquivo
                ? new X509Certificate2(configuracao.Arquivo, configuracao.Senha, X509KeyStorageFlags.Exportable)
                : ObterCertificadoPeloNumero(configuracao.Serial);

            if (certificado.NotAfter < DateTime.Now)
                throw new Exception("O certificado digital " + certificado.SerialNumber + " venceu em " + certificado.NotAfter.ToShortDateString() + ".");

            if (configuracao.ManterDadosEmCache)
                configuracao.CertificadoEmCache = certificado;
            return certificado;
        }

        /// <summary>The certificate with this serial number in the current user's store.</summary>
        public static X509Certificate2 ObterCertificadoPeloNumero(string numeroSerial)
        {
            if (string.IsNullOrEmpty(numeroSerial))
                throw new ArgumentException("O número de série do certificado digital não foi informado.");

            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
            try
            {
                var encontrados = store.Certificates.Find(X509FindType.FindBySerialNumber, numeroSerial, false);
                if (encontrados.Count == 0)
                    throw new Exception("Certificado digital com número de série " + numeroSerial + " não encontrado.");
                return encontrados[0];
            }
            finally
            {
                store.Close();
            }
        }

        /// <summary>Lets the user choose one of the store's valid certificates.</summary>
        public static X509Certificate2 ListareObterDoRepositorio()
        {
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
            try
            {
                var validos = store.Certificates.Find(X509FindType.FindByTimeValid, DateTime.Now, false);
                var escolhidos = X509Certificate2UI.SelectFromCollection(validos, "Certificados digitais",
                    "Selecione o certificado digital", X509SelectionFlag.SingleSelection);
                if (escolhidos.Count == 0)
                    throw new Exception("Nenhum certificado digital foi selecionado.");
                return escolhidos[0];
            }
            finally
            {
                store.Close();
            }
        }
    }
}
