/*
 * Holds the settings for emailing an NFS-e: note and RPS numbers, recipients, message, SMTP
 * server, credentials, attachment path and options. The constructor creates the recipient list, so
 * AdicionarEmailDestinatario can append at once. Port and SSL are kept as text.
 */
using System.Collections.Generic;
using GalraRex.Controle.Controladores.Interopabilidade.interfaces;

namespace GalraRex.Controle.Controladores.Interopabilidade
{
    public class EmailNfseInterop : IEmailNfseInterop
    {

        public string NumeroRps { get; set; }
        public string NumeroNota { get; set; }
        public List<string> EmailsDestinatarios { get; set; }
        public string Assunto { get; set; }
        public string Mensagem { get; set; }
        public string ServidorSmtp { get; set; }
        public string Usuario { get; set; }
        public string Senha { get; set; }
        public string Porta { get; set; }
        public string SSL { get; set; }
        public string PathNfse { get; set; }
        public bool EnviarCopiaOculta { get; set; }
        public string ConfiguracaoBoleto { get; set; }

        /// <summary>
        /// Ensures EmailsDestinatarios starts as an empty list rather than null.
        /// </summary>
        public EmailNfseInterop()
        {
            EmailsDestinatarios = new List<string>();
        }

        /// <summary>
        /// Appends without checking, so duplicate or empty addresses are kept as given. It fails if
        /// EmailsDestinatarios was later set to null.
        /// </summary>
        public void AdicionarEmailDestinatario(string email)
        {
            EmailsDestinatarios.Add(email);
        }
    }

}
