/*
 * Handles electronic service invoices (NFS-e) for a company. EmitirNota sends the invoice through
 * the fiscal middleware, marks the movement with status 1, waits the configured timeout and then
 * queries the result. The query overwrites the stored audit record with the returned number,
 * verification code, PDF and XML. AbrirDanfe and GerarRps rebuild documents from that stored audit
 * record. GerarBoleto writes boleto PDFs under Boletos, and EnviarEmail attaches the DANFe and
 * those boletos. Every path is built from the configured directory of the company's NFS-e
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using nfe.Adapter.Criadores;
using nfe.Adapter.Interfaces;
using GalraRex.Controle.Controladores.Interopabilidade;
using GalraRex.Controle.Controladores.Interopabilidade.interfaces;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao;
using GalraRex.FachadaPersistencia.Fachadas.Movimentacao;
using GalraRex.FachadaPersistencia.Mapeadores.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using JalteTia.DominioProblema.Constantes;
using JalteTia.Seguranca.Contexto;
using JalteTia.Utilitarios;
using JalteTia.Utilitarios.Email;
using JalteTia.Utilitarios.Email.SMTP;
using JalteTia.Utilitarios.PdfConvert;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.DominioProblema;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Enumeradores;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces.NFSe;

namespace GalraRex.Controle.Controladores.Movimentacao
{
    public class ControladorNfse : IControladorNfse
    {
        /// <summary>
        /// Creates the base directory and its Boletos, Danfe, XML and RPS subfolders if absent, so
        /// later PDF writes do not fail on a missing folder.
        /// </summary>
        private void VerificarDiretoriosPath(string path)
        {
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            if (!Directory.Exists(path + "\\Boletos")) Directory.CreateDirectory(path + "\\Boletos");
            if (!Directory.Exists(path + "\\Danfe")) Directory.CreateDirectory(path + "\\Danfe");
            if (!Directory.Exists(path + "\\XML")) Directory.CreateDirectory(path + "\\XML");
            if (!Directory.Exists(path + "\\RPS")) Directory.CreateDirectory(path + "\\RPS");
        }

        private IMovimentacaoNfse ObterMovimentacaoNFSeConvertida(IMovimentacaoNfseInterop movimentacaoInterop)
        {
            var adapter = new AdapterMovimentacaoNfseInterop();
            return adapter.ObterMovimentacaoNfse(movimentacaoInterop);
        }

        /// <summary>
        /// Fills the configured municipal return-URL template. With the template
        /// "x/{I_M}/{NOTA}/{CODIGO_VERIFICADOR}" and inputs "123", "45", "AB", the result is
        /// "x/123/45/AB". If any of the three is empty, the result is "" instead of a partly filled
        /// URL.
        /// </summary>
        private string ObterUrlRetorno(IConfiguracaoNFSe configuracaoNfSe, string iM, string nota, string codigoVerificador)
        {
            var url = configuracaoNfSe.urlretornomunicipio;
            if (!iM.Equals("") && !nota.Equals("") && !codigoVerificador.Equals(""))
            {
                url = url.Replace("{I_M}", iM);
                url = url.Replace("{NOTA}", nota);
                url = url.Replace("{CODIGO_VERIFICADOR}", codigoVerificador);
                return url;
            }
            return "";
        }

        /// <summary>
        /// Turns boleto HTML into a PDF in the logged-in company's Boletos folder, passing
        /// numeroDocumento as the output name. EnviarEmail later looks for
        /// Boletos\&lt;name&gt;.pdf.
        /// </summary>
        public void GerarBoleto(string html, string numeroDocumento, string margemSuperior)
        {
            IFachadaConfiguracaoNFSe fachadaBoleto = CriadorFachadas.CrieFachadaConfiguracaoNFSe();
            IConfiguracaoNFSe configuracao =
                fachadaBoleto.ObterConfiguracaoNFSe(ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(
                    ConstantesSessao.ObtenhaInstancia().EmpresaLogada).Codigo);
            string strFaturaDiretorio = configuracao.diretorio + "\\Boletos\\";

            // Wraps the body in a centered div whose id is the document number, with top padding
            // in pixels; margemSuperior "20" gives "padding-top:20px;".
            html = html.Replace("<body>", "<body><div align = 'center' id = '" + numeroDocumento + "' style = 'padding-top:" + margemSuperior + "px;' > ");
            html = html.Replace("</body>", "</div></body>");
            // Replaces the fixed 730 width with 95% width and height so the content scales to the
            // PDF page.
            html = html.Replace("width=730", "width=\"95%\" height=\"95%");
            html = UtilitarioHtml.ObtenhaEstruturaHtml(html);
            if (!Directory.Exists(strFaturaDiretorio))
                Directory.CreateDirectory(strFaturaDiretorio);

            UtilitarioPdf.ConverterHtmlParaPdf(new PdfDocument { Url = "-", Html = html }, strFaturaDiretorio, numeroDocumento);
        }

        /// <summary>
        /// Downloads the municipal invoice page from the return URL, adapts its HTML for PDF
        /// conversion, saves it as Danfe\&lt;nota&gt;.pdf and opens that file with the system's
        /// default handler.
        /// </summary>
        private void GerarDanfe(IConfiguracaoNFSe configuracaoNfSe, string iM, string nota, string codigoVerificador)
        {
            var PdfPath = configuracaoNfSe.diretorio + "\\Danfe\\";
            if (!Directory.Exists(PdfPath)) Directory.CreateDirectory(PdfPath);

            string url;
            using (var wc = new WebClient())
            {
                url = wc.DownloadString(ObterUrlRetorno(configuracaoNfSe, iM, nota, codigoVerificador));
                // Relative image sources are made absolute on the municipal host, because the HTML
                // is converted offline and relative paths would not resolve.
                url = url.Replace("src=\"/sistemas/", "src=\"http://www2.goiania.go.gov.br/sistemas/");
                url = url.Replace("<html>", "<html lang=\"pt-BR\">");
                // Declares UTF-8 in the head so accented Portuguese text converts correctly.
                url = url.Replace("<head>", "<head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\" />");
                url = url.Replace("<table width=\"650", "<div align = \"center\"><table width=\"95%\" height=\"95%");
                url = url.Replace("style=\"border-collapse: collapse", "style = \"border-collapse: collapse; margin-top: 3%");
                url = url.Replace("</body>", "</div></body>");
            }
            UtilitarioPdf.ConverterHtmlParaPdf(new PdfDocument { Url = "-", Html = url }, PdfPath, nota);
            Process.Start(PdfPath + nota + ".pdf");
        }

        /// <summary>
        /// Writes the stored PDF of the movement's last audit record to
        /// Rps\&lt;movimentacao&gt;.pdf and opens it. The PDF is only present after ConsultarNota
        /// has saved it, hence the message asking for a query first. Errors come back as text
        /// rather than exceptions, and "" means success.
        /// </summary>
        public string GerarRps(int movimentacao, int empresa)
        {
            IMiddlewareFiscal middlewareFiscal = FabricaEmissorDFe.CriarEmissor(TipoDocumentoFiscalEletronico.NFSe);
            var fachadaNfse = new FachadaNfse();

            IFachadaConfiguracaoNFSe fachadaBoleto = CriadorFachadas.CrieFachadaConfiguracaoNFSe();
            IConfiguracaoNFSe configuracao =
                fachadaBoleto.ObterConfiguracaoNFSe(Convert.ToInt64(empresa));

            IRetornoDocumentoFiscal ultimaAuditoria = fachadaNfse.ObterAuditoriaNFse(movimentacao);

            try
            {
                if (string.IsNullOrEmpty(ultimaAuditoria.DocPDFBase64))
                {
                    return
                        "Não foram encontradas as informações necessárias para geração do PDF, execute a consulta da Movimentação e tente novamente.";
                }
                else
                {
                    middlewareFiscal.GeraArquivoBase64(ultimaAuditoria.DocPDFBase64,
                        configuracao.diretorio + "\\Rps\\" + movimentacao.ToString() + ".pdf");
                    Process.Start(configuracao.diretorio + "\\Rps\\" + movimentacao.ToString() + ".pdf");
                }
            }
            catch (Exception ex)
            {
                return "Houve um problema na geração do arquivo PDF! " + ex.Message;
            }
            return "";
        }

        /// <summary>
        /// Maps a domain return to the interop shape, copying code, message and status and casting
        /// CodigoRegistro to int.
        /// </summary>
        private IRetornoNFSeInterop ObtenhaRetornoNFSe(JalteTia.DominioProblema.Retorno retorno)
        {
            var adapter = new RetornoNFSeInterop();
            adapter.codigoRegistro = (int)retorno.CodigoRegistro;
            adapter.Mensagem = retorno.Mensagem;
            adapter.Status = retorno.Status;
            return adapter;
        }

        private void AlterarStatusMovimentacao(long movimentacao, int status)
        {
            var fachada = new FachadaNfse();
            fachada.AlterarStatusNfse(movimentacao, status);
        }

        /// <summary>
        /// Needs the provider's municipal registration plus the audit's number and access key. The
        /// key holds the verification code, because ConsultarNota stores NFSeCodVerificacao in
        /// DocChaAcesso. Any failure, including a failed download, is reduced to a single generic
        /// message.
        /// </summary>
        public string AbrirDanfe(int movimentacao, int empresa)
        {
            try
            {
                var fachadaNfse = new FachadaNfse();
                IFachadaConfiguracaoNFSe fachadaBoleto = CriadorFachadas.CrieFachadaConfiguracaoNFSe();
                IRetornoDocumentoFiscal ultimaAuditoria = fachadaNfse.ObterAuditoriaNFse(movimentacao);
                IPrestador prestador = fachadaNfse.ObterPrestadorPreenchido(Convert.ToString(empresa));
                IConfiguracaoNFSe configuracao = fachadaBoleto.ObterConfiguracaoNFSe(empresa);

                if (string.IsNullOrEmpty(prestador.Im) || string.IsNullOrEmpty(ultimaAuditoria.DocNumero) ||
                    string.IsNullOrEmpty(ultimaAuditoria.DocChaAcesso))
                {
                    return "Não foram encontradas informações suficientes para obter o link da DANFe";
                }

                GerarDanfe(configuracao, prestador.Im, ultimaAuditoria.DocNumero, ultimaAuditoria.DocChaAcesso);
                return "";
            }
            catch (Exception)
            {
                return "Ocorreu um problema ao tentar obter o link da DANFe";
            }
        }

        /// <summary>
        /// Sends the invoice by SMTP using the sender account and server supplied in the interop
        /// object, attaching the DANFe and every available boleto. Returns a status message instead
        /// of throwing for missing files.
        /// </summary>
        public string EnviarEmail(IEmailNfseInterop emailInterop)
        {
            IFachadaConfiguracaoNFSe fachadaBoleto = CriadorFachadas.CrieFachadaConfiguracaoNFSe();
            IConfiguracaoNFSe configuracao =
                fachadaBoleto.ObterConfiguracaoNFSe(ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(
                    ConstantesSessao.ObtenhaInstancia().EmpresaLogada).Codigo);
            var provider = new ProviderDeEmailSMTP();
            var email = new MensagemDeEmail();
            var enderecosDeEmailsTo = new List<EnderecoDeEmailAbstrato>();
            var enderecosDeEmailsCCO = new List<EnderecoDeEmailAbstrato>();

            var MapeadorNfse = new MapeadorNfse();
            List<string> nomesBoletos = MapeadorNfse.ObterNomesBoletos(emailInterop.NumeroNota);
            int boletosQuebrados = 0;

            provider.ConfiguracaoSMTP.FromPadrao = new EnderecoDeEmail(emailInterop.Usuario);
            provider.ConfiguracaoSMTP.Usuario = emailInterop.Usuario;
            provider.ConfiguracaoSMTP.ServidorHost = emailInterop.ServidorSmtp;
            // Convert.ToInt32 throws a FormatException if the port text is not numeric.
            provider.ConfiguracaoSMTP.Porta = Convert.ToInt32(emailInterop.Porta);
            provider.ConfiguracaoSMTP.UtilizaAutenticacao = true;
            // SSL is on only when the value is exactly "1".
            provider.ConfiguracaoSMTP.SSL = emailInterop.SSL == "1";
            provider.ConfiguracaoSMTP.Senha = emailInterop.Senha;

            foreach (var emailDestinatario in emailInterop.EmailsDestinatarios)
            {
                var enderecoDeEmail = new EnderecoDeEmail(emailDestinatario);
                enderecosDeEmailsTo.Add(enderecoDeEmail);
            }

            if (emailInterop.EnviarCopiaOculta)
                enderecosDeEmailsCCO.Add(new EnderecoDeEmail(emailInterop.Usuario));
            email.To = enderecosDeEmailsTo;
            email.Assunto = emailInterop.Assunto;
            email.Mensagem.Formato = new FormatoHTML();
            email.Mensagem.Texto = emailInterop.Mensagem;
            email.CCo = enderecosDeEmailsCCO;
            email.From = new EnderecoDeEmail(emailInterop.Usuario);
            email.PrioridadeDoEmail = PrioridadeDoEmail.ALTA;

            // The DANFe PDF is mandatory: without Danfe\<nota>.pdf nothing is sent.
            if (!File.Exists(configuracao.diretorio + "\\Danfe\\" + emailInterop.NumeroNota + ".pdf"))
                return "Arquivo DANFe não encontrado! o envio do e-mail foi cancelado";
            else
                email.Anexo.Add(new Anexo(configuracao.diretorio + "\\Danfe\\" + emailInterop.NumeroNota + ".pdf", "NFSe-" + emailInterop.NumeroNota + ".pdf"));
            // Missing boleto PDFs are skipped and counted rather than aborting the send. With 3
            // boleto names and 1 file missing, the result reads "... porem 1 dos 3 boletos não
            // foram enviados".
            foreach (var nomeBoleto in nomesBoletos)
            {
                if (!File.Exists(configuracao.diretorio + "\\Boletos\\" + nomeBoleto + ".pdf"))
                {
                    boletosQuebrados++;
                    continue;
                }
                email.Anexo.Add(new Anexo(configuracao.diretorio + "\\Boletos\\" + nomeBoleto + ".pdf", "BOLETO-" + nomeBoleto + ".pdf"));
            }
            provider.enviar(email);

            if (boletosQuebrados > 0)
                return "E-mail referente a Nota " + emailInterop.NumeroNota + " enviado, porem " + boletosQuebrados.ToString() + " dos " + nomesBoletos.Count.ToString() + " boletos não foram enviados";
            return "E-mail referente a Nota " + emailInterop.NumeroNota + " enviado com sucesso!";
        }

        /// <summary>
        /// Queries the middleware for a single movement, using the same value as start and end
        /// number, and stores the answer in the audit record. If the audit has no access key, a new
        /// empty audit object is used instead. Any exception becomes a return with DocSitCodigo 500
        /// and the error text in DocSitDescricao.
        /// </summary>
        private IRetornoConsultaDocumentoFiscal ConsultarNota(int empresa, string serie, int movimentacao)
        {
            IRetornoConsultaDocumentoFiscal retorno = new RetornoConsultaDocumentoFiscal();
            try
            {
                var fachadaNFSe = new FachadaNfse();
                IMiddlewareFiscal middlewareFiscal = FabricaEmissorDFe.CriarEmissor(TipoDocumentoFiscalEletronico.NFSe);

                var dadosDeConsulta = new DadosConsultaDFe();
                IRetornoDocumentoFiscal ultimaAuditoria = fachadaNFSe.ObterAuditoriaNFse(movimentacao);

                IPrestador empresaPrestador = fachadaNFSe.ObterPrestadorPreenchido(Convert.ToString(empresa));

                if (string.IsNullOrEmpty(ultimaAuditoria.DocChaAcesso))
                    ultimaAuditoria = new RetornoDocumentoFiscal();
                dadosDeConsulta.ChaveAcesso = ultimaAuditoria.DocChaAcesso;
                dadosDeConsulta.CnpjEmissor = empresaPrestador.CnpjPrest;
                dadosDeConsulta.CnpjEmpresa = empresaPrestador.CnpjPrest;
                dadosDeConsulta.CodigoEmpresa = Convert.ToString(empresa);
                dadosDeConsulta.NumeroInicial = movimentacao;
                dadosDeConsulta.NumeroFinal = movimentacao;
                dadosDeConsulta.Serie = serie;

                retorno = middlewareFiscal.Consulta(dadosDeConsulta);
                ultimaAuditoria.DocChaAcesso = retorno.NFSeCodVerificacao;
                ultimaAuditoria.DocNumero = retorno.NFSeNumero;
                ultimaAuditoria.DocPDFBase64 = retorno.DocPDFBase64;
                // An empty protocol is stored as "0".
                ultimaAuditoria.DocProtocolo = string.IsNullOrEmpty(retorno.DocProtocolo) ? "0" : retorno.DocProtocolo;
                ultimaAuditoria.DocSerie = retorno.DocSerie;
                ultimaAuditoria.DocXMLBase64 = retorno.DocXMLBase64;
                ultimaAuditoria.SitCodigo = retorno.DocSitCodigo.ToString();
                ultimaAuditoria.SitDescricao = retorno.DocSitDescricao;
                // This persisted audit is what AbrirDanfe and GerarRps read later, so they depend
                // on a prior successful query.
                fachadaNFSe.AlterarAuditoria(ultimaAuditoria, movimentacao, serie);

                return retorno;
            }
            catch (Exception ex)
            {
                retorno.DocSitCodigo = 500;
                retorno.DocSitDescricao = "Falha na consulta de NFS-e na Migrate! " + ex.Message;
                return retorno;
            }
        }

        /// <summary>
        /// Parameter order differs from the private overload (empresa, serie, movimentacao).
        /// Returns the situation description, or a generic failure text when it is empty.
        /// </summary>
        public string ConsultarNota(int movimentacao, int empresa, string serie)
        {
            var retorno = ConsultarNota(empresa, serie, movimentacao);
            if (string.IsNullOrEmpty(retorno.DocSitDescricao)) return "Falha na consulta da NFS-e " + movimentacao.ToString();
            else return retorno.DocSitDescricao;
        }

        /// <summary>
        /// Converts the interop movement, builds the emission data and loads the provider's
        /// configuration. It makes sure the output folders exist before emitting. long.Parse throws
        /// if CodigoPrestador is not numeric, and this happens outside the try block.
        /// </summary>
        public string EmitirNota(IMovimentacaoNfseInterop movimentacaoInterop)
        {
            var fachadaNfse = new FachadaNfse();
            IFachadaConfiguracaoNFSe fachadaBoleto = CriadorFachadas.CrieFachadaConfiguracaoNFSe();
            IMiddlewareFiscal middlewareFiscal = FabricaEmissorDFe.CriarEmissor(TipoDocumentoFiscalEletronico.NFSe);

            IMovimentacaoNfse movimentacao = ObterMovimentacaoNFSeConvertida(movimentacaoInterop);

            var dadosDeEmissao = new DadosEmissaoDFe
            {
                NFSe = fachadaNfse.ObterNfSe(movimentacao),
                CodigoEmpresa = movimentacaoInterop.CodigoPrestador
            };

            IConfiguracaoNFSe configuracao =
                fachadaBoleto.ObterConfiguracaoNFSe(long.Parse(movimentacao.CodigoPrestador));

            VerificarDiretoriosPath(configuracao.diretorio);

            try
            {
                IRetornoDocumentoFiscal ret = middlewareFiscal.Gera(dadosDeEmissao);
                // Status 1 is written right after sending, before the result is known.
                AlterarStatusMovimentacao(long.Parse(movimentacao.Numero), 1);
                // Waits configuracao.timeout milliseconds so the municipality can process the
                // batch before the query.
                Thread.Sleep(configuracao.timeout);
                var retornoConsulta = ConsultarNota(int.Parse(movimentacaoInterop.CodigoPrestador),
                       "UNICA", int.Parse(movimentacao.Numero));
                // Only situation codes 100 and 101 trigger DANFe generation; other outcomes just
                // return the description.
                if (retornoConsulta.DocSitCodigo == 100 || retornoConsulta.DocSitCodigo == 101)
                {
                    GerarDanfe(configuracao, dadosDeEmissao.NFSe.Rps.Prestador.Im, retornoConsulta.NFSeNumero,
                        retornoConsulta.NFSeCodVerificacao);
                }
                return retornoConsulta.DocSitDescricao;
            }
            catch (Exception ex)
            {
                return "Houve um problema na emissão da nota! " + ex.Message;
            }
        }
    }
}
