/*
 * Builds and sends e-mails with PDF attachments through UtilitarioEmail. EnviarEmail sends one
 * boleto file to the payer's registered addresses using the SMTP settings in that boleto's
 * configuration, and returns the Retorno unchanged. EnviarEmailServico sends a service note's
 * DANFe PDF to the given recipients through the default boleto SMTP configuration. It also
 * attaches whichever boleto files generated for that note exist on disk, and turns the outcome
 * into a status text. Both methods add the SMTP user as a hidden recipient.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MivoZa.DominioProblema.Entidades;
using JalteTia.DominioProblema;
using MivoZa.FachadaPersistencia.Fachadas;
using GalraRex.Controle.Uteis;
using GalraRex.DominioProblema.Email;
using System.IO;
using JalteTia.Seguranca.Contexto;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.DominioProblema.Constantes;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using GalraRex.FachadaPersistencia.Fachadas;

namespace MivoZa.Controle.Processos
{
    public abstract class ProcessosEmail
    {
        public static Retorno EnviarEmail(ConfiguracaoBoleto configuracao, Boleto boleto)
        {
            FachadaBoletos fachada = new FachadaBoletos();
            List<string> emailsDestinatario = fachada.ObterEmailsBoletoCliente(boleto.Pagador.Codigo);

            EnvioEmail mail = new EnvioEmail();

            // The recipient check runs before any message field is filled, so a payer without
            // addresses fails without contacting the SMTP server.
            if (emailsDestinatario.Count == 0)
                return new Retorno(false, "Nenhum e-mail do destinatário foi encontrado!");

            mail.Assunto = configuracao.ConfiguracaoSMTP.Assunto;
            mail.Mensagem = configuracao.ConfiguracaoSMTP.Mensagem;
            mail.Destinatarios = emailsDestinatario;
            mail.DestinatariosOcultos.Add(configuracao.ConfiguracaoSMTP.Usuario);
            // The path joins directory and file name with a backslash, and the file's existence is
            // not checked here.
            mail.Anexos.Add(configuracao.DiretorioArquivoBoleto + "\\" + boleto.NomeArquivo);

            return (UtilitarioEmail.EnviarEmail(configuracao.ConfiguracaoSMTP, mail));
        }

        public static string EnviarEmailServico(long numeroNota, List<string> destinatarios, string mensagem, string assunto)
        {
            IFachadaConfiguracaoNFSe fachada = CriadorFachadas.CrieFachadaConfiguracaoNFSe();
            FachadaBoletos fachadaBoletos = new FachadaBoletos();
            // The NFS-e configuration is looked up by the code of the company stored in the
            // current session, and its diretorio locates the DANFe file.
            IConfiguracaoNFSe configuracao = fachada.ObterConfiguracaoNFSe(ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(ConstantesSessao.ObtenhaInstancia().EmpresaLogada).Codigo);

            RetornoConsulta<Boleto> boletos = fachadaBoletos.ObterBoletosGeradosServico(numeroNota);
            int quantidadeBoletoSemArquivo = 0;
            ConfiguracaoSMTP smtp = new FachadaConsultaCadastroGeral().ObterConfiguracaoSMTPPadraoBoleto();

            if (smtp == null) return "Nenhuma configuração SMTP foi encontrada ou configuração de e-mail no boleto não informada!";
            EnvioEmail mail = new EnvioEmail();
            
            // For example, diretorio "C:\nfse" and note 123 give "C:\nfse\Danfe\123.pdf"; a
            // missing DANFe cancels the whole send.
            String caminho_destino = configuracao.diretorio + "\\Danfe\\" + numeroNota.ToString() + ".pdf";

            if (!File.Exists(caminho_destino))
                return "Arquivo DANFe não encontrado! o envio do e-mail foi cancelado";

            mail.Anexos.Add(configuracao.diretorio + "\\Danfe\\" + numeroNota.ToString() + ".pdf");

            Retorno retorno;
            if (boletos.Registros != null && boletos.Registros.Count > 0)
            {
                // Every boleto's path is built from the first boleto's configuration directory.
                ConfiguracaoBoleto configuracaoBoleto = boletos.Registros.FirstOrDefault().Configuracao;

                foreach (Boleto boleto in boletos.Registros)
                {
                    // A missing boleto file is only counted and skipped, so the e-mail still goes
                    // out without it.
                    if (!File.Exists(configuracaoBoleto.DiretorioArquivoBoleto + "\\" + boleto.NomeArquivo))
                    {
                        quantidadeBoletoSemArquivo++;
                        continue;
                    }

                    mail.Anexos.Add(configuracaoBoleto.DiretorioArquivoBoleto + "\\" + boleto.NomeArquivo);
                }
            }

            mail.Assunto = assunto;
            mail.Mensagem = mensagem;
            mail.Destinatarios = destinatarios;
            mail.DestinatariosOcultos.Add(smtp.Usuario);
            retorno = UtilitarioEmail.EnviarEmail(smtp, mail);

            if (retorno.Status)
            {
                // For example, 1 of 3 boletos missing gives "...porem 1 dos 3 boletos não foram
                // enviados".
                if (quantidadeBoletoSemArquivo > 0)
                    return "E-mail referente a Nota " + numeroNota.ToString() + " enviado, porem " + quantidadeBoletoSemArquivo.ToString() + " dos " + boletos.Registros.Count.ToString() + " boletos não foram enviados";
                else
                    return "E-mail referente a Nota " + numeroNota.ToString() + " enviado com sucesso!";
            }
            else
            {
                // On failure the mail utility's message is returned as is, without the count of
                // skipped boletos.
                return retorno.Mensagem;
            }
        }
    }
}
