/*
 * Extension methods for X509Certificate2. VerificaValidade throws when the expiration date has
 * passed. IsA3 returns true only when the certificate's RSA private key sits in a key container
 * that reports being both removable and a hardware device.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace MivoZa.Controle.Utilitarios
{
    /// <summary>
    /// Classe de extensões do certificado digital
    /// </summary>
    public static class ExtensaoCertificadoDigital
    {
        /// <summary>
        /// Verifica a validade do certificado digital
        /// </summary>
        public static void VerificaValidade(this X509Certificate2 x509Certificate2)
        {
            // GetExpirationDateString gives local time as text, and Convert.ToDateTime parses it
            // back with the current culture.
            DateTime dataVencimento = Convert.ToDateTime(x509Certificate2.GetExpirationDateString());
            // Uses "<=", so a certificate expiring exactly at this instant already counts as
            // expired.
            if (dataVencimento <= DateTime.Now)
            {
                throw new ArgumentException("Certificado digital vencido na data => " + dataVencimento.ToString());
            }
        }

        /// <summary>
        /// Verifica se é certificado A3
        /// </summary>
        public static bool IsA3(this X509Certificate2 x509Certificate2)
        {
            // A null certificate gives false rather than an exception.
            if(x509Certificate2 == null)
            {
                return false;
            }
            bool result = false;
            try
            {
                // Reading PrivateKey can throw, which the catch below handles. The "as" cast
                // yields null for keys that are not RSACryptoServiceProvider, and those report
                // false.
                RSACryptoServiceProvider key = x509Certificate2.PrivateKey as RSACryptoServiceProvider;
                if(key != null)
                {
                    // Both flags must be true. A removable container that is not a hardware device
                    // stays false.
                    if (key.CspKeyContainerInfo.Removable && key.CspKeyContainerInfo.HardwareDevice) result = true;
                }
            }
            catch
            {
                // Any failure while probing the key is reported as not A3.
                result = false;
            }
            return result;
        }
    }
}
