/*
 * Sends a fiscal document's XML to a remote reception service and turns the reply into a return
 * object. The constructor loads the company's partner key, communication key and the environment
 * for one document type. EnviaDocumento and ConsultaDocumentoFiscal hash the XML with the
 * communication key, pick the homologation or production client from that environment, and post it
 * through a proxy read from the registry. The call leaves its results in shared instance members:
 * the concatenated returned documents, the last status code and an accumulated description.
 * RetornoWs or RetornoWsConsulta then parse those members tag by tag within the same public call.
 */
using Microsoft.Win32;
using System;
using System.Globalization;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using BRIREVAN.Utilidades.LeitorNFe.Enumeradores;

namespace PelsaNex.Servicos
{
    /// <summary>
    /// Each instance keeps the outcome of its latest call in private members, so two calls on one
    /// instance overwrite each other's results.
    /// </summary>
    public class ConectorDorravia
    {
        /// <summary>
        /// Sent as EmpPK in the request header of both the homologation and the production client.
        /// </summary>
        private readonly string _chaveParceiro;
        /// <summary>
        /// Never sent itself; it only prefixes the XML inside GeraHashMD5 to build the EmpCK value.
        /// </summary>
        private readonly string _chaveComunicacao;
        /// <summary>
        /// Compared against the TpcnTipoAmbiente values in ExecutaWS to choose the client.
        /// </summary>
        private readonly int _ambiente;
        private readonly string _xmlDocumentoFiscal;
        /// <summary>
        /// Holds the text of the first Documento block of the reply; ObtenhaValorRetornoWs reads
        /// only this, so RetornoWs and RetornoWsConsulta set it before extracting any field.
        /// </summary>
        private string _retornoDorravia;
        private string _soap;

        /// <summary>
        /// Método Contrutor
        /// </summary>
        public ConectorDorravia(string codigoEmpresa, string tipoDocumento)
        {
            DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes.IConfiguracaoDocumentoFiscalEletronico configuracaoDocumentoFiscalEletronico = null;

            try
            {
                DradaRix.PrototipoCriador.Interfaces.Fachada.IFachadaConfiguracaoDocumentoFiscalEletronico fachadaConfiguracaoDocumentoFiscalEletronico = DradaRix.PrototipoCriador.Criadores.Fachada.CriadorFachadas.CrieFachadaConfiguracaoDocumentoFiscalEletronico();

                // A non-numeric code, or one outside the Int16 range, throws here; the catch below
                // rethrows it as a plain Exception carrying only the message.
                configuracaoDocumentoFiscalEletronico = fachadaConfiguracaoDocumentoFiscalEletronico.ObtenhaConfiguracaoDocumentoFiscalEletronico(Convert.ToInt16(codigoEmpresa));
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }

            if (configuracaoDocumentoFiscalEletronico == null)
                throw new Exception("Configuração de documento fiscal não encontrada!");

            _chaveParceiro = configuracaoDocumentoFiscalEletronico.ChaveParceiro;
            _chaveComunicacao = configuracaoDocumentoFiscalEletronico.ChaveComunicacao;

            // Any other tipoDocumento leaves _ambiente at its default of 0, and the keys are still
            // loaded.
            switch (tipoDocumento)
            {
                case "NFe":
                    _ambiente = configuracaoDocumentoFiscalEletronico.ConfiguracaoNFe.Ambiente;
                    break;
                case "NFCe":
                    _ambiente = configuracaoDocumentoFiscalEletronico.ConfiguracaoNFCe.Ambiente;
                    break;
                case "NFSe":
                    _ambiente = configuracaoDocumentoFiscalEletronico.ConfiguracaoNFSe.ambiente;
                    break;
            }
        }

        /// <summary>
        /// Ends up holding the code of the last message in the reply, or 999 when the client call
        /// throws.
        /// </summary>
        private int CodigoSituacao { get; set; }

        /// <summary>
        /// Concatenation of every trimmed Documento returned across all messages; it is reset to
        /// empty on each ExecutaWS call.
        /// </summary>
        private string SoapRet { get; set; }

        /// <summary>
        /// Accumulates "code - description" for each message, or the exception message plus stack
        /// trace.
        /// </summary>
        private string DescricaoSituacao { get; set; }

        private void ExecutaWS(string ck, string arquivoXml)
        {
            // Clearing this first means an environment matching neither value sends nothing and
            // leaves SoapRet empty, so the result falls back to whatever CodigoSituacao and
            // DescricaoSituacao already hold.
            SoapRet = "";

            if (_ambiente == (int)TpcnTipoAmbiente.taHomologacao)
            {
                ExecutaWsHomologacao(ck, arquivoXml);
            }
            else if (_ambiente == (int)TpcnTipoAmbiente.taProducao)
            {
                ExecutaWsProducao(ck, arquivoXml);
            }
        }

        //Homologação
        private void ExecutaWsHomologacao(string ck, string arquivoXml)
        {
            try
            {
                DorraviaHomolog.DorraViaRecepcaoCabecalho cabecalho = new DorraviaHomolog.DorraViaRecepcaoCabecalho
                {
                    EmpPK = _chaveParceiro,
                    EmpCO = "", //não utilizado no DLL
                    EmpCK = ck
                };

                DorraviaHomolog.DorraViaRecepcaoDadosItem dados = new DorraviaHomolog.DorraViaRecepcaoDadosItem();

                // The check is case-insensitive and matches "CONSULTA" anywhere in the XML; only
                // then are query parameters attached, asking for situation, full XML, links, the
                // base64 PDF and events.
                if (arquivoXml.ToUpper().Contains("CONSULTA"))
                {
                    // The document is trimmed exactly as GeraHashMD5 trims it, so the hash covers
                    // the same text that is sent.
                    dados.Documento = arquivoXml.Trim();
                    dados.Parametros = "<ParametrosConsulta><Situacao>S</Situacao><XMLCompleto>S</XMLCompleto><XMLLink>S</XMLLink><PDFBase64>S</PDFBase64><PDFLink>S</PDFLink><Eventos>S</Eventos></ParametrosConsulta>";
                }
                else
                {
                    dados.Documento = arquivoXml.Trim();
                    dados.Parametros = "";
                }

                DorraviaHomolog.DorraVia arquivo = new DorraviaHomolog.DorraVia
                {
                    Cabecalho = cabecalho,
                    Dados = new DorraviaHomolog.DorraViaRecepcaoDadosItem[1],
                    Informacoes = new DorraviaHomolog.DorraViaRecepcaoInformacoes { Texto = "" }
                };
                // The request carries exactly one data item.
                arquivo.Dados[0] = dados;

                DorraviaHomolog.recepcao ws = new DorraviaHomolog.recepcao
                {
                    Proxy = ObtenhaProxy()
                };

                // The proxy may be an empty WebProxy when the registry lacks host, user or
                // password.
                DorraviaHomolog.Dorraviaretorno retorno = ws.Execute(arquivo);

                DescricaoSituacao = "";

                foreach (DorraviaHomolog.DorraViaRetornoMensagemItem mensagem in retorno.Mensagem)
                {
                    // No separator is added between messages: messages (5, "A") and (7, "B") give
                    // "5 - A7 - B", and CodigoSituacao ends as 7.
                    DescricaoSituacao = DescricaoSituacao + mensagem.Codigo + " - " + mensagem.Descricao;
                    CodigoSituacao = mensagem.Codigo;

                    // Messages without documents still contribute to the code and description.
                    if (mensagem.Documentos == null)
                        continue;

                    foreach (DorraviaHomolog.DorraViaRetornoMensagemItemDocumentosItem documentosItem in mensagem.Documentos)
                    {
                        // Several documents are joined back to back; RetornoWs later reads only
                        // the first Documento block.
                        SoapRet += documentosItem.Documento.Trim();                        
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including a null Mensagem in the reply, is reported as code 999
                // instead of propagating.
                CodigoSituacao = 999;
                DescricaoSituacao = e.Message + e.StackTrace;
            }
        }

        //Produção
        private void ExecutaWsProducao(string ck, string arquivoXml)
        {
            try
            {
                // Mirrors the homologation path step for step; only the generated client types
                // differ.
                DorraviaProducao.DorraViaRecepcaoCabecalho cabecalho = new DorraviaProducao.DorraViaRecepcaoCabecalho
                {
                    EmpPK = _chaveParceiro,
                    EmpCO = "", //não utilizado no DLL
                    EmpCK = ck
                };

                DorraviaProducao.DorraViaRecepcaoDadosItem dados = new DorraviaProducao.DorraViaRecepcaoDadosItem();

                if (arquivoXml.ToUpper().Contains("CONSULTA"))
                {
                    dados.Documento = arquivoXml.Trim();
                    dados.Parametros = "<ParametrosConsulta><Situacao>S</Situacao><XMLCompleto>S</XMLCompleto><XMLLink>S</XMLLink><PDFBase64>S</PDFBase64><PDFLink>S</PDFLink><Eventos>S</Eventos></ParametrosConsulta>";
                }
                else
                {
                    dados.Documento = arquivoXml.Trim();
                    dados.Parametros = "";
                }


                DorraviaProducao.DorraVia dorravia = new DorraviaProducao.DorraVia
                {
                    Cabecalho = cabecalho,
                    Dados = new DorraviaProducao.DorraViaRecepcaoDadosItem[1],
                    Informacoes = new DorraviaProducao.DorraViaRecepcaoInformacoes { Texto = "" }
                };
                dorravia.Dados[0] = dados;

                DorraviaProducao.recepcao ws = new DorraviaProducao.recepcao
                {
                    Proxy = ObtenhaProxy()
                };

                DorraviaProducao.Dorraviaretorno retorno = ws.Execute(dorravia);

                DescricaoSituacao = "";


                foreach (DorraviaProducao.DorraViaRetornoMensagemItem mensagem in retorno.Mensagem)
                {
                    DescricaoSituacao = DescricaoSituacao + mensagem.Codigo + " - " + mensagem.Descricao;
                    CodigoSituacao = mensagem.Codigo;

                    if (mensagem.Documentos == null)
                        continue;

                    foreach (DorraviaProducao.DorraViaRetornoMensagemItemDocumentosItem documentosItem in mensagem.Documentos)
                    {
                        SoapRet += documentosItem.Documento.Trim();                        
                    }
                }
            }
            catch (Exception e)
            {
                CodigoSituacao = 999;
                DescricaoSituacao = e.Message + e.StackTrace;
            }
        }

        /// <summary>
        /// Método para enviar o XML do documento fiscal para o Dorravia
        /// </summary>
        /// <param name="xmlDocumentoFiscal"></param>
        /// <returns>Retorno do Dorravia</returns>
        public BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces.IRetornoDocumentoFiscal EnviaDocumento(string xmlDocumentoFiscal)
        {
            // Hashing a null XML throws; the catch rethrows it as a plain Exception with the same
            // message. Failures inside the service call are already turned into code 999 by
            // ExecutaWsHomologacao or ExecutaWsProducao.
            try
            {
                // 1 - Criar o Hash MD5 da Empresa Chave de Comunicação + XML
                string ck = GeraHashMD5(xmlDocumentoFiscal, _chaveComunicacao);

                // 2 - Executa WS
                ExecutaWS(ck, xmlDocumentoFiscal);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }


            // Built from the state left by ExecutaWS, so it must run right after it.
            return RetornoWs();
        }
        
        private BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces.IRetornoDocumentoFiscal RetornoWs()
        {
            BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces.IRetornoDocumentoFiscal retornoDocumentoFiscal = new BRIREVAN.Utilidades.DocumentoFiscalEletronico.DominioProblema.RetornoDocumentoFiscal();

            try
            {
                // 3 - Analisar o XML Retornado para Montar o Retorno do método
                if (!String.IsNullOrEmpty(SoapRet))
                {
                    // Takes the text from the first "<Documento>" up to the first "</Documento>"
                    // and strips the opening tag. If either tag is missing, Substring throws, and
                    // the catch reports CodigoSituacao with that exception's message.
                    _retornoDorravia = SoapRet.Substring(SoapRet.IndexOf("<Documento>"), SoapRet.IndexOf("</Documento>") - SoapRet.IndexOf("<Documento>")).Replace("<Documento>", "");

                    // Tratar Retorno 
                    retornoDocumentoFiscal.SitCodigo         = ObtenhaValorRetornoWs("SitCodigo");
                    retornoDocumentoFiscal.SitDescricao      = ObtenhaValorRetornoWs("SitDescricao");
                    // The document fields are filled only for codes 100 or 101; any other code
                    // returns just SitCodigo and SitDescricao.
                    if (retornoDocumentoFiscal.SitCodigo == "100" || retornoDocumentoFiscal.SitCodigo == "101")
                    {
                        retornoDocumentoFiscal.DocChaAcesso      = ObtenhaValorRetornoWs("DocChaAcesso");
                        retornoDocumentoFiscal.DocProtocolo      = ObtenhaValorRetornoWs("DocProtocolo");
                        retornoDocumentoFiscal.DocSerie          = ObtenhaValorRetornoWs("DocSerie");
                        retornoDocumentoFiscal.DocDhAut          = ObtenhaValorRetornoWs("DocDhAut");
                        retornoDocumentoFiscal.DocEvenSeq        = ObtenhaValorRetornoWs("DocEvenSeq");
                        retornoDocumentoFiscal.DocPDFBase64      = ObtenhaValorRetornoWs("DocPDFBase64");
                        retornoDocumentoFiscal.DocPDFDownload    = ObtenhaValorRetornoWs("DocPDFDownload");
                        retornoDocumentoFiscal.DocXMLBase64      = ObtenhaValorRetornoWs("DocXMLBase64");
                        retornoDocumentoFiscal.DocXMLDownload    = ObtenhaValorRetornoWs("DocXMLDownload");
                    }
                }
                else
                {
                    // With no returned document, the message code and description from the call
                    // are all the caller gets.
                    retornoDocumentoFiscal.SitCodigo = CodigoSituacao.ToString();
                    retornoDocumentoFiscal.SitDescricao = DescricaoSituacao;
                }
            }
            catch (Exception er)
            {
                retornoDocumentoFiscal.SitCodigo = CodigoSituacao.ToString();
                retornoDocumentoFiscal.SitDescricao = er.Message;
            }

            return retornoDocumentoFiscal;
        }

        public BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces.IRetornoConsultaDocumentoFiscal ConsultaDocumentoFiscal(string xmlDocumentoFiscal)
        {
            // 1 - Criar o Hash MD5 da Empresa Chave de Comunicação + XML
            string ck = GeraHashMD5(xmlDocumentoFiscal, _chaveComunicacao);

            // 2 - Executa WS
            ExecutaWS(ck, xmlDocumentoFiscal);

            return RetornoWsConsulta();
        }

        private BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces.IRetornoConsultaDocumentoFiscal RetornoWsConsulta()
        {
            BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces.IRetornoConsultaDocumentoFiscal retornoDocumentoFiscal = new BRIREVAN.Utilidades.DocumentoFiscalEletronico.DominioProblema.RetornoConsultaDocumentoFiscal();

            try
            {
                // There is no empty check here: an empty SoapRet makes IndexOf return -1,
                // Substring throws, and the catch returns the stored code and description.
                _retornoDorravia = SoapRet.Substring(SoapRet.IndexOf("<Documento>"), SoapRet.IndexOf("</Documento>") - SoapRet.IndexOf("<Documento>")).Replace("<Documento>", "");

                // The fields are assigned in order, so if a later conversion throws, the fields
                // already filled are kept.
                retornoDocumentoFiscal.DocChaAcesso         = ObtenhaValorRetornoWs("DocChaAcesso");
                retornoDocumentoFiscal.DocProtocolo         = ObtenhaValorRetornoWs("DocProtocolo");
                retornoDocumentoFiscal.DocSerie             = ObtenhaValorRetornoWs("DocSerie");
                // A missing tag yields "", Convert.ToInt32 throws, and the outer catch overwrites
                // DocSitCodigo and DocSitDescricao with the stored values.
                retornoDocumentoFiscal.DocSitCodigo         = Convert.ToInt32(ObtenhaValorRetornoWs("DocSitCodigo"));
                retornoDocumentoFiscal.DocSitDescricao      = ObtenhaValorRetornoWs("DocSitDescricao");
                retornoDocumentoFiscal.DocDataEmissao       = ObtenhaValorRetornoWs("DocDataEmissao");
                retornoDocumentoFiscal.DocNomeEmitente      = ObtenhaValorRetornoWs("DocNomeEmitente");
                retornoDocumentoFiscal.DocNomeDestinatario  = ObtenhaValorRetornoWs("DocNomeDestinatario");
                // Parsed with the invariant culture, so the value must use a dot as its decimal
                // separator, as in "10.50"; a missing or malformed value falls to the outer catch.
                retornoDocumentoFiscal.DocVlrTotal          = Double.Parse(ObtenhaValorRetornoWs("DocVlrTotal"), CultureInfo.InvariantCulture);

                try
                {
                    retornoDocumentoFiscal.DocPDFBase64 = ObtenhaValorRetornoWs("DocPDF");
                    retornoDocumentoFiscal.DocXMLBase64 = ObtenhaValorRetornoWs("DocXML");

                    retornoDocumentoFiscal.NFSeCodVerificacao   = ObtenhaValorRetornoWs("NFSeCodVerificacao");
                    retornoDocumentoFiscal.NFSeNumero           = ObtenhaValorRetornoWs("NFSeNumero");
                }
                catch (Exception)
                {
                    //Sem PDF e/ou XML
                }
            }
            catch (Exception)
            {
                // Only the situation fields are overwritten; everything else stays as already
                // assigned or at its default.
                retornoDocumentoFiscal.DocSitCodigo = CodigoSituacao;
                retornoDocumentoFiscal.DocSitDescricao = DescricaoSituacao;
            }

            return retornoDocumentoFiscal;
        }
        
        private string ObtenhaValorRetornoWs(string campoXml)
        {
            string retorno = null;

            try
            {
                // Returns the text between the first opening and first closing tag of the field,
                // with the opening tag removed. For "<DocSerie>1</DocSerie>" it gives "1". A
                // missing tag makes IndexOf return -1 and Substring throw, which the catch turns
                // into "".
                retorno = _retornoDorravia.Substring(_retornoDorravia.IndexOf("<" + campoXml + ">"), _retornoDorravia.IndexOf("</" + campoXml + ">") - _retornoDorravia.IndexOf("<" + campoXml + ">")).Replace("<" + campoXml + ">", "");
            }
            catch (Exception)
            {
                retorno = "";
            }

            return retorno;
        }

        public WebProxy ObtenhaProxy()
        {
            // Reads the Proxy subkey under "nfe" in the current user's hive; a missing key makes
            // every value empty through the null-conditional operators.
            var chave = Registry.CurrentUser.OpenSubKey(@"nfe\Proxy");

            var host = chave?.GetValue("Host")?.ToString() ?? string.Empty;
            // The host and the Porta value are joined as an http URI with a colon; the key is
            // known to exist here because an empty host skips this branch.
            var endereco = host == string.Empty ? string.Empty : "http://" + host + ":" + chave.GetValue("Porta")?.ToString();
            var login = chave?.GetValue("Usuario")?.ToString() ?? string.Empty;
            var senha = chave?.GetValue("Senha")?.ToString() ?? string.Empty;

            chave?.Close();

            WebProxy proxyConfig = new WebProxy();

            // The address and credentials are set only when host, user and password are all
            // present; otherwise a default WebProxy with no address is returned.
            if ((endereco != string.Empty) && (login != string.Empty) && (senha != string.Empty))
            {
                Uri proxy = new Uri(endereco);

                NetworkCredential proxyCredentials = new NetworkCredential(login, senha);

                proxyConfig.Address = proxy;
                proxyConfig.Credentials = proxyCredentials;
            }
            return proxyConfig;
        }

        public string GeraHashMD5(string texto, string chaveComunicacao)
        {
            using (var md5 = MD5.Create())
            {
                // The communication key is prepended to the trimmed text and encoded as UTF-8
                // before hashing, so the same XML with different surrounding whitespace gives the
                // same hash.
                byte[] hashBytes = md5.ComputeHash(Encoding.UTF8.GetBytes(chaveComunicacao + texto.Trim()));

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hashBytes.Length; i++)
                {
                    // Each of the 16 MD5 bytes becomes two lowercase hex digits (byte 10 gives
                    // "0a"), giving a 32-character string.
                    sb.Append(hashBytes[i].ToString("x2"));
                }

                return sb.ToString();
            }
        }
        
    }
}
