/*
 * Sends MensagemDeEmail objects over SMTP with System.Net.Mail, using the shared SMTP
 * configuration. Each send fills the instance field mail from the message: recipients,
 * attachments, subject, HTML flag, priority, sender, reply-to, body and Latin-1 encoding. It then
 * builds a new SmtpClient from the configuration and sends, and the MailMessage is disposed
 * afterwards. Because mail is an instance field, both enviar overloads and enviaEmail work on
 * whatever message it currently holds.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using System.Text;
using JalteTia.Serializacao;

namespace JalteTia.Utilitarios.Email.SMTP
{
    [Serializable]
    public class ProviderDeEmailSMTP : Provider
    {
        public ProviderDeEmailSMTP()
        {
        }

        public ProviderDeEmailSMTP(ObjetoSerializacao Dicionario)
            : base(Dicionario)
        {
        }

        protected override Configuracao  obtemConfiguracao()
        {
            // The configuration comes from SMTPConfiguracaoDeEmail.obtemInstancia and is fetched
            // once, by the base constructor.
            return SMTPConfiguracaoDeEmail.obtemInstancia();
        }

        public override string obtemIdDoProvider()
        {
            return GetType().FullName;
        }

        MailMessage mail;

        public override void enviar(MensagemDeEmail email)
        {
            // Each call creates a new MailMessage and disposes it in finally, even when sending
            // throws. Disposing it also disposes its attachments and the Anexo streams they wrap.
            mail = new MailMessage();
            try
            {
                enviaEmail(email);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                mail.Dispose();
            }
        }

        public override void enviar(IList<MensagemDeEmail> emails)
        {
            // Each email gets its own message; the previous one is disposed before the next is
            // created, and the last in finally. The first email that throws stops the rest.
            mail = new MailMessage(); 
            try
            {
                foreach (MensagemDeEmail email in emails)
                {
                    mail.Dispose();
                    mail = new MailMessage();
                    enviaEmail(email);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                mail.Dispose();
            }
        }

        public SMTPConfiguracaoDeEmail ConfiguracaoSMTP
        {
            // Casts the base configuration, so a configuration of any other type throws
            // InvalidCastException whenever this property is read.
            get { return (SMTPConfiguracaoDeEmail)ConfiguracaoDoProvider; }
        }

        private void validaConfiguracao()
        {
            string erro = string.Empty;
            if (string.IsNullOrEmpty(ConfiguracaoSMTP.ServidorHost))
                erro += "Servidor Host não informado!\n\r";
            if (ConfiguracaoSMTP.UtilizaAutenticacao && string.IsNullOrEmpty(ConfiguracaoSMTP.Senha) && string.IsNullOrEmpty(ConfiguracaoSMTP.Usuario))
                erro += "Serviço marcado para utilizar autenticação, porém o usuário e a senha não foram informados!\n\r";
                
            if(ConfiguracaoSMTP.ReplyTo == null)
                erro += "Endereço de resposta e retorno não configurados!\n\r";
            
            if(! string.IsNullOrEmpty(erro))
                throw new Exception(erro);
        }

        private void enviaEmail(MensagemDeEmail email)
        {
            if(email == null) throw new ArgumentException("Objeto MensagemDeEmail não instanciado");
            // mail must already hold a new MailMessage, and only the enviar overloads create one.
            preparaEmail(mail, email);

            SmtpClient smtp = new SmtpClient();
            // Credentials are set from Usuario and Senha on every send; UtilizaAutenticacao is not
            // consulted here.
            smtp.Credentials = new NetworkCredential(ConfiguracaoSMTP.Usuario, ConfiguracaoSMTP.Senha);
            smtp.Host = ConfiguracaoSMTP.ServidorHost;
            // A configured port of 465 is used as 587 and any other port passes through, e.g. 25
            // stays 25.
            smtp.Port = ConfiguracaoSMTP.Porta == 465 ? 587 : ConfiguracaoSMTP.Porta;
            smtp.EnableSsl = ConfiguracaoSMTP.SSL;
            smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
            smtp.Send(mail);
        }

        private void preparaEmail(MailMessage mail, MensagemDeEmail email)
        {
            montaTo(mail, email);
            montaCc(mail, email);
            montaBcc(mail, email);
            montaAnexos(mail, email);
            mail.Subject = email.Assunto;
            // The HTML flag comes from comparing the body's Formato with Formato.HTML by name.
            mail.IsBodyHtml = email.Mensagem.Formato.Equals(Formato.HTML);
            // NORMAL maps to Normal and BAIXA to Low. Anything else, ALTA included, falls through
            // to High.
            if(email.PrioridadeDoEmail.Equals(PrioridadeDoEmail.NORMAL))
                mail.Priority = MailPriority.Normal;
            else if(email.PrioridadeDoEmail.Equals(PrioridadeDoEmail.BAIXA))
                mail.Priority = MailPriority.Low;
            else
                mail.Priority = MailPriority.High;
            
            // From must be set, because obtemMailAddress reads its address and Display.
            mail.From = obtemMailAddress(email.From);
            if(ConfiguracaoSMTP.ReplyTo != null)
                mail.ReplyTo = obtemMailAddress(ConfiguracaoSMTP.ReplyTo);
            
            // The body is read through Mensagem.Texto, so this is where the HTML wrapper is added
            // when the format is HTML.
            mail.Body = email.Mensagem.Texto;
            configuraEnconding(mail);
        }

        private void configuraEnconding(MailMessage mail)
        {
            // Both the subject and the body are encoded as ISO-8859-1.
            mail.SubjectEncoding = System.Text.Encoding.GetEncoding("ISO-8859-1");
            mail.BodyEncoding = System.Text.Encoding.GetEncoding("ISO-8859-1");
        }

        private MailAddress obtemMailAddress(EnderecoDeEmail endereco)
        {
            return new MailAddress(endereco.obtemEndereco(), endereco.Display);
        }

        private void montaTo(MailMessage mail, MensagemDeEmail email)
        {
            foreach (EnderecoDeEmailAbstrato endereco in email.To)
            {
                // An entry may be a list whose obtemEndereco returns comma-separated addresses.
                // MailAddressCollection.Add parses that string into separate recipients.
                mail.To.Add(endereco.obtemEndereco());
            }
        }

        private void montaCc(MailMessage mail, MensagemDeEmail email)
        {
            foreach (EnderecoDeEmailAbstrato endereco in email.Cc)
            {
                mail.CC.Add(endereco.obtemEndereco());
            }
        }

        private void montaBcc(MailMessage mail, MensagemDeEmail email)
        {
            foreach (EnderecoDeEmailAbstrato endereco in email.CCo)
            {
                mail.Bcc.Add(endereco.obtemEndereco());
            }
        }

        private void montaAnexos(MailMessage mail, MensagemDeEmail email)
        {
            foreach (Anexo anexo in email.Anexo)
            {
                // Each attachment wraps the Anexo stream itself and is named by NomeDoArquivo.
                mail.Attachments.Add(new Attachment(anexo.Stream, anexo.NomeDoArquivo));
            }
        }

        public override string ToString()
        {
            return GetType().Name;
        }
    }
}
