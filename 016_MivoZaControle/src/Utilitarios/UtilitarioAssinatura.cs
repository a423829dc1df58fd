/*
 * Obtains the certificate used for signing from the current user's personal ("My") store, either
 * by serial number or by the user's choice in the Windows selection dialog. Both methods open the
 * store read-only and close it in finally, even when they throw. Both throw a plain Exception with
 * a Portuguese message when nothing is found or chosen.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace MivoZa.Controle.Utilitarios
{
    /// <summary>
    /// Finds the digital certificate that signs the online slip registration in the current user's
    /// store.
    /// </summary>
    public static class UtilitarioAssinatura
    {
        public static X509Certificate2 ObterCertificadoPeloNumero(string numeroSerial)
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                // validOnly is false, so expired certificates with this serial are still found;
                // the check is left to VerificaValidade.
                X509Certificate2Collection encontrados = store.Certificates.Find(X509FindType.FindBySerialNumber, numeroSerial, false);
                if (encontrados.Count == 0)
                    throw new Exception("Certificado digital com número de série " + numeroSerial + " não encontrado.");
                // When several certificates share the serial number, only the first is checked and
                // returned.
                encontrados[0].VerificaValidade();
                return encontrados[0];
            }
            finally
            {
                store.Close();
            }
        }

        public static X509Certificate2 ListareObterDoRepositorio()
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                // FindByTimeValid keeps only certificates whose validity period covers the local
                // current time, so expired ones never appear in the dialog.
                X509Certificate2Collection validos = store.Certificates.Find(X509FindType.FindByTimeValid, DateTime.Now, false);
                X509Certificate2Collection escolhidos = X509Certificate2UI.SelectFromCollection(validos, "Certificados digitais", "Selecione o certificado digital", X509SelectionFlag.SingleSelection);
                // Cancelling the dialog gives an empty collection, which ends up here as an
                // exception.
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
