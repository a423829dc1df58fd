/*
 * Sends one e-mail over SMTP using the stored e-mail settings and reports the outcome as text. It
 * returns an empty string on success, a fixed message when there are no recipients, or the
 * exception message on any failure, so callers must check the returned string rather than catch
 * exceptions.
 */
using DradaRix.Controle.Interfaces.Controladores;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes;
using JalteTia.Utilitarios.Email;
using JalteTia.Utilitarios.Email.SMTP;
using System;
using System.Collections.Generic;
using System.IO;

namespace DradaRix.Controle.Controladores
{
    public class ControladorEmail : IControladorEmail
    {
        public string EnviarEmail(IEmail email, IConfigEmail configuracaoEmail)
        {
            try
            {
                MensagemDeEmail mail = new MensagemDeEmail();
                ProviderDeEmailSMTP smtp = new ProviderDeEmailSMTP();

                List<EnderecoDeEmailAbstrato> destinatarios = new List<EnderecoDeEmailAbstrato>();
                List<EnderecoDeEmailAbstrato> destinatariosOcultos = new List<EnderecoDeEmailAbstrato>();

                smtp.ConfiguracaoSMTP.FromPadrao = new EnderecoDeEmail(configuracaoEmail.EnderecoDeEmail);
                smtp.ConfiguracaoSMTP.ServidorHost = configuracaoEmail.ServidorSmtp;
                // The port is kept as text in the configuration; Convert.ToInt32 throws on
                // non-numeric text, and the catch turns that into the returned message.
                smtp.ConfiguracaoSMTP.Porta = Convert.ToInt32(configuracaoEmail.Porta);
                // The sender address doubles as the login user, and authentication is switched on
                // for every send.
                smtp.ConfiguracaoSMTP.Usuario = configuracaoEmail.EnderecoDeEmail;
                smtp.ConfiguracaoSMTP.Senha = configuracaoEmail.Senha;
                smtp.ConfiguracaoSMTP.UtilizaAutenticacao = true;
                smtp.ConfiguracaoSMTP.SSL = configuracaoEmail.UtilizaSsl;

                // Checked after the SMTP setup but before anything is sent; a null or empty
                // recipient list returns without sending.
                if (email.Destinatarios == null || email.Destinatarios.Count == 0)
                    return "Nenhum destinatário encontrado";

                foreach (String endereco in email.Destinatarios)
                {
                    EnderecoDeEmail endEmail = new EnderecoDeEmail(endereco);
                    destinatarios.Add(endEmail);
                }

                if(email.DestinatariosOcultos != null && email.DestinatariosOcultos.Count > 0)
                {
                    foreach (String endereco in email.DestinatariosOcultos)
                    {
                        EnderecoDeEmail endEmail = new EnderecoDeEmail(endereco);
                        destinatariosOcultos.Add(endEmail);
                    }
                }


                if(email.EnderecoAnexos != null && email.EnderecoAnexos.Count > 0)
                {
                    foreach(String enderecoAnexo in email.EnderecoAnexos)
                    {
                        // Attachment paths that do not exist on disk are skipped without notice,
                        // and the mail still goes out without them.
                        if(File.Exists(enderecoAnexo))
                        {
                            Anexo anexo = new Anexo(enderecoAnexo);
                            mail.Anexo.Add(anexo);
                        }
                    }
                }

                mail.From = new EnderecoDeEmail(configuracaoEmail.EnderecoDeEmail);
                mail.To = destinatarios;
                // Hidden copies are assigned only when at least one exists; otherwise CCo keeps
                // its default.
                if(destinatariosOcultos.Count > 0)
                    mail.CCo = destinatariosOcultos;
                mail.Assunto = email.Assunto;
                // The body text is sent with HTML format.
                mail.Mensagem.Formato = new FormatoHTML();
                mail.Mensagem.Texto = email.Mensagem;

                smtp.enviar(mail);

                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        
    }


}
