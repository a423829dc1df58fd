using System;
using System.IO;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Enumeradores;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.DominioProblema.Constantes;
using JalteTia.Seguranca.Contexto;
using JalteTia.Utilitarios.Email;
using JalteTia.Utilitarios.Email.SMTP;
using PelsaNex.Servicos;

namespace PelsaNex
{
    /// <summary>
    /// Connector of the fiscal documents (NF-e, NFC-e, NFS-e) to the document service: it builds
    /// their messages, sends them through the company's Dorravia connection and names their model.
    /// </summary>
    public class ConectorDFe
    {
        /// <summary>
        /// Name of the document model in the messages: 55 is "NFe" and 65 is "NFCe".
        /// </summary>
        public static string ModeloDocumento(int modelo)
        {
            return modelo == 65 ? "NFCe" : "NFe";
        }

        /// <summary>
        /// Sends the RPS of the service invoice; the answer carries the service's situation.
        /// </summary>
        public IRetornoDocumentoFiscal GeraNfse(IDadosEmissaoDFe dadosEmissao)
        {
            string xml = new UtilitarioNfSe().GerarXml(dadosEmissao.NFSe);
            return new ConectorDorravia(dadosEmissao.CodigoEmpresa, "NFSe").EnviaDocumento(xml);
        }

        public IRetornoConsultaDocumentoFiscal NfseConsulta(IDadosConsultaDfe dadosConsulta)
        {
            string xml = new UtilitarioNfSe().ConsultaNFSe(dadosConsulta);
            return new ConectorDorravia(dadosConsulta.CodigoEmpresa, "NFSe").ConsultaDocumentoFiscal(xml);
        }

        /// <summary>
        /// The NF-e messages carry no company code: they go through the Dorravia connection of the
        /// company logged in.
        /// </summary>
        private static ConectorDorravia ConexaoEmpresaLogada(int modelo)
        {
            long empresa = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(ConstantesSessao.ObtenhaInstancia().EmpresaLogada).Codigo;
            return new ConectorDorravia(empresa.ToString(), ModeloDocumento(modelo));
        }

        /// <summary>
        /// Sends the NF-e (or NFC-e); the answer carries the service's situation and, when
        /// authorised (100 or 101), the key, protocol and base64 documents.
        /// </summary>
        public IRetornoDocumentoFiscal GeraNFe(IDadosEmissaoNFe dadosEmissaoNFe)
        {
            string xml = new UtilitarioNFe().GerarXml(dadosEmissaoNFe.NFe);
            return ConexaoEmpresaLogada(dadosEmissaoNFe.NFe.ide.mod).EnviaDocumento(xml);
        }

        public IRetornoConsultaDocumentoFiscal NfeConsulta(IDadosConsultaNFe dadosConsultaNFe)
        {
            string xml = new UtilitarioNFe().ConsultaNFe(dadosConsultaNFe);
            return ConexaoEmpresaLogada(dadosConsultaNFe.Modelo).ConsultaDocumentoFiscal(xml);
        }

        /// <summary>
        /// Sends an event (its type is EveTp) and returns the service's description of the answer.
        /// </summary>
        private string EnviaEvento(IDadosEnvioEventoNFe dadosEvento)
        {
            string xml = new UtilitarioNFe().EnvioEvento(dadosEvento);
            return ConexaoEmpresaLogada(dadosEvento.Modelo).EnviaDocumento(xml).SitDescricao;
        }

        public string NfeCancelamentoEvento(IDadosEnvioEventoNFe dadosCancelamentoNFe)
        {
            return EnviaEvento(dadosCancelamentoNFe);
        }

        public string GeraCCe(IDadosEnvioEventoNFe dadosCartaCorrecao)
        {
            return EnviaEvento(dadosCartaCorrecao);
        }

        public string GeraManifestacao(IDadosEnvioEventoNFe dadosManifestacao)
        {
            return EnviaEvento(dadosManifestacao);
        }

        /// <summary>
        /// The delivery event (proof of delivery or its cancellation) whose code is tipoEvento.
        /// </summary>
        public string geraEventoEngrega(IDadosEnvioEventoNFe dadosEvento, int tipoEvento)
        {
            dadosEvento.EveTp = (TipoEventoNFe)tipoEvento;
            return EnviaEvento(dadosEvento);
        }

        public string NfeInutilizacao(IDadosInutilizacaoNFe dadosInutilizacaoNFe)
        {
            string xml = new UtilitarioNFe().InutilizarNFe(dadosInutilizacaoNFe);
            return ConexaoEmpresaLogada(dadosInutilizacaoNFe.Modelo).EnviaDocumento(xml).SitDescricao;
        }

        /// <summary>
        /// Mails the invoice's XML, and its PDF when one is given, from the sender's own SMTP
        /// account; false when the send fails.
        /// </summary>
        public bool EnviaEmail(IDadosEnvioEmail dadosEnvioEmail)
        {
            try
            {
                IDadosRemetenteEmail remetente = dadosEnvioEmail.DadosRemetenteEmail;
                var provider = new ProviderDeEmailSMTP();
                provider.ConfiguracaoSMTP.FromPadrao = new EnderecoDeEmail(remetente.Email);
                provider.ConfiguracaoSMTP.Usuario = remetente.Email;
                provider.ConfiguracaoSMTP.Senha = remetente.Senha;
                provider.ConfiguracaoSMTP.ServidorHost = remetente.ServidorSMTP;
                provider.ConfiguracaoSMTP.Porta = Convert.ToInt32(remetente.Porta);
                provider.ConfiguracaoSMTP.UtilizaAutenticacao = true;
                provider.ConfiguracaoSMTP.SSL = remetente.SSL == "1";

                var email = new MensagemDeEmail { From = new EnderecoDeEmail(remetente.Email), Assunto = dadosEnvioEmail.Assunto };
                foreach (string destinatario in dadosEnvioEmail.Destinatarios)
                    email.To.Add(new EnderecoDeEmail(destinatario));
                email.Mensagem.Formato = new FormatoHTML();
                email.Mensagem.Texto = dadosEnvioEmail.Mensagem;
                email.Anexo.Add(new Anexo(dadosEnvioEmail.PathXML, Path.GetFileName(dadosEnvioEmail.PathXML)));
                if (!String.IsNullOrEmpty(dadosEnvioEmail.PathPDF))
                    email.Anexo.Add(new Anexo(dadosEnvioEmail.PathPDF, Path.GetFileName(dadosEnvioEmail.PathPDF)));

                provider.enviar(email);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the decoded content (a PDF or XML the service returned) to the file.
        /// </summary>
        public void GeraArquivoBase64(string base64, string arquivoDestino)
        {
            File.WriteAllBytes(arquivoDestino, Convert.FromBase64String(base64));
        }
    }
}
