/*
 * Sends HTML emails over SMTP and reports the outcome as a Retorno instead of throwing.
 * EnviarEmail copies the SMTP settings into a new provider, builds the message from an EnvioEmail
 * and sends it. EnviarEmails calls it for each item of a list in order, and the third method
 * builds a fixed configuration and recipient before delegating to it. All three return
 * Retorno(true) on success and a Retorno with false and a message on failure.
 */
using GalraRex.DominioProblema.Email;
using JalteTia.DominioProblema;
using JalteTia.Utilitarios.Email;
using JalteTia.Utilitarios.Email.SMTP;
using System;
using System.Collections.Generic;
using System.IO;

namespace GalraRex.Controle.Uteis
{
    public abstract class UtilitarioEmail
    {
        public static Retorno EnviarEmail(ConfiguracaoSMTP configuracaoSMTP, EnvioEmail envio)
        {
            try
            {

                ProviderDeEmailSMTP provedor = new ProviderDeEmailSMTP();
                MensagemDeEmail email = new MensagemDeEmail();
                List<EnderecoDeEmailAbstrato> destinatariosDoEmail = new List<EnderecoDeEmailAbstrato>();
                List<EnderecoDeEmailAbstrato> destinatariosOcultosDoEmail = new List<EnderecoDeEmailAbstrato>();

                provedor.ConfiguracaoSMTP.FromPadrao = new EnderecoDeEmail(configuracaoSMTP.Usuario);
                provedor.ConfiguracaoSMTP.Usuario = configuracaoSMTP.Usuario;
                provedor.ConfiguracaoSMTP.ServidorHost = configuracaoSMTP.Servidor;
                // int.Parse throws on a non-numeric or empty port. The exception is caught below
                // and returned as a failed Retorno before anything is sent.
                provedor.ConfiguracaoSMTP.Porta = int.Parse(configuracaoSMTP.Porta);
                provedor.ConfiguracaoSMTP.UtilizaAutenticacao = true;
                provedor.ConfiguracaoSMTP.Senha = configuracaoSMTP.Senha;
                provedor.ConfiguracaoSMTP.SSL = configuracaoSMTP.SSL;

                foreach (string dest in envio.Destinatarios)
                {
                    destinatariosDoEmail.Add(new EnderecoDeEmail(dest));
                }

                // Blind copies are added only when the configuration enables them. Otherwise
                // DestinatariosOcultos is ignored and CCo is left as the new message had it.
                if (configuracaoSMTP.EnviarCopiaOculta)
                {
                    foreach (string destOculto in envio.DestinatariosOcultos)
                    {
                        destinatariosOcultosDoEmail.Add(new EnderecoDeEmail(destOculto));
                    }
                    email.CCo = destinatariosOcultosDoEmail;
                }

                email.Assunto = envio.Assunto;
                email.Mensagem.Formato = new FormatoHTML();
                email.Mensagem.Texto = envio.Mensagem;
                email.To = destinatariosDoEmail;
                email.From = new EnderecoDeEmail(configuracaoSMTP.Usuario);

                // Attachments are checked before sending. The first path that does not exist ends
                // the method with a failure naming that path, and nothing is sent.
                foreach (string unidade in envio.Anexos)
                {
                    if (File.Exists(unidade))
                    {
                        email.Anexo.Add(new Anexo(unidade));
                    }
                    else
                    {
                        return new Retorno(false, "arquivo anexado não encontrado: " + unidade);
                    }
                }

                provedor.enviar(email);// envia o e-mail
                return new Retorno(true);
            }
            catch (Exception ex)
            {
                // Any exception from configuration, message building or sending becomes a failed
                // Retorno carrying the exception message.
                return new Retorno(false, ex.Message);
            }
        }

        public static Retorno EnviarEmails(ConfiguracaoSMTP configuracaoSMTP, List<EnvioEmail> envios)
        {
            // Stops at the first failure and returns that Retorno, and emails sent before it stay
            // sent. An empty list returns success.
            foreach (EnvioEmail envio in envios)
            {
                Retorno ret = EnviarEmail(configuracaoSMTP, envio);
                if (!ret.Status)
                    return ret;
            }
            return new Retorno(true);
        }

        public static Retorno EnviarEmailRaldaTec(string assunto, string mensagem, string destinatario)
        {
            ConfiguracaoSMTP email = new ConfiguracaoSMTP();

            email.Usuario = "naoresponda@empresa.example";
            email.Senha = "SENHA_SMTP";
            email.Servidor = "mail.empresa.example";
            email.Porta = "587";
            email.SSL = false;
            // Subject and message are also set on envio below, and envio is where EnviarEmail
            // reads them from.
            email.Assunto = assunto;
            email.Mensagem = mensagem;

            EnvioEmail envio = new EnvioEmail();
            envio.Assunto = assunto;
            envio.Mensagem = mensagem;
            envio.Destinatarios.Add("ferramentasadm@empresa.example");
            // The fixed recipient is always added, and the caller's address is added only when it
            // is non-empty.
            if (!string.IsNullOrEmpty(destinatario))
                envio.Destinatarios.Add(destinatario);

            Retorno ret = EnviarEmail(email, envio);
            if (!ret.Status)
                return ret;

            return new Retorno(true);
        }
    }
}
