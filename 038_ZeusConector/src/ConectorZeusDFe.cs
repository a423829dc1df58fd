/*
 * Turns a source invoice, read through the INFe interfaces, into an NF-e or NFC-e object of the
 * NF-e library. It signs it, saves its XML and either sends it to SEFAZ or records it as an
 * offline NFC-e. It also runs the other SEFAZ services: cancellation, correction letter, recipient
 * and delivery events, number voiding, service status, protocol query and downloads. The SEFAZ and
 * DANFE entry points first set _configuracaoDfe and then build a configuration through
 * CarregarConfiguracao or ObtenhaConfiguracaoPadrao, because the later steps read those fields.
 * GeraNFe keeps the source in _objNFe and builds _nfe through GetNf, whose Get and Informar
 * methods map each group while the ICMS builders add FCP amounts that GetTotal reads after all
 * items. Most failures are shown in a message box and turned into a status code or fixed text
 * instead of reaching the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.DominioProblema;
using BRIREVAN.Utilidades.LeitorNFe.Intefaces;
using System.Xml;
using NFe.Utils.InformacoesSuplementares;
using NFe.Utils;
using NFe.Utils.NFe;
using NFe.Utils.Excecoes;
using DFe.Classes.Flags;
using NFe.Classes.Informacoes.Destinatario;
using NFe.Classes.Informacoes.Emitente;
using NFe.Classes.Informacoes;
using NFe.Classes.Informacoes.Identificacao.Tipos;
using NFe.Classes;
using NFe.Servicos;
using NFe.Servicos.Retorno;
using MessageBoxButton = System.Windows.Forms.MessageBoxButtons;
using MessageBoxImage = System.Windows.Forms.MessageBoxIcon;
using NFe.Classes.Protocolo;
using System.Reflection;
using NFe.Classes.Servicos.Evento;
using System.Threading;

using System.Security.Cryptography.X509Certificates;

using DFe.Utils;
using DFe.Utils.Assinatura;

using System.IO;

using NFe.Classes.Servicos.Tipos;
using DFe.Classes.Entidades;
using NFe.Classes.Informacoes.InfRespTec;
using NFe.Danfe.Base;
using NFe.Danfe.Base.NFe;

namespace ZeusConector
{
    /// <summary>
    /// Keeps per-operation state in instance fields, so one instance serves one operation at a
    /// time. A second call replaces the source invoice, the built invoice, the configuration and
    /// the FCP sums of the first call.
    /// </summary>
    public class ConectorZeusDFe
    {
        /// <summary>
        /// Path of the XML copy made by EnviaEmail. ExcluirArquivo copies it into a local when its
        /// thread starts, so the value must stay set until that moment.
        /// </summary>
        string pathAquivoTemporario;
        
        private readonly String _path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        /// <summary>
        /// Configuration built by the last CarregarConfiguracao call and read by every service call
        /// and by the Get builders for emitter, environment and UF. The overloads that take request
        /// data assign it only as the last step of their try block, so after a failure it keeps the
        /// previous call's value, or null on a new instance.
        /// </summary>
        private ConfiguracaoApp _configuracoes;

        /// <summary>
        /// Invoice built and signed by GeraNFe. EnviarDocumentoParaSEFAZ and
        /// EmitirNFCeEmContingencia read it afterwards, so they only make sense right after GeraNFe
        /// has set it.
        /// </summary>
        private NFe.Classes.NFe _nfe;

        /// <summary>
        /// Source invoice from the caller. CarregarConfiguracao() and every Get and Informar
        /// builder read it, so GeraNFe assigns it before either of them runs.
        /// </summary>
        private INFe _objNFe;
		
		/// <summary>
		/// Caller settings: certificate, protocol, CSC, NFC-e contingency, logo and technical
		/// contact. ObtenhaConfiguracaoPadrao dereferences it, so every path sets it before
		/// building a configuration.
		/// </summary>
		private IConfiguracaoDFe _configuracaoDfe;

        /// <summary>
        /// Running sums of FCP, FCP under ST and retained FCP ST over the items. GeraNFe zeroes
        /// them, InformarICMS and InformarCSOSN add each item's value, and GetTotal copies them
        /// into ICMSTot. Example: two CST 00 items with vFCPUFDest 1.50 and 2.00 leave _vFCP at
        /// 3.50.
        /// </summary>
        private Decimal _vFCP;
        private Decimal _vFCPST;
        private Decimal _vFCPSTRet;

        /// <summary>
        /// Reads an optional proxy from the current user's registry key nfe\Proxy. When host, user
        /// and password are all filled, it installs that proxy as the process-wide default for
        /// later web requests, including the SEFAZ calls.
        /// </summary>
        public ConectorZeusDFe()
        {
            // OpenSubKey returns null when the key does not exist, and then no proxy work is done
            // at all.
            Microsoft.Win32.RegistryKey configuracaoProxy = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("nfe\\Proxy");

            if (configuracaoProxy != null)
            {
                // A missing value reads as empty, so no proxy is set instead of the constructor failing.
                string host = Convert.ToString(configuracaoProxy.GetValue("Host"));
                if (host != string.Empty) host = "http://" + host + ":" + Convert.ToString(configuracaoProxy.GetValue("Porta"));
                string usuario = Convert.ToString(configuracaoProxy.GetValue("Usuario"));
                string senha = Convert.ToString(configuracaoProxy.GetValue("Senha"));

                // The key is closed once the four values are read; the rest works only on the
                // local copies.
                configuracaoProxy.Close();

                var proxy = new System.Net.WebProxy();

                // The proxy is applied only with all three values. A host without credentials
                // leaves the default proxy unchanged, and the WebProxy created above is then left
                // unused.
                if (host != string.Empty && usuario != string.Empty && senha != string.Empty)
                {
                    Uri uriHost = new Uri(host);
                    System.Net.NetworkCredential cred = new System.Net.NetworkCredential(usuario, senha);

                    proxy.Address = uriHost;
                    proxy.Credentials = cred;
                    // Both the older global selection and WebRequest.DefaultWebProxy are assigned,
                    // so code reading either one gets the same proxy.
                    System.Net.GlobalProxySelection.Select = proxy;
                    System.Net.WebRequest.DefaultWebProxy = proxy;
                }
            }
        }

        /// <summary>
        /// Builds, signs and saves the invoice, then sends it or records it as an offline NFC-e.
        /// The result's SitCodigo holds the SEFAZ status, 100 for a local contingency emission, or
        /// 500 on a schema or other error.
        /// </summary>
        public IRetornoDocumentoFiscal GeraNFe(IDadosEmissaoNFe dadosEmissaoNFe)
        {
            // Created before the try so each catch block can write its status into the same object
            // that is returned.
            IRetornoDocumentoFiscal retorno = new RetornoDocumentoFiscal();

            try
            {
                // Zeroed before GetNf so FCP amounts from an earlier invoice on this instance do
                // not flow into this invoice's totals.
                _vFCP = 0;
                _vFCPST = 0;
                _vFCPSTRet = 0;

                _objNFe = dadosEmissaoNFe.NFe;
				
				// Must be set before CarregarConfiguracao, which reads it through
				// ObtenhaConfiguracaoPadrao, and before GetNf, which reads the contingency and
				// technical contact data from it.
				_configuracaoDfe = dadosEmissaoNFe.ConfiguracaoDFe;
				
                // Fills _configuracoes from _objNFe. It rethrows on error, which ends this method
                // in the catch blocks below before any invoice is built.
                CarregarConfiguracao();
				
				// Number, model and layout version come from the configuration just loaded. GetNf
				// runs every builder and returns the unsigned invoice.
				_nfe = GetNf(_objNFe.ide.nNF, _configuracoes.CfgServico.ModeloDocumento, _configuracoes.CfgServico.VersaoNFeAutorizacao);

                // For NFC-e the supplementary group and its query URL for the configured
                // environment and UF are created before signing. The QR code is added only after
                // signing.
                if (_objNFe.ide.mod == (int)ModeloDocumento.NFCe)
                {
                    _nfe.infNFeSupl = new NFe.Classes.infNFeSupl();
                    _nfe.infNFeSupl.urlChave = _nfe.infNFeSupl.ObterUrl(_configuracoes.CfgServico.tpAmb, _configuracoes.CfgServico.cUF, TipoUrlConsultaPublica.UrlConsulta, VersaoServico.Versao400);
                }

                // Signs with the certificate chosen by the configuration. Everything built before
                // this point is fixed, and the QR code below is taken from the signed invoice.
                _nfe.Assina();

                if (_objNFe.ide.mod == (int)ModeloDocumento.NFCe)
                {
                    // Built from the signed _nfe with the CSC id and code from the configuration,
                    // in the 4.00 QR code layout.
                    _nfe.infNFeSupl.qrCode = _nfe.infNFeSupl.ObterUrlQrCode(_nfe,
                    _configuracoes.ConfiguracaoCsc.CIdToken,
                    _configuracoes.ConfiguracaoCsc.Csc,
                    VersaoServico.Versao400);
                }

                // The signed XML is written under a name made from number and model before any
                // sending, so the file exists even when sending fails. EmitirNFCeEmContingencia
                // later reports this same name.
                _nfe.SalvarArquivoXml(Funcoes.ObtenhaNomeArquivoXmlGerados(_objNFe.ide.nNF.ToString(), (ModeloDocumento)_objNFe.ide.mod));

                // The branch follows tpEmis as set by GetIdentificacao from the NFC-e contingency
                // setting, or replaced there by the source; it is not the tpEmis loaded into the
                // service configuration. Any other emission type leaves the result with no status.
                if (_nfe.infNFe.ide.tpEmis == TipoEmissao.teNormal )
                {
                    retorno = EnviarDocumentoParaSEFAZ(dadosEmissaoNFe);
                }
                else if(_objNFe.ide.mod == (int)ModeloDocumento.NFCe && _nfe.infNFe.ide.tpEmis == TipoEmissao.teOffLine)
                {
                    // An offline NFC-e goes to SEFAZ only when the caller asks for it. Otherwise
                    // it is reported as issued without any network call.
                    if (dadosEmissaoNFe.EnviarNFCeContingenciaParaSEFAZ )
                    {
                        retorno = EnviarDocumentoParaSEFAZ(dadosEmissaoNFe);
                    }
                    else
                    {
                        retorno = EmitirNFCeEmContingencia(dadosEmissaoNFe);
                    }

                }

            }
            catch (ComunicacaoException ex)
            {
                // A communication error is only shown to the user. The returned object then
                // carries no status code, unlike the two cases below.
                Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
            }
            catch (ValidacaoSchemaException ex)
            {
                // A schema error ends with status 500 and the validation message as the
                // description.
                retorno.SitCodigo = "500";
                retorno.SitDescricao = ex.Message;
            }
            catch (Exception ex)
            {
                // An exception with an empty message leaves the result without a status.
                if (!String.IsNullOrEmpty(ex.Message))
                {
                    retorno.SitCodigo = "500";
                    retorno.SitDescricao = ex.Message;
                }
            }
            return retorno;
        }

        /// <summary>
        /// Sends _nfe in an asynchronous batch, polls for the receipt result and, on an authorizing
        /// status, writes the distribution XML and fills protocol, key and file names. On a resend
        /// with ConsultarChave it first asks SEFAZ by key and reuses a protocol that already exists
        /// instead of sending the invoice again.
        /// </summary>
        private IRetornoDocumentoFiscal EnviarDocumentoParaSEFAZ(IDadosEmissaoNFe dadosEmissaoNFe)
        {
            // A result of its own; GeraNFe replaces its own result with this one.
            IRetornoDocumentoFiscal retorno = new RetornoDocumentoFiscal(); 

            try
            {
                String _numeroReciboEnvioAssincrono;

                bool retornoJaDisponivel = false;

                infProt _dadosProtocolo = null;
                protNFe _dadosCompletosProtocolo = null;

                RetornoNFeRetAutorizacao retornoConsultaAutorizacaoJaDisponivel = null;

                // The service object uses the configuration loaded by GeraNFe, so environment, UF,
                // certificate and versions match the invoice that was built.
                ServicosNFe servicosNFe = new ServicosNFe(_configuracoes.CfgServico);

                // The key query runs only when both flags are set; a plain first send goes
                // straight to the batch.
                if (dadosEmissaoNFe.Reenvio && dadosEmissaoNFe.ConsultarChave )
                {
                    // Verificar se a nota não ja foi enviada anteriormente e recebido o protocolo mas não foi possível retorná-lo.
                    RetornoNfeConsultaProtocolo retornoProtocolo = servicosNFe.NfeConsultaProtocolo(_nfe.infNFe.Id.Substring(3, 44));

                    // With 100 or 110 the stored protocol becomes the answer and the batch send
                    // below is skipped. Any other status falls through to a normal send.
                    if (retornoProtocolo.Retorno.cStat == 100 || retornoProtocolo.Retorno.cStat == 110) // Nota já autorizada.
                    {
                        retornoJaDisponivel = true;
                        _dadosProtocolo = retornoProtocolo.Retorno.protNFe.infProt;
                        _dadosCompletosProtocolo = retornoProtocolo.Retorno.protNFe;
                    }
                }

                if (!retornoJaDisponivel)
                {
                    // The lot id is the caller's and the batch holds only this one invoice. The
                    // answer carries a receipt number, and the result is fetched by polling that
                    // receipt.
                    RetornoNFeAutorizacao retornoEnvio = servicosNFe.NFeAutorizacao(dadosEmissaoNFe.IdLote, IndicadorSincronizacao.Assincrono, new List<NFe.Classes.NFe> { _nfe });

                    _numeroReciboEnvioAssincrono = retornoEnvio.Retorno.infRec.nRec;

                    // Reception status and reason are stored first, and the receipt number is kept
                    // in DocEvenSeq.
                    retorno.SitCodigo = retornoEnvio.Retorno.cStat.ToString();
                    retorno.SitDescricao = retornoEnvio.Retorno.xMotivo;
                    retorno.DocEvenSeq = _numeroReciboEnvioAssincrono;

                    if (!String.IsNullOrEmpty(_numeroReciboEnvioAssincrono))
                    {
                        // Polls at most ten times. Statuses 103 and 105 wait five seconds before
                        // the next query, 104 leaves the loop with the result ready, and 214 or
                        // 225 return at once with that status. Any other status is queried again
                        // right away. Example: answers 103, 105, 104 give two waits and then leave
                        // the loop on the third query.
                        int numeroTentativas = 10;
                        for (int i = 0; i < numeroTentativas; i++)
                        {

                            // Each query asks for the whole processed batch by receipt, not for
                            // the single key.
                            retornoConsultaAutorizacaoJaDisponivel = servicosNFe.NFeRetAutorizacao(_numeroReciboEnvioAssincrono);

                            if (retornoConsultaAutorizacaoJaDisponivel.Retorno.cStat == 104) // Processamento concluído
                            {
                                break;
                            }
                            else
                            {
                                if (retornoConsultaAutorizacaoJaDisponivel.Retorno.cStat == 103 || retornoConsultaAutorizacaoJaDisponivel.Retorno.cStat == 105)
                                    System.Threading.Thread.Sleep(5000);
                            }

                            // On 214 or 225 the status and reason of that query replace the
                            // reception values set above before returning.
                            if(i == numeroTentativas || retornoConsultaAutorizacaoJaDisponivel.Retorno.cStat == 214 || retornoConsultaAutorizacaoJaDisponivel.Retorno.cStat == 225 )
                            {

                                retorno.SitCodigo = retornoConsultaAutorizacaoJaDisponivel.Retorno.cStat.ToString();
                                retorno.SitDescricao = retornoConsultaAutorizacaoJaDisponivel.Retorno.xMotivo;

                                return retorno; 
                            }
                        }
                    }

                    // The batch held one invoice, so the first protocol answers for it. The short
                    // part feeds the status fields and the full element goes into the distribution
                    // file.
                    _dadosProtocolo = retornoConsultaAutorizacaoJaDisponivel.Retorno.protNFe[0].infProt;
                    _dadosCompletosProtocolo = retornoConsultaAutorizacaoJaDisponivel.Retorno.protNFe.FirstOrDefault();
                }

                // Null here means neither the key query nor the polling produced a protocol, and
                // the result becomes 500.
                if (_dadosProtocolo != null)
                {

                    // File names are derived from the key returned in the protocol, not from the
                    // key built locally.
                    String _chaveNFe = _dadosProtocolo.chNFe;

                    // obtém os nomes dos arquivos gerados..
                    string nomeArquivoXmlProcNFe = Funcoes.ObtenhaNomeArquivoXmlProcNFe(_chaveNFe);
                    // Only the PDF name is reported here. The DANFE itself is written by
                    // GeraDanfe.
                    string nomeArquivoDanfePdf = Funcoes.ObtenhaNomeArquivoDanfePdf(_chaveNFe);

                    // Statuses from the protocol replace the batch reception values stored
                    // earlier.
                    retorno.SitCodigo = _dadosProtocolo.cStat.ToString();
                    retorno.SitDescricao = _dadosProtocolo.xMotivo;

                    // Only these four statuses set the download names and write the distribution
                    // file. Any other protocol status returns just the code and reason set above,
                    // with no protocol number.
                    switch (retorno.SitCodigo)
                    {
                        case ("100"): //Autorizado o uso da NF-e
                        case ("110"):
                        case ("301"):
                        case ("302"):

                            // Protocol number and key are copied into the result only in the
                            // authorizing cases.
                            retorno.DocProtocolo = _dadosProtocolo.nProt;
                            retorno.DocChaAcesso = _dadosProtocolo.chNFe;

                            // The distribution document pairs the signed invoice with the full
                            // protocol element and takes its version from the invoice.
                            nfeProc nfeProc = new nfeProc()
                            {
                                NFe = _nfe,
                                protNFe = _dadosCompletosProtocolo,
                                versao = _nfe.infNFe.versao
                            };

                            //*** Salvar XML de Distribuição da NF-e
                            ExtNfeProc.SalvarArquivoXml(nfeProc, nomeArquivoXmlProcNFe);

                            // Indica o nome dos arquivos a serem enviados por e-mail...
                            retorno.DocXMLDownload = nomeArquivoXmlProcNFe;
                            // These names tell the caller which files to attach when mailing the
                            // invoice.
                            retorno.DocPDFDownload = nomeArquivoDanfePdf;

                            break;
                    }
                }
                else
                {
                    // A fixed status 500 with a fixed text for the case with no protocol at all.
                    retorno.SitCodigo = "500";
                    retorno.SitDescricao = "Falha ao obter retorno da SEFAZ!";
                }
            }
            catch (ValidacaoSchemaException ex)
            {
                retorno.SitCodigo = "500";
                retorno.SitDescricao = ex.Message;
            }
            catch (Exception ex)
            {
                if (!String.IsNullOrEmpty(ex.Message))
                {
                    retorno.SitCodigo = "500";
                    retorno.SitDescricao = ex.Message;
                }
            }
            return retorno;
        }

        /// <summary>
        /// Reports an offline NFC-e as issued without any SEFAZ call: status 100, protocol and
        /// sequence "0", the key of the signed invoice, the XML name saved by GeraNFe and the DANFE
        /// PDF name for that key.
        /// </summary>
        private IRetornoDocumentoFiscal EmitirNFCeEmContingencia(IDadosEmissaoNFe dadosEmissaoNFe)
        {
            // A result of its own, so a failure here never leaves values from an earlier send.
            IRetornoDocumentoFiscal retorno = new RetornoDocumentoFiscal();

            try
            {
                // The infNFe Id is a three-character prefix followed by the 44-digit access key;
                // Substring(3, 44) keeps only the key.
                String _chaveNFe = _nfe.infNFe.Id.Substring(3, 44);
                // Same name that GeraNFe used when it saved the signed XML, so the reported file
                // is the one on disk.
                string nomeArquivoXML = Funcoes.ObtenhaNomeArquivoXmlGerados(_objNFe.ide.nNF.ToString(), (ModeloDocumento)_objNFe.ide.mod);
                string nomeArquivoDanfePdf = Funcoes.ObtenhaNomeArquivoDanfePdf(_chaveNFe);

                // Status 100 here only marks local success. No protocol exists until the NFC-e is
                // sent later.
                retorno.SitCodigo = "100";
                retorno.SitDescricao = "Documento emitido com sucesso em Contingência Offline";

                // "0" stands for the missing protocol and receipt, since SEFAZ has not seen the
                // document.
                retorno.DocProtocolo = "0";
                retorno.DocEvenSeq = "0";
                retorno.DocChaAcesso = _chaveNFe;
                retorno.DocXMLDownload = nomeArquivoXML;
                retorno.DocPDFDownload = nomeArquivoDanfePdf;
            }
            catch (ValidacaoSchemaException ex)
            {
                retorno.SitCodigo = "500";
                retorno.SitDescricao = ex.Message;
            }
            catch (Exception ex)
            {
                if (!String.IsNullOrEmpty(ex.Message))
                {
                    retorno.SitCodigo = "500";
                    retorno.SitDescricao = ex.Message;
                }
            }

            return retorno;
        }

        /// <summary>
        /// Sends a cancellation event and returns the reason text of the first event in the answer,
        /// or the batch reason when the answer lists no event. On an error the message is shown and
        /// null is returned.
        /// </summary>
        public string NfeCancelamentoEvento(IDadosEnvioEventoNFe dadosCancelamentoNFe)
        {
            String _retorno = null;

            try
            {
                // Rebuilds _configuracoes with issuer CNPJ, model and environment from the
                // request. The CNPJ sent in the event below comes from it.
                CarregarConfiguracao(dadosCancelamentoNFe);

                // Lot, sequence, protocol, key and justification are copied out of the request
                // before the call.
                String _lote = dadosCancelamentoNFe.IdLote;
                Int32 _seqEvento = dadosCancelamentoNFe.EvenSeq;
                String _protocolo = dadosCancelamentoNFe.EvenProt;
                String _chaveNFe = dadosCancelamentoNFe.ChaAcesso;
                String _justificativa = dadosCancelamentoNFe.EvexJust;

                // Built after the configuration load, so it uses the environment and model from
                // this request.
                ServicosNFe servicoNFe = new ServicosNFe(_configuracoes.CfgServico);

                String _cnpj = _configuracoes.Emitente.CNPJ;

                // IdLote must be decimal text that fits Int32 and EvenSeq must fit Int16. A value
                // outside these ranges throws and ends in the general catch.
                RetornoRecepcaoEvento retornoEnvio =
                        servicoNFe.RecepcaoEventoCancelamento(Convert.ToInt32(_lote),
                                                              Convert.ToInt16(_seqEvento),
                                                              _protocolo, _chaveNFe,
                                                              _justificativa, _cnpj);

                // When the answer lists no event, the batch-level reason is returned instead.
                if (retornoEnvio.Retorno.retEvento.FirstOrDefault() != null)
                {
                    _retorno = retornoEnvio.Retorno.retEvento.FirstOrDefault().infEvento.xMotivo;
                }
                else
                {
                    _retorno = retornoEnvio.Retorno.xMotivo;
                }

            }
            catch (ComunicacaoException ex)
            {
                Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
            }
            catch (ValidacaoSchemaException ex)
            {
                Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
            }
            catch (Exception ex)
            {
                if (!String.IsNullOrEmpty(ex.Message))
                    Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
            }

            // Stays null when any exception was caught above.
            return _retorno;
        }

        /// <summary>
        /// Queries SEFAZ by access key and copies key, protocol number, status and reason into the
        /// result. A key that is empty or not 44 characters long is refused before any call, and
        /// errors are shown with the result returned as filled so far.
        /// </summary>
        public IRetornoConsultaDocumentoFiscal NfeConsulta(IDadosConsultaNFe dadosConsultaNFe)
        {
            RetornoConsultaDocumentoFiscal consultaEvento1 = new RetornoConsultaDocumentoFiscal();

            // Called outside the try, although this overload catches and shows its own errors.
            CarregarConfiguracao(dadosConsultaNFe); 

            try
            {
                // Both checks throw plain exceptions, so the general catch shows their text to the
                // user.
                if (String.IsNullOrEmpty(dadosConsultaNFe.ChaveNFe))
                    throw new Exception("A Chave deve ser informada!");

                // Only the length is checked. A 44-character key with non-digits still goes to
                // SEFAZ.
                if (dadosConsultaNFe.ChaveNFe.Length != 44)
                    throw new Exception("Chave deve conter 44 caracteres!");

                // Uses the environment and model loaded from this request.
                ServicosNFe servicoNFe = new ServicosNFe(_configuracoes.CfgServico);

                RetornoNfeConsultaProtocolo retornoEnvio = servicoNFe.NfeConsultaProtocolo(dadosConsultaNFe.ChaveNFe);

                // Key, protocol, status and reason are filled in this order, so an error part way
                // leaves the earlier fields set.
                consultaEvento1.DocChaAcesso = retornoEnvio.Retorno.chNFe;
                consultaEvento1.DocProtocolo = retornoEnvio.Retorno.protNFe.infProt.nProt;
                consultaEvento1.DocSitCodigo = retornoEnvio.Retorno.cStat;
                consultaEvento1.DocSitDescricao = retornoEnvio.Retorno.xMotivo;
            }
            catch (ComunicacaoException ex)
            {
                Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
            }
            catch (ValidacaoSchemaException ex)
            {
                Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
            }
            catch (Exception ex)
            {
                if (!String.IsNullOrEmpty(ex.Message))
                    Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
            }
            // Returned also after an error, with whatever fields were set before it.
            return consultaEvento1;
        }

        /// <summary>
        /// Returns the service status as code and reason joined by " - ". Example: code 107 gives
        /// "107 - " followed by its reason. On any error the message is shown and the fixed failure
        /// text below is returned.
        /// </summary>
        public string NfeStatusServico(IDadosEnvioEventoNFe dadosStatusServico)
        {
            try
            {
                CarregarConfiguracao(dadosStatusServico);

                // The service object is disposed when the block ends, also when the call throws.
                using (ServicosNFe servicoNFe = new ServicosNFe(_configuracoes.CfgServico))
                {

                    RetornoNfeStatusServico retornoStatusServico = servicoNFe.NfeStatusServico();

                    // cStat and xMotivo of the status answer are joined into one line of text.
                    return retornoStatusServico.Retorno.cStat + " - " + retornoStatusServico.Retorno.xMotivo;
                }
            }
            catch (ComunicacaoException ex)
            {
                Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
            }
            catch (ValidacaoSchemaException ex)
            {
                Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
            }
            catch (Exception ex)
            {
                if (!String.IsNullOrEmpty(ex.Message))
                    Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
            }

            // Reached only after an exception, since the try block returns on success.
            return "Falha para obter o status do serviço!";
        }

        /// <summary>
        /// Voids the number range from NumeroInicial to NumeroFinal for the given year, model and
        /// series, and returns the reason text of the answer's infInut. On an error the message is
        /// shown and a fixed failure text is returned.
        /// </summary>
        public string NfeInutilizacao(IDadosInutilizacaoNFe dadosInutilizacaoNFe)
        {
            try
            {
                CarregarConfiguracao(dadosInutilizacaoNFe);

                // Environment, model and issuer CNPJ come from the request through the overload
                // called above.
                ServicosNFe servicoNFe = new ServicosNFe(_configuracoes.CfgServico);

                // Year and series are converted to Int16 and the numbers to Int32. Values out of
                // those ranges throw and end in the general catch.
                RetornoNfeInutilizacao retornoEnvio = 
                    servicoNFe.NfeInutilizacao(_configuracoes.Emitente.CNPJ, Convert.ToInt16(dadosInutilizacaoNFe.Ano),
                    (ModeloDocumento)dadosInutilizacaoNFe.Modelo, Convert.ToInt16(dadosInutilizacaoNFe.NtfSerie),
                    Convert.ToInt32(dadosInutilizacaoNFe.NumeroInicial), Convert.ToInt32(dadosInutilizacaoNFe.NumeroFinal),
                    dadosInutilizacaoNFe.Justificativa);

                // Only the reason text is returned; the caller tells success from rejection by
                // reading it.
                return retornoEnvio.Retorno.infInut.xMotivo;
            }
            catch (ComunicacaoException ex)
            {
                Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
            }
            catch (ValidacaoSchemaException ex)
            {
                Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
            }
            catch (Exception ex)
            {
                if (!String.IsNullOrEmpty(ex.Message))
                    Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
            }

            // Reached only after an exception.
            return "Não foi possível inutilizar o documento fiscal eletrônico!";
        }

        /// <summary>
        /// Downloads one invoice by access key for the issuer CNPJ given and returns the raw answer
        /// text without parsing it. It applies the same key checks as NfeConsulta.
        /// </summary>
        public string DistribuicaoNFe(IDadosConsultaNFe dadosConsultaNFe)
        {
            try
            {
                CarregarConfiguracao(dadosConsultaNFe);

                // The key checks throw plain exceptions that the general catch shows to the user.
                if (String.IsNullOrEmpty(dadosConsultaNFe.ChaveNFe))
                    throw new Exception("A Chave deve ser informada!");

                if (dadosConsultaNFe.ChaveNFe.Length != 44)
                    throw new Exception("Chave deve conter 44 caracteres!");

                ServicosNFe servicoNFe = new ServicosNFe(_configuracoes.CfgServico);

                // The key is wrapped in a one-element list, and the third argument is passed
                // empty.
                RetornoNfeDownload retornoEnvio =
                        servicoNFe.NfeDownloadNf(dadosConsultaNFe.CnpjEmissor,
                                                 new List<string> { dadosConsultaNFe.ChaveNFe }, 
                                                 "");

                // The raw answer text is handed back as is; the caller must read any document
                // inside it.
                return retornoEnvio.RetornoStr;

            }
            catch (ComunicacaoException ex)
            {
                Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
            }
            catch (ValidacaoSchemaException ex)
            {
                Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
            }
            catch (Exception ex)
            {
                if (!String.IsNullOrEmpty(ex.Message))
                {
                    Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
                }
            }

            // Reached only after an exception.
            return "Falha ao efetuar o Download da NFe";
        }

        /// <summary>
        /// Sends an HTML message with a copy of the XML and, when given, the PDF attached, then
        /// deletes the copy on a background thread. Returns true after sending, and false with the
        /// error shown on any failure.
        /// </summary>
        public bool EnviaEmail(IDadosEnvioEmail dadosEnvioEmail)
        {
            // Used only to build the copy's file name.
            int count = 0;

            try
            {
                // The server name comes from the sender settings; port, SSL and credentials are
                // set below.
                System.Net.Mail.SmtpClient smtpClient = new System.Net.Mail.SmtpClient(dadosEnvioEmail.DadosRemetenteEmail.ServidorSMTP);

                // SSL is on only for the exact text "1"; any other value, including "true", turns
                // it off.
                smtpClient.EnableSsl = (dadosEnvioEmail.DadosRemetenteEmail.SSL == "1") ? true : false;
                // The sender's address is also the SMTP user name.
                smtpClient.Credentials = new System.Net.NetworkCredential(dadosEnvioEmail.DadosRemetenteEmail.Email, dadosEnvioEmail.DadosRemetenteEmail.Senha);
                // Porta must be numeric text; other text throws and the method returns false.
                smtpClient.Port = Convert.ToInt32(dadosEnvioEmail.DadosRemetenteEmail.Porta);

                System.Net.Mail.MailMessage mailMessage = new System.Net.Mail.MailMessage();
                // Sender and From get the same address and display name.
                mailMessage.Sender = new System.Net.Mail.MailAddress(dadosEnvioEmail.DadosRemetenteEmail.Email, dadosEnvioEmail.DadosRemetenteEmail.NomeExibicao);
                mailMessage.From = new System.Net.Mail.MailAddress(dadosEnvioEmail.DadosRemetenteEmail.Email, dadosEnvioEmail.DadosRemetenteEmail.NomeExibicao);

                // Each recipient address is also its own display name. An invalid address throws,
                // and nothing is sent.
                foreach (string dest in dadosEnvioEmail.Destinatarios)
                {
                    mailMessage.To.Add(new System.Net.Mail.MailAddress(dest, dest));
                }

                // Asks the receiving client to send a read receipt back to the sender's address.
                mailMessage.Headers.Add("Disposition-Notification-To", "<" + dadosEnvioEmail.DadosRemetenteEmail.Email + ">");
                mailMessage.Subject = dadosEnvioEmail.Assunto;
                mailMessage.Body = dadosEnvioEmail.Mensagem;
                // The body is sent as HTML, so the message text may carry markup.
                mailMessage.IsBodyHtml = true;
                mailMessage.Priority = System.Net.Mail.MailPriority.Normal;

                // The same variable later holds the XML and then the PDF attachment.
                System.Net.Mail.Attachment attachment = null;

                XmlDocument xmlDocument = new XmlDocument();
                // With no resolver, external references in the XML are not fetched while it loads.
                xmlDocument.XmlResolver = null;
                // The reader is closed right after loading, so the original file is not held open.
                StreamReader file = new StreamReader(dadosEnvioEmail.PathXML);
                xmlDocument.Load(file);
                file.Close();
                file.Dispose();
                // count starts at 0 in each call, so it is 1 here and every copy is named with
                // "(1)": dir/nota.xml gives dir/nota(1).xml.
                count++;

                // The copy always gets a name different from the original, so it never
                // overwrites the original file.
                string nameFileTemporary = Path.Combine(Path.GetDirectoryName(dadosEnvioEmail.PathXML), Path.GetFileNameWithoutExtension(dadosEnvioEmail.PathXML) + "(" + count + ")" + Path.GetExtension(dadosEnvioEmail.PathXML));
                // Stored in the field because the delete thread started below has no other way to
                // get the path.
                pathAquivoTemporario = nameFileTemporary;

                // The loaded document is written back out, so the attachment is a re-serialized
                // copy rather than the original file.
                StreamWriter sw = new StreamWriter(nameFileTemporary);
                xmlDocument.Save(sw);
                sw.Close();
                sw.Dispose();

                // The name is never empty here, so the XML copy is always attached and the cleanup
                // below runs after every successful send.
                if (!String.IsNullOrEmpty(nameFileTemporary))
                {
                    attachment = new System.Net.Mail.Attachment(nameFileTemporary);
                    mailMessage.Attachments.Add(attachment);
                }

                // The PDF is attached from its own path, with no copy made.
                if (!String.IsNullOrEmpty(dadosEnvioEmail.PathPDF))
                {
                    attachment = new System.Net.Mail.Attachment(dadosEnvioEmail.PathPDF);
                    mailMessage.Attachments.Add(attachment);

                }

                // Sending is synchronous; any SMTP error goes to the catch and false is returned.
                smtpClient.Send(mailMessage);

                if (attachment != null)
                {
                    // Disposing the message releases the attachments' file handles, which the
                    // delete below needs.
                    mailMessage.Dispose();
                    attachment = null;

                    // Deletion runs on its own thread, so the caller gets true without waiting for
                    // the file to be released.
                    Thread t = new Thread(ExcluirArquivo);
                    t.Start();
                }

                return true;
            }
            catch (Exception ee)
            {

                // The inner exception is appended because SMTP errors often carry their cause
                // there.
                System.Windows.Forms.MessageBox.Show(ee.Message + "\r\n" + ee.InnerException);

                return false;
            }
        }

        /// <summary>
        /// Deletes the temporary XML copy named by pathAquivoTemporario. It retries at once after
        /// every exception until a Delete call returns normally. Delete also returns normally when
        /// the file is already gone, which ends the loop.
        /// </summary>
        private void ExcluirArquivo()
        {
            // True means keep trying; it turns false only after a Delete call that did not throw.
            bool _pronto = true;

            // Read once at start, so later changes to the field do not affect this thread.
            string _arquivo = pathAquivoTemporario;
            do
            {
                try
                {
                    System.IO.File.Delete(_arquivo);
                    _pronto = false;

                }

                catch (Exception)
                {

                }
            }
            while (_pronto);
        }

        /// <summary>
        /// Sends a correction letter for the key with the text in EveCorrecao and returns the
        /// reason of the first event in the answer. The exchanged service XML is saved in a folder
        /// for the period under the CCe root.
        /// </summary>
        public string GeraCCe(IDadosEnvioEventoNFe dadosCartaCorrecao)
        {
            try
            {
                // Loads issuer CNPJ, model and environment from the request, along with the caller
                // settings.
                CarregarConfiguracao(dadosCartaCorrecao);

                //diretorio de salvar o arquivo
                string _diretorioCCe = Constantes.pathPrincipalCCe + Funcoes.ObtenhaPeriodoPasta();

                // The folder is the CCe root plus the period text from
                // Funcoes.ObtenhaPeriodoPasta, and it is created when missing.
                if (!Directory.Exists(_diretorioCCe))
                    Directory.CreateDirectory(_diretorioCCe);

                // Turns on saving of the service XML into that folder. ObtenhaConfiguracaoPadrao
                // does not reset these two settings.
                _configuracoes.CfgServico.SalvarXmlServicos = true;
                _configuracoes.CfgServico.DiretorioSalvarXml = _diretorioCCe;

                // Created after the save settings, so this call's XML lands in the period folder.
                ServicosNFe servicoNFe = new ServicosNFe(_configuracoes.CfgServico);

                // Lot must fit Int32; sequence, key, correction text and issuer CNPJ go to the
                // service as given.
                RetornoRecepcaoEvento retornoEvento =
                                             servicoNFe.RecepcaoEventoCartaCorrecao(Convert.ToInt32(dadosCartaCorrecao.IdLote),
                                                                                    dadosCartaCorrecao.EvenSeq,
                                                                                    dadosCartaCorrecao.ChaAcesso,
                                                                                    dadosCartaCorrecao.EveCorrecao,
                                                                                    dadosCartaCorrecao.NtfCnpjEmissor);

                // Only the reason text of the first event is returned; its status code is not
                // passed back.
                return retornoEvento.Retorno.retEvento.FirstOrDefault().infEvento.xMotivo;

            }
            catch (ComunicacaoException ex)
            {
                Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
            }
            catch (ValidacaoSchemaException ex)
            {
                Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
            }
            catch (Exception ex)
            {
                if (!String.IsNullOrEmpty(ex.Message))
                    Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
            }

            // Reached only after an exception.
            return "Falha ao gerar a carta de correção!";
        }

        /// <summary>
        /// Sends the recipient's manifestation named by EveTp (confirmation, awareness, unknown or
        /// not carried out operation) and returns the first event's reason.
        /// </summary>
        public string GeraManifestacao(IDadosEnvioEventoNFe dadosManifestacao)
        {
            // EveTp is cast through int, so its numeric value must equal the event code of the
            // matching NFeTipoEvento member.
            return EnviarEvento(dadosManifestacao, (NFeTipoEvento)(int)dadosManifestacao.EveTp, "Falha ao enviar a manifestação do destinatário!");
        }

        /// <summary>
        /// Sends the delivery event whose code is tipoEvento (proof of delivery or its
        /// cancellation) and returns the first event's reason.
        /// </summary>
        public string GeraEventoEntrega(IDadosEnvioEventoNFe dadosEvento, int tipoEvento)
        {
            // tipoEvento is taken as the raw event code, with no check that a matching member
            // exists.
            return EnviarEvento(dadosEvento, (NFeTipoEvento)tipoEvento, "Falha ao enviar o evento de entrega!");
        }

        /// <summary>
        /// Shared sender for the manifestation and delivery events. It loads the configuration from
        /// the request and sends one event with lot, sequence, key, type, issuer CNPJ and the
        /// EvexJust text. It returns the first event's reason, or mensagemFalha after showing any
        /// error.
        /// </summary>
        private string EnviarEvento(IDadosEnvioEventoNFe dadosEvento, NFeTipoEvento tipoEvento, string mensagemFalha)
        {
            try
            {
                // Sets _configuracaoDfe and _configuracoes from the request before the service
                // object is created.
                CarregarConfiguracao(dadosEvento);

                ServicosNFe servicoNFe = new ServicosNFe(_configuracoes.CfgServico);

                // Lot must fit Int32; the justification text is passed along for every event type.
                RetornoRecepcaoEvento retornoEvento = servicoNFe.RecepcaoEvento(Convert.ToInt32(dadosEvento.IdLote), dadosEvento.EvenSeq,
                    dadosEvento.ChaAcesso, tipoEvento, dadosEvento.NtfCnpjEmissor, dadosEvento.EvexJust);

                // Only the reason text of the first event is returned.
                return retornoEvento.Retorno.retEvento.FirstOrDefault().infEvento.xMotivo;
            }
            catch (ComunicacaoException ex)
            {
                Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
            }
            catch (ValidacaoSchemaException ex)
            {
                Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
            }
            catch (Exception ex)
            {
                if (!String.IsNullOrEmpty(ex.Message))
                    Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
            }

            // Each public caller passes its own failure text for this return.
            return mensagemFalha;
        }

        /// <summary>
        /// Access keys of the invoices that other issuers addressed to the company's CNPJ, from the
        /// national distribution service; empty once an error has been shown.
        /// </summary>
        public string[] ObterNFeEmitidasContraCNPJ(IDadosConsultaNFe dadosConsultaNFe)
        {
            try
            {
                // Loads the company CNPJ, model and environment for the query.
                CarregarConfiguracao(dadosConsultaNFe);

                ServicosNFe servicoNFe = new ServicosNFe(_configuracoes.CfgServico);

                // The UF is sent as the numeric value of the configured Estado, written as text.
                RetornoNfeDistDFeInt retornoDistribuicao = servicoNFe.NfeDistDFeInteresse(((int)_configuracoes.CfgServico.cUF).ToString(), dadosConsultaNFe.CnpjEmpresa);

                // One key per returned document summary, in the order of the answer.
                return retornoDistribuicao.Retorno.loteDistDFeInt.Select(resumo => resumo.chNFe).ToArray();
            }
            catch (ComunicacaoException ex)
            {
                Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
            }
            catch (Exception ex)
            {
                if (!String.IsNullOrEmpty(ex.Message))
                    Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
            }

            // An empty array, never null, after any error.
            return new string[0];
        }

        /// <summary>
        /// Reads an authorized distribution XML. For NF-e it exports the DANFE PDF and opens a
        /// preview; for NFC-e it exports the PDF and then prints or previews. documentoCancelado
        /// marks the printout as cancelled.
        /// </summary>
        public void GeraDanfe(IDadosDanfe dadosDanfe, bool documentoCancelado)
        {
            try
            {
				// Must be set before ObtenhaConfiguracaoPadrao, which supplies the logo and CSC
				// used below.
				_configuracaoDfe = dadosDanfe.ConfiguracaoDFe;
                
                //Carregar configurações de emitente
                ConfiguracaoApp _cfgApp = ObtenhaConfiguracaoPadrao();

                // Loads invoice and protocol together, so this path expects the file written by
                // EnviarDocumentoParaSEFAZ.
                nfeProc nfeProc = ExtNfeProc.CarregarDeArquivoXml(new nfeProc(), dadosDanfe.arquivoXML);

                // The two model checks are independent; any other model produces nothing.
                if (nfeProc.NFe.infNFe.ide.mod == ModeloDocumento.NFe)
                {
                    // The NF-e DANFE uses the logo prepared in the NFC-e settings, plus the
                    // fantasy name and net product total flags from the caller's settings.
                    var danfe = new NFe.Danfe.Fast.NFe.DanfeFrNfe(nfeProc, new ConfiguracaoDanfeNfe(_cfgApp.ConfiguracaoDanfeNfce.Logomarca, false, documentoCancelado, false, dadosDanfe.ConfiguracaoDFe.ImprimirNomeFantasiaEmitente, dadosDanfe.ConfiguracaoDFe.ConfiguracaoNFe.ImprimirValorTotalProdutoLiquido), "Orion Software - www.orionsoftware.example", "");

                    // The PDF is written before the preview opens, so the file exists whatever the
                    // user does in the preview.
                    danfe.ExportarPdf(dadosDanfe.arquivoPDF);

                    danfe.Visualizar();
                }

                if (nfeProc.NFe.infNFe.ide.mod == ModeloDocumento.NFCe)
                {

                    // Changes to the DANFE settings here affect only the configuration built for
                    // this call.
                    if(_configuracaoDfe.ConfiguracaoNFCe.ImpressaoResumida )
                    {
                        _cfgApp.ConfiguracaoDanfeNfce.Logomarca = null; // Não imprimir LOGO para simular formato de impressão resumido
                        _cfgApp.ConfiguracaoDanfeNfce.NfceLayoutQrCode = NfceLayoutQrCode.Lateral;
                    }

                    // Copied into the NFC-e settings, since the NFC-e DANFE takes the flag from
                    // there and not as a separate argument.
                    _cfgApp.ConfiguracaoDanfeNfce.DocumentoCancelado = documentoCancelado;
                    // The CSC id and code let the DANFE print the QR code.
                    var danfeNFCE = new NFe.Danfe.Fast.NFCe.DanfeFrNfce(nfeProc, _cfgApp.ConfiguracaoDanfeNfce, _cfgApp.ConfiguracaoCsc.CIdToken, _cfgApp.ConfiguracaoCsc.Csc, "");
                    danfeNFCE.ExportarPdf(dadosDanfe.arquivoPDF);
                    // Direct printing needs both the flag and a printer name. Without a name the
                    // preview opens instead.
                    if (dadosDanfe.ImprimirDiretoNFCe && !string.IsNullOrEmpty(dadosDanfe.ImpressoraNFCe))
                    {
                        danfeNFCE.Imprimir(false, dadosDanfe.ImpressoraNFCe);
                    }
                    else
                    {
                        danfeNFCE.Visualizar();
                    }
                }
            }
            catch (ComunicacaoException ex)
            {
                Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
            }
            catch (ValidacaoSchemaException ex)
            {
                Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
            }
            catch (Exception ex)
            {
                if (!String.IsNullOrEmpty(ex.Message))
                    Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
            }
        }

        /// <summary>
        /// Prints an offline NFC-e from the signed XML saved by GeraNFe. That file has no protocol,
        /// so it is loaded as a bare NFe rather than an nfeProc. Other models are ignored.
        /// </summary>
        public void GeraDANFCeContingencia(IDadosDanfe dadosDanfe)
        {
            try
            {
				// Must be set before ObtenhaConfiguracaoPadrao, which reads the logo and CSC from
				// it.
				_configuracaoDfe = dadosDanfe.ConfiguracaoDFe;
            
                ConfiguracaoApp _cfgApp = ObtenhaConfiguracaoPadrao();

                // Reads the signed invoice alone; a distribution file with a protocol would not
                // match this shape.
                NFe.Classes.NFe nfe = NFe.Utils.NFe.ExtNFe.CarregarDeArquivoXml(new NFe.Classes.NFe(), dadosDanfe.arquivoXML);

                if (nfe.infNFe.ide.mod == ModeloDocumento.NFCe)
                {
                    // Same export-then-print-or-preview order as in GeraDanfe. The cancelled flag
                    // is not set on this path.
                    var danfeNFCE = new NFe.Danfe.Fast.NFCe.DanfeFrNfce(nfe, _cfgApp.ConfiguracaoDanfeNfce, _cfgApp.ConfiguracaoCsc.CIdToken, _cfgApp.ConfiguracaoCsc.Csc);
                    danfeNFCE.ExportarPdf(dadosDanfe.arquivoPDF);
                    if (dadosDanfe.ImprimirDiretoNFCe && !string.IsNullOrEmpty(dadosDanfe.ImpressoraNFCe))
                    {
                        danfeNFCE.Imprimir(false, dadosDanfe.ImpressoraNFCe);
                    }
                    else
                    {
                        danfeNFCE.Visualizar();
                    }
                }
            }
            catch (ComunicacaoException ex)
            {
                Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
            }
            catch (ValidacaoSchemaException ex)
            {
                Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
            }
            catch (Exception ex)
            {
                if (!String.IsNullOrEmpty(ex.Message))
                    Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
            }
        }

        /// <summary>
        /// Gets a certificate from the Windows certificate store through
        /// CertificadoDigital.ListareObterDoRepositorio and returns its serial number. On failure
        /// it shows why and returns an empty string.
        /// </summary>
        public string BuscaNumeroSerieCertificado()
        {
            try
            {
                X509Certificate2 cert = CertificadoDigital.ListareObterDoRepositorio();
                
                return cert.SerialNumber;
            }
            catch(Exception ex)
            {
                Funcoes.Mensagem(ex.Message, "Não foi possível obter o número de serie do certificado!", MessageBoxButton.OK, MessageBoxImage.None);
            }

            // Empty string signals that no serial was obtained.
            return "";
        }

        /// <summary>
        /// Returns the expiry date of the certificate with this serial as local-time text in the
        /// current culture's format. On any failure it returns an empty string without a message.
        /// </summary>
        public string ObterDataVencimentoCertificado(string numeroCertificado)
        {
            try
            {
                X509Certificate2 cert = CertificadoDigital.ObterCertificadoPeloNumero(numeroCertificado);

                return cert.GetExpirationDateString();
            }
            catch
            {
                // Every exception, including a certificate not found, ends here silently.
                return "";
            }
        }

        /// <summary>
        /// Builds the emission configuration from _objNFe: model, environment, emission type and UF
        /// of the service, and the emitter's identity and address. Names and address texts are cut
        /// to 60 characters by Funcoes.CortaTexto. It needs _objNFe and _configuracaoDfe set before
        /// it runs.
        /// </summary>
        private void CarregarConfiguracao()
        {

            try
            {   //Carregar configurações de emitente
                // Starts from the defaults built from the caller settings, then overrides them
                // with the invoice data.
                ConfiguracaoApp _cfgApp = ObtenhaConfiguracaoPadrao();

                // These casts take the source values as numbers, so the source and library enums
                // must share the same codes.
                _cfgApp.CfgServico.ModeloDocumento = (ModeloDocumento)_objNFe.ide.mod;
                _cfgApp.CfgServico.tpAmb = (NFe.Classes.Informacoes.Identificacao.Tipos.TipoAmbiente)_objNFe.ide.tpAmb;
                _cfgApp.CfgServico.tpEmis = (TipoEmissao)_objNFe.ide.tpEmis;
                _cfgApp.CfgServico.cUF = (Estado)_objNFe.ide.cUF;


                // The emitter on the configuration is what GetEmitente later returns as the
                // invoice emitter.
                _cfgApp.Emitente.CNPJ = _objNFe.emit.CNPJ;
                // Example: a 75-character name keeps its first 60 characters.
                _cfgApp.Emitente.xNome = Funcoes.CortaTexto( _objNFe.emit.xNome, 60);
                _cfgApp.Emitente.xFant =  Funcoes.CortaTexto (_objNFe.emit.xFant, 60);
                _cfgApp.Emitente.CNAE = _objNFe.emit.CNAE;
                _cfgApp.Emitente.CRT = (CRT)_objNFe.emit.CRT;
                _cfgApp.Emitente.IE = _objNFe.emit.IE;
                // An empty IEST becomes null, so the element is left out of the XML instead of
                // being sent empty.
                _cfgApp.Emitente.IEST = String.IsNullOrEmpty(_objNFe.emit.IEST) ? null : _objNFe.emit.IEST;
                _cfgApp.Emitente.IM = _objNFe.emit.IM;
				
				_cfgApp.Emitente.enderEmit = new NFe.Classes.Informacoes.Emitente.enderEmit();
                // CEP is held as a number in the source and written as text here.
                _cfgApp.Emitente.enderEmit.CEP = _objNFe.emit.EnderEmit_Interop.CEP.ToString();
                _cfgApp.Emitente.enderEmit.UF = _objNFe.emit.EnderEmit_Interop.UF;
                _cfgApp.Emitente.enderEmit.cMun = _objNFe.emit.EnderEmit_Interop.cMun;
                _cfgApp.Emitente.enderEmit.cPais = _objNFe.emit.EnderEmit_Interop.cPais;
                // The issuer phone must be digits only. Anything else throws; the error is shown
                // and passed on, so no invoice is built with the earlier configuration.
                _cfgApp.Emitente.enderEmit.fone = long.Parse(_objNFe.emit.EnderEmit_Interop.fone);
                _cfgApp.Emitente.enderEmit.nro = _objNFe.emit.EnderEmit_Interop.nro;
                // Address texts are trimmed before cutting, so surrounding spaces do not use up
                // the 60-character limit.
                _cfgApp.Emitente.enderEmit.xBairro = Funcoes.CortaTexto(_objNFe.emit.EnderEmit_Interop.xBairro.Trim(), 60);
                _cfgApp.Emitente.enderEmit.xCpl = _objNFe.emit.EnderEmit_Interop.xCpl.Trim();
                _cfgApp.Emitente.enderEmit.xLgr = Funcoes.CortaTexto(_objNFe.emit.EnderEmit_Interop.xLgr.Trim(), 60);
                _cfgApp.Emitente.enderEmit.xMun = Funcoes.CortaTexto(_objNFe.emit.EnderEmit_Interop.xMun.Trim(), 60);
                _cfgApp.Emitente.enderEmit.xPais = _objNFe.emit.EnderEmit_Interop.xPais;
                
                // Assigned only after every field is set, so a failure never publishes a
                // half-filled configuration.
                _configuracoes = _cfgApp;
            }
            catch (Exception ex)
            {
                // The message is shown here, and the rethrow lets GeraNFe also report it as status
                // 500.
                if (!String.IsNullOrEmpty(ex.Message))
                    Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
                throw;
            }
        }

        /// <summary>
        /// Loads the configuration for a query: caller settings first, then company CNPJ, model and
        /// environment from the request. Errors are shown and not rethrown, leaving _configuracoes
        /// as before.
        /// </summary>
        private void CarregarConfiguracao(IDadosConsultaNFe dadosConsultaNFe)
        {
            try
            {
				// Set first because ObtenhaConfiguracaoPadrao reads it.
				_configuracaoDfe = dadosConsultaNFe.ConfiguracaoDFe;
				
                //Carregar configurações de emitente
                ConfiguracaoApp _cfgApp = ObtenhaConfiguracaoPadrao();

                // The company CNPJ becomes the emitter CNPJ for the query.
                _cfgApp.Emitente.CNPJ = dadosConsultaNFe.CnpjEmpresa;

				// Model and environment come from the request, and only cUF stays as read from the
				// caller settings.
				_cfgApp.CfgServico.ModeloDocumento = (ModeloDocumento)dadosConsultaNFe.Modelo;
				_cfgApp.CfgServico.tpAmb = (NFe.Classes.Informacoes.Identificacao.Tipos.TipoAmbiente)dadosConsultaNFe.Ambiente;
				
                _configuracoes = _cfgApp;
            }
            catch (Exception ex)
            {
                if (!String.IsNullOrEmpty(ex.Message))
                    Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
            }
        }

        /// <summary>
        /// Same as the query overload but for events: issuer CNPJ from NtfCnpjEmissor, with model
        /// and environment from the request.
        /// </summary>
        private void CarregarConfiguracao(IDadosEnvioEventoNFe dadosEnvioEventoNFe)
        {

            try
            {
                // Set first because ObtenhaConfiguracaoPadrao reads it.
                _configuracaoDfe = dadosEnvioEventoNFe.ConfiguracaoDFe;
            
                //Carregar configurações de emitente
                ConfiguracaoApp _cfgApp = ObtenhaConfiguracaoPadrao();

                // This CNPJ is what NfeCancelamentoEvento sends as the author of the event.
                _cfgApp.Emitente.CNPJ = dadosEnvioEventoNFe.NtfCnpjEmissor;

                _cfgApp.CfgServico.ModeloDocumento = (ModeloDocumento)dadosEnvioEventoNFe.Modelo;
                _cfgApp.CfgServico.tpAmb = (NFe.Classes.Informacoes.Identificacao.Tipos.TipoAmbiente)dadosEnvioEventoNFe.tpAmb;

                _configuracoes = _cfgApp;
            }
            catch (Exception ex)
            {
                if (!String.IsNullOrEmpty(ex.Message))
                    Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);

            }
        }

        /// <summary>
        /// Same pattern for voiding: caller settings, then issuer CNPJ, model and environment from
        /// the request. Errors are shown and not rethrown.
        /// </summary>
        private void CarregarConfiguracao(IDadosInutilizacaoNFe dadosInutilizacao)
        {

            try
            {
                // Set first because ObtenhaConfiguracaoPadrao reads it.
                _configuracaoDfe = dadosInutilizacao.ConfiguracaoDFe;
            
                //Carregar configurações de emitente
                ConfiguracaoApp _cfgApp = ObtenhaConfiguracaoPadrao();

                _cfgApp.Emitente.CNPJ = dadosInutilizacao.NtfCnpjEmissor;

                _cfgApp.CfgServico.ModeloDocumento = (ModeloDocumento)dadosInutilizacao.Modelo;
                _cfgApp.CfgServico.tpAmb = (NFe.Classes.Informacoes.Identificacao.Tipos.TipoAmbiente)dadosInutilizacao.tpAmb;

                _configuracoes = _cfgApp;
            }
            catch (Exception ex)
            {
                if (!String.IsNullOrEmpty(ex.Message))
                    Funcoes.Mensagem(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.None);
            }
        }

        /// <summary>
        /// Builds a ConfiguracaoApp from _configuracaoDfe: certificate type and serial, UF, schema
        /// folder, TLS protocol, timeout, layout 4.00 for every service, CSC and the DANFE logo. On
        /// an error the message is shown and the partly filled object is still returned.
        /// </summary>
        private ConfiguracaoApp ObtenhaConfiguracaoPadrao()
        {
            // A new object for each call; only its CfgServico is the shared library object.
            ConfiguracaoApp cfgApp = new ConfiguracaoApp();

            try
            {

                // Instancia is the library's single shared service configuration, so every
                // ConfiguracaoApp built here points at the same object and keeps settings that
                // earlier calls wrote to it.
                cfgApp.CfgServico = ConfiguracaoServico.Instancia;

                // Only "A1" and "A3" change the certificate type; any other text keeps the type
                // already on the shared configuration.
                if(_configuracaoDfe.ConfiguracaoNFe.TipoCertificado == "A1")
                    cfgApp.CfgServico.Certificado.TipoCertificado = TipoCertificado.A1Repositorio;

                if (_configuracaoDfe.ConfiguracaoNFe.TipoCertificado == "A3")
                    cfgApp.CfgServico.Certificado.TipoCertificado = TipoCertificado.A3;

                // The UF from the settings is the default; CarregarConfiguracao() replaces it with
                // the invoice's UF.
                cfgApp.CfgServico.cUF = (Estado)_configuracaoDfe.CodigoUF;

                // Keeps the loaded certificate cached between service calls instead of reading it
                // again each time.
                cfgApp.CfgServico.Certificado.ManterDadosEmCache = true;

                // Spaces are removed from the serial, so "1A 2B" matches "1A2B".
                cfgApp.CfgServico.Certificado.Serial = _configuracaoDfe.ConfiguracaoNFe.NumeroSerieCertificado.Replace(" ", "");

                // Base schema folder for validation before sending.
                cfgApp.CfgServico.DiretorioSchemas = @"C:\orion\nfe\schemas\";
							
				// A configured technical contact CNPJ switches validation to the schemas in the
				// 1.20 subfolder.
				if( !string.IsNullOrEmpty(_configuracaoDfe.RTCNPJ) )
					cfgApp.CfgServico.DiretorioSchemas = @"C:\orion\nfe\schemas\1.20\"; 

				// TLS selects TLS 1.2 only; SSL allows TLS 1.0, 1.1 and 1.2; any other text keeps
				// the previous protocol.
				if (_configuracaoDfe.ConfiguracaoNFe.ProtocoloSeguranca == "TLS")
                    cfgApp.CfgServico.ProtocoloDeSeguranca = System.Net.SecurityProtocolType.Tls12;

                if (_configuracaoDfe.ConfiguracaoNFe.ProtocoloSeguranca == "SSL" )
                    cfgApp.CfgServico.ProtocoloDeSeguranca = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

                // Timeout comes straight from the settings, with no default applied here.
                cfgApp.CfgServico.TimeOut = _configuracaoDfe.ConfiguracaoNFe.TimeOut;

                // Every service is pinned to layout 4.00, and GeraNFe passes VersaoNFeAutorizacao
                // to GetNf, so the invoice is built in layout 4.00.
                cfgApp.CfgServico.VersaoNFeAutorizacao = VersaoServico.Versao400;
                cfgApp.CfgServico.VersaoNFeDistribuicaoDFe = VersaoServico.Versao400;
                cfgApp.CfgServico.VersaoNFeRetAutorizacao = VersaoServico.Versao400;
                cfgApp.CfgServico.VersaoNfceAministracaoCSC = VersaoServico.Versao400;
                cfgApp.CfgServico.VersaoNfeConsultaCadastro = VersaoServico.Versao400;
                cfgApp.CfgServico.VersaoNfeConsultaDest = VersaoServico.Versao400;
                cfgApp.CfgServico.VersaoNfeConsultaProtocolo = VersaoServico.Versao400;
                cfgApp.CfgServico.VersaoNfeDownloadNF = VersaoServico.Versao400;
                cfgApp.CfgServico.VersaoNfeInutilizacao = VersaoServico.Versao400;
                cfgApp.CfgServico.VersaoNfeRecepcao = VersaoServico.Versao400;
                cfgApp.CfgServico.VersaoNfeRetRecepcao = VersaoServico.Versao400;
                cfgApp.CfgServico.VersaoNfeStatusServico = VersaoServico.Versao400;
                cfgApp.CfgServico.VersaoRecepcaoEventoCceCancelamento = VersaoServico.Versao400;
                cfgApp.CfgServico.VersaoRecepcaoEventoEpec = VersaoServico.Versao400;
                cfgApp.CfgServico.VersaoRecepcaoEventoManifestacaoDestinatario = VersaoServico.Versao400;

                cfgApp.ConfiguracaoCsc.CIdToken = _configuracaoDfe.ConfiguracaoNFCe.IdToken; //NFCe – Identificador do CSC: 
                cfgApp.ConfiguracaoCsc.Csc = _configuracaoDfe.ConfiguracaoNFCe.CSC; //NFCe – Código do CSC

                // The logo file is re-encoded as PNG bytes for the DANFE. A missing path or file
                // leaves no logo and the default QR code layout.
                if (!String.IsNullOrEmpty(_configuracaoDfe.ConfiguracaoNFe.Logo ))
                {
                    if (System.IO.File.Exists(_configuracaoDfe.ConfiguracaoNFe.Logo))
                    {
                        // Any image format that System.Drawing reads is accepted and turned into
                        // PNG below.
                        System.Drawing.Image imagem = System.Drawing.Image.FromFile(_configuracaoDfe.ConfiguracaoNFe.Logo);


                        // An empty array is set first and replaced by the PNG bytes once they are
                        // written.
                        cfgApp.ConfiguracaoDanfeNfce.Logomarca = new byte[0];

                        using (var ms = new System.IO.MemoryStream())
                        {
                            imagem.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                            // MemoryStream.ToArray still returns the bytes after Close, so closing
                            // first loses nothing.
                            ms.Close();
                            cfgApp.ConfiguracaoDanfeNfce.Logomarca = ms.ToArray();
                        }

                        // With a logo, the NFC-e QR code goes below the text.
                        cfgApp.ConfiguracaoDanfeNfce.NfceLayoutQrCode = NfceLayoutQrCode.Abaixo;
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is shown and the object is returned anyway, so later steps may run
                // with partial settings.
                if (!String.IsNullOrEmpty(ex.Message))
                    Funcoes.Mensagem(ex.Message, "Erro:", MessageBoxButton.OK, MessageBoxImage.None);
            }

            return cfgApp;
        }
		
		/// <summary>
		/// Wraps GetInf in a new NFe. The builders are virtual, so a subclass can replace any
		/// single group.
		/// </summary>
		protected virtual NFe.Classes.NFe GetNf(int numero, ModeloDocumento modelo, NFe.Classes.Servicos.Tipos.VersaoServico versao)
        {
            NFe.Classes.NFe nFe = new NFe.Classes.NFe();
            nFe.infNFe = GetInf(numero, modelo, versao);

            return nFe;
        }

        /// <summary>
        /// Assembles infNFe in a fixed order: identification, emitter, recipient, transport, notes,
        /// technical contact and export from the initializer, then the items, totals, billing for
        /// NF-e only and payment. GetTotal must run after the item loop because it reads the FCP
        /// sums that the ICMS builders add while items are built.
        /// </summary>
        protected virtual NFe.Classes.Informacoes.infNFe GetInf(int numero, ModeloDocumento modelo, NFe.Classes.Servicos.Tipos.VersaoServico versao)
        {
            // The version text is made from the enum, e.g. Versao400 gives the layout version text
            // the library uses for 4.00.
            NFe.Classes.Informacoes.infNFe inf = new NFe.Classes.Informacoes.infNFe()
            {
                //Versão do leiaute
                versao = NFe.Utils.Conversao.VersaoServicoParaString(versao),
                //Dados da Nota Fiscal eletrônica
                ide = GetIdentificacao(numero, modelo, versao),
                emit = GetEmitente(),
                dest = GetDestinatario(versao, modelo),
                transp = GetTransporte(),
                infAdic = GetInformacoesAdicionais(),
                infRespTec = GetinfRespTec(),
                exporta = GetExportacao()
            };

            //Detalhamento de Produtos e Serviços da NF-e
            foreach (IDet DetProd in _objNFe.ObtenhaColecaoDetalhe())
            {
                // The emitter's CRT, read from inf.emit set just above, decides between CSOSN and
                // CST handling for every item.
                inf.det.Add(GetDetalhe(DetProd, inf.emit.CRT, modelo));
            }

            // Called after every item has been built, which GetTotal depends on for the FCP sums.
            inf.total = GetTotal(versao);

            // NFC-e gets no billing group.
            if (inf.ide.mod == ModeloDocumento.NFe)
                inf.cobr = GetCobranca();

            // Every model gets a payment group, even with no payment items.
            inf.pag = GetPagamento();

            return inf;
        }

        /// <summary>
        /// Builds ide from _objNFe and the configuration: number and model from the caller, cNF
        /// derived from the number by Funcoes.GerarCodigoNumerico, environment from the loaded
        /// configuration, fixed process version text, and emission type from the NFC-e contingency
        /// setting.
        /// </summary>
        protected virtual NFe.Classes.Informacoes.Identificacao.ide GetIdentificacao(int numero, ModeloDocumento modelo, NFe.Classes.Servicos.Tipos.VersaoServico versao)
        {

            // Portrait print type is the default; NFC-e switches it below.
            NFe.Classes.Informacoes.Identificacao.ide ide = new NFe.Classes.Informacoes.Identificacao.ide()
            {
                cUF = (Estado)_objNFe.ide.cUF,
                natOp = _objNFe.ide.natOp,
                mod = modelo,
                serie = _objNFe.ide.serie,
                nNF = numero,
                tpNF = _objNFe.ide.tpNF,
                cMunFG = _objNFe.ide.cMunFG,
                tpImp = NFe.Classes.Informacoes.Identificacao.Tipos.TipoImpressao.tiRetrato,
                cNF = Funcoes.GerarCodigoNumerico(numero),
                tpAmb = _configuracoes.CfgServico.tpAmb,
                finNFe = _objNFe.ide.finNFe,
                verProc = "4.000",
            };


            // Offline contingency applies only to NFC-e with the setting on. dhCont is parsed from
            // the activation text in the settings and throws if it is not a date.
            if (ide.mod == ModeloDocumento.NFCe && _configuracaoDfe.ConfiguracaoNFCe.ContingenciaOffLine )
            {
                ide.tpEmis = NFe.Classes.Informacoes.Identificacao.Tipos.TipoEmissao.teOffLine;
                ide.dhCont = DateTime.Parse(_configuracaoDfe.ConfiguracaoNFCe.DataHoraAtivacaoContigencia);
                ide.xJust = _configuracaoDfe.ConfiguracaoNFCe.Justificativa;
            }
            else
            {
                // Every NF-e, and every NFC-e without the setting, is issued as normal emission.
                ide.tpEmis = NFe.Classes.Informacoes.Identificacao.Tipos.TipoEmissao.teNormal;
            }

            if (versao == NFe.Classes.Servicos.Tipos.VersaoServico.Versao200)
            {
                ide.dEmi = DateTime.Today;
                ide.dSaiEnt = DateTime.Today;
            }

            // Destination, final consumer and presence indicators are cast from the source
            // numbers.
            ide.idDest = (NFe.Classes.Informacoes.Identificacao.Tipos.DestinoOperacao)_objNFe.ide.idDest;
            ide.indFinal = (NFe.Classes.Informacoes.Identificacao.Tipos.ConsumidorFinal)_objNFe.ide.indFinal;
            ide.indPres = (NFe.Classes.Informacoes.Identificacao.Tipos.PresencaComprador)_objNFe.ide.indPres;
            // Parsed as DateTimeOffset, so an offset in the text is kept; text without an offset
            // gets the local offset.
            ide.dhEmi = DateTimeOffset.Parse(_objNFe.ide.dhEmi);

            // NF-e carries the exit date; NFC-e switches to the NFC-e print type and the taxpayer
            // application process.
            if (ide.mod == ModeloDocumento.NFe)
            {
                ide.dhSaiEnt = DateTime.Parse(_objNFe.ide.dhSaiEnt);
            }
            else
            {
                // Replaces the portrait default set in the initializer.
                ide.tpImp = NFe.Classes.Informacoes.Identificacao.Tipos.TipoImpressao.tiNFCe;
                ide.procEmi = NFe.Classes.Informacoes.Identificacao.Tipos.ProcessoEmissao.peAplicativoContribuinte;
            }

            // Values given in the source invoice come after the contingency settings and replace
            // them.
            if (!String.IsNullOrEmpty(_objNFe.ide.dhCont))
                ide.dhCont = Convert.ToDateTime(_objNFe.ide.dhCont);


            if (!String.IsNullOrEmpty(_objNFe.ide.xJust))
                ide.xJust = _objNFe.ide.xJust;


            // Null when there are no references, which leaves the group out.
            ide.NFref = GetDocumentoFiscalReferenciado();

            return ide;
        }

        /// <summary>
        /// Turns each source reference into NFref entries. A positive number with a 14-character
        /// document gives a model 1/1A invoice, and one with an 11-character document a producer
        /// invoice with model 04. Each 44-character key in a comma-separated refNFe gives one
        /// entry, and a positive nCOO gives an ECF coupon.
        /// </summary>
        protected virtual List<NFe.Classes.Informacoes.Identificacao.NFref> GetDocumentoFiscalReferenciado()
        {
            // Collected across all source references and returned as one list.
            List<NFe.Classes.Informacoes.Identificacao.NFref> nfRefs = new List<NFe.Classes.Informacoes.Identificacao.NFref>();

            // The same nfRef object is reused for the paper invoice and the ECF parts of one
            // reference; keys get objects of their own.
            foreach (INFref nNFref in _objNFe.ide.ObtenhaColecaoNFref())
            {
                NFe.Classes.Informacoes.Identificacao.NFref nfRef = new NFe.Classes.Informacoes.Identificacao.NFref();

                // Length picks the kind: 14 characters is a CNPJ, 11 a CPF; any other length adds
                // no paper invoice reference.
                if (nNFref.refNF_Interop.nNF > 0 && nNFref.refNF_Interop.CNPJ.Length == 14)
                {
                    nfRef.refNF = new NFe.Classes.Informacoes.Identificacao.refNF()
                    {
                        cUF = (Estado)nNFref.refNF_Interop.cUF,
                        AAMM = nNFref.refNF_Interop.AAMM,
                        CNPJ = nNFref.refNF_Interop.CNPJ,
                        mod = NFe.Classes.Informacoes.Identificacao.Tipos.refMod.Modelo1_1A,
                        serie = nNFref.refNF_Interop.serie,
                        nNF = nNFref.refNF_Interop.nNF
                    };

                    // Model 1/1A is fixed for every CNPJ reference.
                    nfRefs.Add(nfRef);
                }
                else if (nNFref.refNF_Interop.nNF > 0 && nNFref.refNF_Interop.CNPJ.Length == 11)
                {
                    // The CPF travels in the CNPJ field of the source, and the IE is taken from
                    // the recipient.
                    nfRef.refNFP = new NFe.Classes.Informacoes.Identificacao.refNFP()
                    {
                        cUF = (Estado)nNFref.refNF_Interop.cUF,
                        AAMM = nNFref.refNF_Interop.AAMM,
                        CPF = nNFref.refNF_Interop.CNPJ,
                        IE = _objNFe.dest.IE,
                        mod = "04",
                        serie = nNFref.refNF_Interop.serie,
                        nNF = nNFref.refNF_Interop.nNF

                    };

                    nfRefs.Add(nfRef);
                }

                // Key references are handled apart from the paper invoice ones and need no
                // positive number.
                if (!String.IsNullOrEmpty(nNFref.refNFe))
                {
                    // Keys are read only when the text is longer than 40 characters, then split on
                    // commas; pieces not exactly 44 characters long are dropped. Example: two
                    // 44-character keys joined by a comma give two entries, and a single key with
                    // no comma gives one.
                    if (nNFref.refNFe.Length > 40)
                    {
                        string[] refs = nNFref.refNFe.Split(',');

                        foreach (string refNFe in refs)
                        {
                            if (refNFe.Length == 44)
                            {
                                NFe.Classes.Informacoes.Identificacao.NFref nfRefChave = new NFe.Classes.Informacoes.Identificacao.NFref();
                                nfRefChave.refNFe = refNFe;
                                nfRefs.Add(nfRefChave);
                            }

                        }
                    }
                }

                // An ECF coupon reference needs only a positive nCOO.
                if (nNFref.refECF_Interop.nCOO > 0)
                {
                    nfRef.refECF = new NFe.Classes.Informacoes.Identificacao.refECF()
                    {
                        mod = nNFref.refECF_Interop.mod,
                        nECF = nNFref.refECF_Interop.nECF,
                        nCOO = nNFref.refECF_Interop.nCOO
                    };

                    nfRefs.Add(nfRef);
                }
                
            }

            // An empty list becomes null so no empty group is written.
            if(nfRefs.Count == 0)
                return null;
            else
                return nfRefs;
        }

        /// <summary>
        /// Returns the configuration's own emitter object, not a copy, after replacing its address
        /// through GetEnderecoEmitente.
        /// </summary>
        protected virtual NFe.Classes.Informacoes.Emitente.emit GetEmitente()
        {
            // The emitter data was loaded from the source by CarregarConfiguracao().
            NFe.Classes.Informacoes.Emitente.emit emit = _configuracoes.Emitente;

            emit.enderEmit = GetEnderecoEmitente();

            return emit;
        }

        protected virtual NFe.Classes.Informacoes.Emitente.enderEmit GetEnderecoEmitente()
        {
            // The address object is the one CarregarConfiguracao() created, changed in place.
            NFe.Classes.Informacoes.Emitente.enderEmit enderEmit = _configuracoes.Emitente.enderEmit;

            // Country is fixed to 1058 with BRASIL, whatever the source address held.
            enderEmit.cPais = 1058;
            enderEmit.xPais = "BRASIL";

            return enderEmit;
        }

        /// <summary>
        /// Builds the recipient from _objNFe; an NFC-e without a recipient name has no recipient
        /// group at all.
        /// </summary>
        protected virtual NFe.Classes.Informacoes.Destinatario.dest GetDestinatario(NFe.Classes.Servicos.Tipos.VersaoServico versao, ModeloDocumento modelo)
        {
            // For NF-e an empty name still builds the group.
            if (modelo == ModeloDocumento.NFCe && String.IsNullOrEmpty(_objNFe.dest.xNome))
                return null;

            NFe.Classes.Informacoes.Destinatario.dest dest = new NFe.Classes.Informacoes.Destinatario.dest(versao);

            // UF EX marks a foreign buyer: its document number from the CPF field goes to
            // idEstrangeiro, and both Brazilian ids are cleared.
            if (_objNFe.dest.enderDest_Interop.UF == "EX")
            {
                dest.idEstrangeiro = _objNFe.dest.CPF;
                dest.CNPJ = null;
                dest.CPF = null;
            }
            else
            {
                dest.idEstrangeiro = null;
                // Empty ids become null so their elements are left out.
                dest.CNPJ = String.IsNullOrEmpty(_objNFe.dest.CNPJ) ? null : _objNFe.dest.CNPJ;
                dest.CPF = String.IsNullOrEmpty(_objNFe.dest.CPF) ? null : _objNFe.dest.CPF;
            }

			// In the homologation environment the name is replaced by the fixed test text;
			// otherwise it is cut to 60 characters.
			dest.xNome = _objNFe.ide.tpAmb == BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnTipoAmbiente.taHomologacao ? "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL" : Funcoes.CortaTexto(_objNFe.dest.xNome, 60);

            // The address is always built when the recipient exists.
            dest.enderDest = GetEnderecoDestinatario();
            dest.indIEDest = (NFe.Classes.Informacoes.Destinatario.indIEDest?)_objNFe.dest.indIEDest;
            dest.IE = _objNFe.dest.IE;
            dest.IM = String.IsNullOrEmpty(_objNFe.dest.IM) ? null : _objNFe.dest.IM;
            dest.ISUF = String.IsNullOrEmpty(_objNFe.dest.ISUF) ? null : _objNFe.dest.ISUF;
            dest.email = String.IsNullOrEmpty(_objNFe.dest.email) ? null : _objNFe.dest.email;

            return dest;

        }

        protected virtual NFe.Classes.Informacoes.entrega GetEntrega()
        {
            if (!String.IsNullOrEmpty(_objNFe.entrega.xLgr) && _objNFe.entrega.UF != "EX")
            {
                NFe.Classes.Informacoes.entrega entrega = new NFe.Classes.Informacoes.entrega();

                entrega.CNPJ = String.IsNullOrEmpty(_objNFe.entrega.CNPJ) ? null : _objNFe.entrega.CNPJ;
                entrega.CPF = String.IsNullOrEmpty(_objNFe.entrega.CPF) ? null : _objNFe.entrega.CPF;
                entrega.xLgr = Funcoes.CortaTexto(_objNFe.entrega.xLgr.Trim(), 60);
                entrega.nro = _objNFe.entrega.nro;
                entrega.xCpl = String.IsNullOrEmpty(_objNFe.entrega.xCpl) ? null : _objNFe.entrega.xCpl.Trim();
                entrega.xBairro = Funcoes.CortaTexto(_objNFe.entrega.xBairro.Trim(), 60);
                entrega.cMun = _objNFe.entrega.cMun;
                entrega.xMun = Funcoes.CortaTexto(_objNFe.entrega.xMun.Trim(), 60);
                entrega.UF = _objNFe.entrega.UF;

                return entrega;
            }
            else
                return null;


        }

        /// <summary>
        /// Copies the recipient address, trimming the texts and cutting street and district to 60
        /// characters; city and country are trimmed only.
        /// </summary>
        protected virtual NFe.Classes.Informacoes.Destinatario.enderDest GetEnderecoDestinatario()
        {
            NFe.Classes.Informacoes.Destinatario.enderDest enderDest = new NFe.Classes.Informacoes.Destinatario.enderDest();

            enderDest.CEP = _objNFe.dest.enderDest_Interop.CEP;
            enderDest.UF = _objNFe.dest.enderDest_Interop.UF;
            enderDest.cMun = _objNFe.dest.enderDest_Interop.cMun;
            enderDest.cPais = _objNFe.dest.enderDest_Interop.cPais;
            enderDest.nro = _objNFe.dest.enderDest_Interop.nro;
            // Trimming before cutting keeps surrounding spaces out of the 60-character limit.
            enderDest.xBairro = Funcoes.CortaTexto(_objNFe.dest.enderDest_Interop.xBairro.Trim(), 60);
            enderDest.xCpl = String.IsNullOrEmpty(_objNFe.dest.enderDest_Interop.xCpl) ? null : _objNFe.dest.enderDest_Interop.xCpl.Trim();
            enderDest.xLgr = Funcoes.CortaTexto(_objNFe.dest.enderDest_Interop.xLgr.Trim(), 60);
            enderDest.xMun = _objNFe.dest.enderDest_Interop.xMun.Trim();
            enderDest.xPais = _objNFe.dest.enderDest_Interop.xPais.Trim();

            // The phone is dropped when empty, zero or shorter than six characters: "12345" is
            // dropped, "1133334444" kept. The parse runs before the length test, so any non-empty
            // phone must be digits only.
            if (String.IsNullOrEmpty(_objNFe.dest.enderDest_Interop.fone) || long.Parse(_objNFe.dest.enderDest_Interop.fone) == 0 || _objNFe.dest.enderDest_Interop.fone.Length < 6)
                enderDest.fone = null;
            else
            {
                enderDest.fone = long.Parse(_objNFe.dest.enderDest_Interop.fone);
            }

            return enderDest;
        }

        /// <summary>
        /// Builds one item: product, tax estimate, ICMS by CRT, ISSQN, IPI, import tax, PIS,
        /// COFINS, interstate ICMS sharing and returned tax. Each builder returns null when its
        /// group does not apply, which leaves that element out.
        /// </summary>
        protected virtual NFe.Classes.Informacoes.Detalhe.det GetDetalhe(IDet detProd, NFe.Classes.Informacoes.Emitente.CRT crt, ModeloDocumento modelo)
        {
            // The tax builders run in the order written, and the ICMS ones add to the FCP sums as
            // they go.
            NFe.Classes.Informacoes.Detalhe.det det = new NFe.Classes.Informacoes.Detalhe.det()
            {
                nItem = detProd.Prod_Interop.nItem,
                prod = GetProduto(detProd.Prod_Interop),
                imposto = new NFe.Classes.Informacoes.Detalhe.Tributacao.imposto()
                {
                    vTotTrib = (decimal)detProd.Imposto_Interop.vTotTrib,
                    ICMS = new NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMS()
                    {
                        TipoICMS = crt == NFe.Classes.Informacoes.Emitente.CRT.SimplesNacional ? InformarCSOSN(detProd) : InformarICMS(detProd)
                    },
                    ISSQN = InformarISSQN(detProd),
                    IPI = InformarIpi(detProd, modelo),
                    II = InformarImpostoImportacao(detProd),
                    PIS = InformarPis(detProd),
                    COFINS = InformarCofins(detProd),
                    ICMSUFDest = InformarPartilhaIcms(detProd),
                    
                },
                impostoDevol = InformarImpostoDevol(detProd)
                

            };

            // An item without an ICMS code gets no ICMS group at all, not an empty one.
            if (String.IsNullOrEmpty(detProd.Imposto_Interop.ICMS_Interop.CST))
                det.imposto.ICMS = null;

            // Additional product text is set only when present.
            if (!String.IsNullOrEmpty(detProd.infAdProd))
                det.infAdProd = detProd.infAdProd;

            return det;
        }

        /// <summary>
        /// Maps the product fields, with cEAN and cEANTrib both checked by Funcoes.ValidacEANGTIN
        /// from the commercial EAN and the product code. It also adds lot tracking for medicines
        /// and the fuel group.
        /// </summary>
        protected virtual NFe.Classes.Informacoes.Detalhe.prod GetProduto(IProd objProd)
        {
            NFe.Classes.Informacoes.Detalhe.prod prod = new NFe.Classes.Informacoes.Detalhe.prod();

            prod.cProd = objProd.cProd;
            // The validated value is what goes into the XML, not the raw source EAN.
            prod.cEAN = Funcoes.ValidacEANGTIN(objProd.cEAN, objProd.cProd);
            prod.xProd = objProd.xProd;
            prod.NCM = objProd.NCM;
            prod.CEST = objProd.CEST;
            prod.EXTIPI = objProd.EXTIPI;
            // The CFOP text becomes an int; non-numeric text throws.
            prod.CFOP = Convert.ToInt32(objProd.CFOP);
            prod.uCom = objProd.uCom;
            prod.qCom = (decimal)objProd.qCom;
            prod.vUnCom = (decimal)objProd.vUnCom;
            prod.vProd = (decimal)objProd.vProd;
            prod.vDesc = (decimal)objProd.vDesc;
            // The taxable EAN is derived from the same commercial EAN.
            prod.cEANTrib = Funcoes.ValidacEANGTIN(objProd.cEAN, objProd.cProd);
            prod.uTrib = objProd.uTrib;
            prod.qTrib = (decimal)objProd.qTrib;
            prod.vUnTrib = (decimal)objProd.vUnTrib;
            prod.vFrete = (decimal)objProd.vFrete;
            prod.vDesc = (decimal)objProd.vDesc;
            prod.vSeg = (decimal)objProd.vSeg;
            prod.vOutro = (decimal)objProd.vOutro;
            prod.vFrete = (decimal)objProd.vFrete;
            prod.vFrete = (decimal)objProd.vFrete;
            prod.indTot = objProd.indTot;
            // Null when the product has no import declaration with a number.
            prod.DI = GetDocumentoImportacao(objProd);
            prod.xPed = objProd.xPed;

            if (!String.IsNullOrEmpty(objProd.nItemPed.ToString()))
            {
                prod.nItemPed = int.Parse(objProd.nItemPed.ToString());
            };

            // Each medicine entry adds one rastro with lot, quantity and dates as text. The med
            // group is set only when an ANVISA code exists, and a later entry replaces an earlier
            // one.
            foreach (IMed imed in objProd.ObtenhaColecaoMed())
            {
                NFe.Classes.Informacoes.Detalhe.ProdEspecifico.med med = new NFe.Classes.Informacoes.Detalhe.ProdEspecifico.med();

                NFe.Classes.Informacoes.Detalhe.rastro rastro = new NFe.Classes.Informacoes.Detalhe.rastro();
                rastro.nLote = imed.nLote;
                rastro.qLote = (decimal)imed.qLote;
                // Dates go through ToString and the library's text proxies.
                rastro.ProxydVal = imed.dVal.ToString();
                rastro.ProxydFab = imed.dFab.ToString();
                
                prod.rastro.Add(rastro);

                // The med group is set only with an ANVISA code.
                if (!String.IsNullOrEmpty(imed.cProdANVISA))
                {
                    med.cProdANVISA = imed.cProdANVISA;
                    med.vPMC = (decimal)imed.vPMC;


                    prod.ProdutoEspecifico = med;
                }
            }

            // A fuel ANP code above zero replaces any medicine group set above, since
            // ProdutoEspecifico holds only one.
            if (objProd.comb_Interop.cProdANP > 0)
            {
                prod.ProdutoEspecifico = GetProdutoEspecificoCombustivel(objProd);
            }

            return prod;
        }

        /// <summary>
        /// Copies the ANP code as text and the fuel fields; the temperature quantity is set only
        /// when positive.
        /// </summary>
        protected virtual NFe.Classes.Informacoes.Detalhe.ProdEspecifico.comb GetProdutoEspecificoCombustivel(IProd objProd)
        {
            NFe.Classes.Informacoes.Detalhe.ProdEspecifico.comb comb = new NFe.Classes.Informacoes.Detalhe.ProdEspecifico.comb();

            // The numeric ANP code is written as text.
            comb.cProdANP = objProd.comb_Interop.cProdANP.ToString();
            comb.descANP = objProd.comb_Interop.descANP;
            comb.UFCons = objProd.comb_Interop.UFCons;
            comb.CODIF = objProd.comb_Interop.CODIF;

            // A zero temperature quantity leaves the element out.
            if (objProd.comb_Interop.qTemp > 0)
                comb.qTemp = (decimal)objProd.comb_Interop.qTemp;

            return comb;

        }

        /// <summary>
        /// Builds the import declaration of a product with its additions. The list is returned
        /// right after the first declaration that has an nDI; declarations without one are passed
        /// over. With none, the result is null so the group is omitted.
        /// </summary>
        protected virtual List<NFe.Classes.Informacoes.Detalhe.DeclaracaoImportacao.DI> GetDocumentoImportacao(IProd objProd)
        {
            List<NFe.Classes.Informacoes.Detalhe.DeclaracaoImportacao.DI> dis = new List<NFe.Classes.Informacoes.Detalhe.DeclaracaoImportacao.DI>();

            // Declarations are read in source order.
            foreach (IDI di in objProd.ObtenhaColecaoDI())
            {
                // A declaration without a number is passed over.
                if (!String.IsNullOrEmpty(di.nDI))
                {
                    NFe.Classes.Informacoes.Detalhe.DeclaracaoImportacao.DI docImport = new NFe.Classes.Informacoes.Detalhe.DeclaracaoImportacao.DI();

                    docImport.nDI = di.nDI;
                    docImport.dDI = di.dDI;
                    docImport.xLocDesemb = di.xLocDesemb;
                    docImport.UFDesemb = di.UFDesemb;
                    docImport.dDesemb = di.dDesemb;
                    docImport.tpViaTransp = (NFe.Classes.Informacoes.Detalhe.DeclaracaoImportacao.TipoTransporteInternacional)di.tpViaTransp;
                    docImport.vAFRMM = (decimal)di.vAFRMM;
                    docImport.tpIntermedio = (NFe.Classes.Informacoes.Detalhe.DeclaracaoImportacao.TipoIntermediacao)di.tpIntermedio;



                    // The acquirer CNPJ and UF are copied for every intermediation type except
                    // tiPorContaEOrdem.
                    if (di.tpIntermedio != BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnTipoIntermedio.tiPorContaEOrdem)
                    {
                        docImport.CNPJ = di.CNPJ;
                        docImport.UFTerceiro = di.UFTerceiro;
                    }

                    docImport.cExportador = di.cExportador;

                    // Additions are collected into a fresh list for this declaration.
                    docImport.adi = new List<NFe.Classes.Informacoes.Detalhe.DeclaracaoImportacao.adi>();

                    foreach (IAdi adi in di.ObtenhaColecaoAdi())
                    {
                        NFe.Classes.Informacoes.Detalhe.DeclaracaoImportacao.adi docImportAdicional = new NFe.Classes.Informacoes.Detalhe.DeclaracaoImportacao.adi();


                        docImportAdicional.nAdicao = adi.nAdicao;
                        docImportAdicional.nSeqAdic = adi.nSeqAdi;
                        docImportAdicional.cFabricante = adi.cFabricante;

                        // Discount and drawback number are set only when present.
                        if (adi.vDescDI > 0)
                            docImportAdicional.vDescDI = (decimal)adi.vDescDI;

                        if(!string.IsNullOrEmpty(adi.nDraw)){
                            docImportAdicional.nDraw = adi.nDraw;
                        }

                        docImport.adi.Add(docImportAdicional);
                    }

                    dis.Add(docImport);

                    // Returns from inside the loop, so the list holds this one declaration.
                    return dis;
                }
            }

            // No declaration with a number gives null.
            return null;
        }

        /// <summary>
        /// Maps the item's CST to the matching ICMS group. Where pFCPUFDest is above zero, the FCP
        /// rate and value are copied in and the FCP base is taken from the group's own ICMS or ST
        /// base. The value is added to _vFCP (CST 00, 20, 51), _vFCPST (10, 30, 70, 90) or
        /// _vFCPSTRet (60) for GetTotal.
        /// </summary>
        protected virtual NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.ICMSBasico InformarICMS(IDet detProd)
        {
            // A null CST gives no group; GetDetalhe also drops the ICMS element for an empty code.
            if(detProd.Imposto_Interop.ICMS_Interop.CST == null)
                return null;

            
            
            switch (detProd.Imposto_Interop.ICMS_Interop.CST)
            {
                // Example: vBC 100, pICMS 18 and vICMS 18 are copied as given; no value is
                // recalculated here.
                case "00":
                    NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMS00 icms00 = new NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMS00()
                    {
                        orig = detProd.Imposto_Interop.ICMS_Interop.orig,
                        CST = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.Csticms.Cst00,
                        modBC = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.DeterminacaoBaseIcms.DbiValorOperacao,
                        vBC = (decimal)detProd.Imposto_Interop.ICMS_Interop.vBC,
                        pICMS = (decimal)detProd.Imposto_Interop.ICMS_Interop.pICMS,
                        vICMS = (decimal)detProd.Imposto_Interop.ICMS_Interop.vICMS,
                    };

                    // CST 00 carries the FCP rate and value without a separate FCP base.
                    if (detProd.Imposto_Interop.ICMSufDest_Interop.pFCPUFDest > 0)
                    {
                        icms00.pFCP = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.pFCPUFDest;
                        icms00.vFCP = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.vFCPUFDest;
                        this._vFCP += icms00.vFCP.Value;
                    }

                    return icms00;
                    
                case "10":
                    NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMS10 icms10 = new NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMS10()
                    {
                        orig = detProd.Imposto_Interop.ICMS_Interop.orig,
                        CST = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.Csticms.Cst10,
                        modBC = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.DeterminacaoBaseIcms.DbiValorOperacao,
                        vBC = (decimal)detProd.Imposto_Interop.ICMS_Interop.vBC,
                        pICMS = (decimal)detProd.Imposto_Interop.ICMS_Interop.pICMS,
                        vICMS = (decimal)detProd.Imposto_Interop.ICMS_Interop.vICMS,
                        modBCST = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.DeterminacaoBaseIcmsSt.DbisMargemValorAgregado
                    };

                    // MVA and ST base reduction are set only when positive, so a zero leaves them
                    // out.
                    if (detProd.Imposto_Interop.ICMS_Interop.pMVAST > 0)
                        icms10.pMVAST = (decimal)detProd.Imposto_Interop.ICMS_Interop.pMVAST;

                    if (detProd.Imposto_Interop.ICMS_Interop.pRedBCST > 0)
                        icms10.pRedBCST = (decimal)detProd.Imposto_Interop.ICMS_Interop.pRedBCST;

                    // ST base, rate and value are always copied for CST 10.
                    icms10.vBCST = (decimal)detProd.Imposto_Interop.ICMS_Interop.vBCST;
                    icms10.pICMSST = (decimal)detProd.Imposto_Interop.ICMS_Interop.pICMSST;
                    icms10.vICMSST = (decimal)detProd.Imposto_Interop.ICMS_Interop.vICMSST;

                    if (detProd.Imposto_Interop.ICMSufDest_Interop.pFCPUFDest > 0)
                    {
                        icms10.pFCPST = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.pFCPUFDest;
                        // The FCP ST base equals the ST base: vBCST 120 gives vBCFCPST 120.
                        icms10.vBCFCPST = icms10.vBCST;
                        icms10.vFCPST = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.vFCPUFDest;
                        this._vFCPST += icms10.vFCPST.Value;
                    }

                    return icms10;

                case "20":
                    NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMS20 icms20 = new NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMS20()
                    {
                        orig = detProd.Imposto_Interop.ICMS_Interop.orig,
                        CST = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.Csticms.Cst20,
                        modBC = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.DeterminacaoBaseIcms.DbiValorOperacao,
                        pRedBC = (decimal)detProd.Imposto_Interop.ICMS_Interop.pRedBC,
                        vBC = (decimal)detProd.Imposto_Interop.ICMS_Interop.vBC,
                        pICMS = (decimal)detProd.Imposto_Interop.ICMS_Interop.pICMS,
                        vICMS = (decimal)detProd.Imposto_Interop.ICMS_Interop.vICMS
                    };

                    // For CST 20 the FCP base is the reduced ICMS base already copied into vBC.
                    if (detProd.Imposto_Interop.ICMSufDest_Interop.pFCPUFDest > 0)
                    {
                        icms20.pFCP = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.pFCPUFDest;
                        icms20.vBCFCP = icms20.vBC;
                        icms20.vFCP = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.vFCPUFDest;
                        this._vFCP += icms20.vFCP.Value;
                    }

                    return icms20;
                    
                case "30":
                    NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMS30 icms30 = new NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMS30()
                    {
                        orig = detProd.Imposto_Interop.ICMS_Interop.orig,
                        CST = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.Csticms.Cst30,
                        modBCST = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.DeterminacaoBaseIcmsSt.DbisMargemValorAgregado
                    };

                    if (detProd.Imposto_Interop.ICMS_Interop.pMVAST > 0)
                        icms30.pMVAST = (decimal)detProd.Imposto_Interop.ICMS_Interop.pMVAST;

                    if(detProd.Imposto_Interop.ICMS_Interop.pRedBCST > 0)
                        icms30.pRedBCST = (decimal)detProd.Imposto_Interop.ICMS_Interop.pRedBCST;

                    icms30.vBCST = (decimal)detProd.Imposto_Interop.ICMS_Interop.vBCST;
                    icms30.pICMSST = (decimal)detProd.Imposto_Interop.ICMS_Interop.pICMSST;
                    icms30.vICMSST = (decimal)detProd.Imposto_Interop.ICMS_Interop.vICMSST;

                    if (detProd.Imposto_Interop.ICMSufDest_Interop.pFCPUFDest > 0)
                    {
                        icms30.pFCPST = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.pFCPUFDest;
                        icms30.vBCFCPST = icms30.vBCST;
                        icms30.vFCPST = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.vFCPUFDest;
                        this._vFCPST += icms30.vFCPST.Value;
                    }

                    return icms30;
                    
                // CST 40, 41 and 50 share the ICMS40 group and differ only in the CST written.
                case "40":
                    NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMS40 icms40 = new NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMS40()
                    {
                        orig = detProd.Imposto_Interop.ICMS_Interop.orig,
                        CST = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.Csticms.Cst40
                    };
                    return icms40;
                    
                case "41":
                    NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMS40 icms41 = new NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMS40()
                    {
                        orig = detProd.Imposto_Interop.ICMS_Interop.orig,
                        CST = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.Csticms.Cst41
                    };
                    return icms41;
                    
                case "50":
                    NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMS40 icms50 = new NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMS40()
                    {
                        orig = detProd.Imposto_Interop.ICMS_Interop.orig,
                        CST = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.Csticms.Cst50
                    };
                    return icms50;
                    
                case "51":
                    NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMS51 icms51 = new NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMS51()
                    {
                        orig = detProd.Imposto_Interop.ICMS_Interop.orig,
                        CST = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.Csticms.Cst51,
                        modBC = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.DeterminacaoBaseIcms.DbiValorOperacao,
                        pRedBC = (decimal)detProd.Imposto_Interop.ICMS_Interop.pRedBC,
                        vBC = (decimal)detProd.Imposto_Interop.ICMS_Interop.vBC,
                        pICMS = (decimal)detProd.Imposto_Interop.ICMS_Interop.pICMS,
                        vICMS = (decimal)detProd.Imposto_Interop.ICMS_Interop.vICMS
                    };
                    
                    if (detProd.Imposto_Interop.ICMSufDest_Interop.pFCPUFDest > 0)
                    {
                        icms51.pFCP = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.pFCPUFDest;
                        icms51.vBCFCP = icms51.vBC;
                        icms51.vFCP = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.vFCPUFDest;
                        this._vFCP += icms51.vFCP.Value;
                    }

                    return icms51;
                    
                case "60":
                    // For CST 60 the source ST fields are read as retained ST: pICMSST as pST,
                    // vBCST as vBCSTRet and vICMSST as vICMSSTRet.
                    NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMS60 icms60 = new NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMS60()
                    {
                        orig = detProd.Imposto_Interop.ICMS_Interop.orig,
                        CST = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.Csticms.Cst60,
                        pST = (decimal)detProd.Imposto_Interop.ICMS_Interop.pICMSST,
                        vBCSTRet = (decimal)detProd.Imposto_Interop.ICMS_Interop.vBCST,
                        vICMSSTRet = (decimal)detProd.Imposto_Interop.ICMS_Interop.vICMSST
                    };

                    // Retained FCP goes to _vFCPSTRet, with the retained ST base as its base.
                    if (detProd.Imposto_Interop.ICMSufDest_Interop.pFCPUFDest > 0)
                    {
                        icms60.pFCPSTRet = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.pFCPUFDest;
                        icms60.vBCFCPSTRet = icms60.vBCSTRet;
                        icms60.vFCPSTRet = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.vFCPUFDest;
                        this._vFCPSTRet += icms60.vFCPSTRet.Value;
                    }

                    return icms60;
                    
                case "70":
                    NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMS70 icms70 = new NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMS70()
                    {
                        orig = detProd.Imposto_Interop.ICMS_Interop.orig,
                        CST = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.Csticms.Cst70,
                        modBC = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.DeterminacaoBaseIcms.DbiValorOperacao,
                        pRedBC = (decimal)detProd.Imposto_Interop.ICMS_Interop.pRedBC,
                        vBC = (decimal)detProd.Imposto_Interop.ICMS_Interop.vBC,
                        pICMS = (decimal)detProd.Imposto_Interop.ICMS_Interop.pICMS,
                        vICMS = (decimal)detProd.Imposto_Interop.ICMS_Interop.vICMS,
                        modBCST = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.DeterminacaoBaseIcmsSt.DbisMargemValorAgregado
                    };

                    if (detProd.Imposto_Interop.ICMS_Interop.pMVAST > 0)
                        icms70.pMVAST = (decimal)detProd.Imposto_Interop.ICMS_Interop.pMVAST;

                    if (detProd.Imposto_Interop.ICMS_Interop.pRedBCST > 0)
                        icms70.pRedBCST = (decimal)detProd.Imposto_Interop.ICMS_Interop.pRedBCST;

                    icms70.vBCST = (decimal)detProd.Imposto_Interop.ICMS_Interop.vBCST;
                    icms70.pICMSST = (decimal)detProd.Imposto_Interop.ICMS_Interop.pICMSST;
                    icms70.vICMSST = (decimal)detProd.Imposto_Interop.ICMS_Interop.vICMSST;

                    if (detProd.Imposto_Interop.ICMSufDest_Interop.pFCPUFDest > 0)
                    {
                        icms70.pFCPST = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.pFCPUFDest;
                        icms70.vBCFCPST = icms70.vBCST;
                        icms70.vFCPST = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.vFCPUFDest;
                        this._vFCPST += icms70.vFCPST.Value;
                    }

                    return icms70;
                    
                case "90":
                    NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMS90 icms90 = new NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMS90()
                    {
                        orig = detProd.Imposto_Interop.ICMS_Interop.orig,
                        CST = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.Csticms.Cst90,
                        modBC = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.DeterminacaoBaseIcms.DbiValorOperacao,
                        vBC = (decimal)detProd.Imposto_Interop.ICMS_Interop.vBC,
                        pICMS = (decimal)detProd.Imposto_Interop.ICMS_Interop.pICMS,
                        vICMS = (decimal)detProd.Imposto_Interop.ICMS_Interop.vICMS,
                        modBCST = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.DeterminacaoBaseIcmsSt.DbisMargemValorAgregado,
                        pMVAST = (decimal)detProd.Imposto_Interop.ICMS_Interop.pMVAST,
                        pRedBCST = (decimal)detProd.Imposto_Interop.ICMS_Interop.pRedBCST,
                        vBCST = (decimal)detProd.Imposto_Interop.ICMS_Interop.vBCST,
                        pICMSST = (decimal)detProd.Imposto_Interop.ICMS_Interop.pICMSST,
                        vICMSST = (decimal)detProd.Imposto_Interop.ICMS_Interop.vICMSST,
                    };

                    if (detProd.Imposto_Interop.ICMSufDest_Interop.pFCPUFDest > 0)
                    {
                        icms90.pFCPST = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.pFCPUFDest;
                        icms90.vBCFCPST = icms90.vBCST;
                        icms90.vFCPST = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.vFCPUFDest;
                        this._vFCPST += icms90.vFCPST.Value;
                    }

                    return icms90;
            }
            // A CST outside the cases above gives an empty ICMS10 group.
            return new NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMS10();
        }

        /// <summary>
        /// Maps the Simples Nacional code, which the source keeps in the CST field, to the matching
        /// ICMSSN group. FCP handling follows InformarICMS: 201, 202, 203 and 900 add to _vFCPST,
        /// and 500 adds to _vFCPSTRet.
        /// </summary>
        protected virtual NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.ICMSBasico InformarCSOSN(IDet detProd)
        {

            // A null code gives no group.
            if (detProd.Imposto_Interop.ICMS_Interop.CST == null) 
                return null;

            switch (detProd.Imposto_Interop.ICMS_Interop.CST)
            {
                case "101":
                    NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMSSN101 csosn101 = new NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMSSN101()
                    {
                        CSOSN = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.Csosnicms.Csosn101,
                        orig = detProd.Imposto_Interop.ICMS_Interop.orig,
                        pCredSN = (decimal)detProd.Imposto_Interop.ICMS_Interop.pCredSN,
                        vCredICMSSN = (decimal)detProd.Imposto_Interop.ICMS_Interop.vCredICMSSN,
                    };
                    return csosn101;
                   
                // 102, 103, 300 and 400 share the ICMSSN102 group and differ only in the CSOSN
                // written.
                case "102":
                    NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMSSN102 csosn102 = new NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMSSN102()
                    {
                        CSOSN = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.Csosnicms.Csosn102,
                        orig = detProd.Imposto_Interop.ICMS_Interop.orig
                    };
                    return csosn102;
                    
                case "103":
                    NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMSSN102 csosn103 = new NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMSSN102()
                    {
                        CSOSN = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.Csosnicms.Csosn103,
                        orig = detProd.Imposto_Interop.ICMS_Interop.orig
                    };
                    return csosn103;
                    
                case "300":
                    NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMSSN102 csosn300 = new NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMSSN102()
                    {
                        CSOSN = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.Csosnicms.Csosn300,
                        orig = detProd.Imposto_Interop.ICMS_Interop.orig
                    };
                    return csosn300;
                    
                case "400":
                    NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMSSN102 csosn400 = new NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMSSN102()
                    {
                        CSOSN = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.Csosnicms.Csosn400,
                        orig = detProd.Imposto_Interop.ICMS_Interop.orig
                    };
                    return csosn400;
                    
                case "201":
                    NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMSSN201 csosn201 = new NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMSSN201()
                    {
                        orig = detProd.Imposto_Interop.ICMS_Interop.orig,
                        CSOSN = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.Csosnicms.Csosn201,
                        modBCST = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.DeterminacaoBaseIcmsSt.DbisMargemValorAgregado
                    };

                    // Zero MVA or ST base reduction leaves the element out.
                    if (detProd.Imposto_Interop.ICMS_Interop.pMVAST > 0)
                        csosn201.pMVAST = (decimal)detProd.Imposto_Interop.ICMS_Interop.pMVAST;

                    if (detProd.Imposto_Interop.ICMS_Interop.pRedBCST > 0)
                        csosn201.pRedBCST = (decimal)detProd.Imposto_Interop.ICMS_Interop.pRedBCST;

                    csosn201.vBCST = (decimal)detProd.Imposto_Interop.ICMS_Interop.vBCST;
                    csosn201.pICMSST = (decimal)detProd.Imposto_Interop.ICMS_Interop.pICMSST;
                    csosn201.vICMSST = (decimal)detProd.Imposto_Interop.ICMS_Interop.vICMSST;
                    csosn201.pCredSN = (decimal)detProd.Imposto_Interop.ICMS_Interop.pCredSN;
                    csosn201.vCredICMSSN = (decimal)detProd.Imposto_Interop.ICMS_Interop.vCredICMSSN;

                    if (detProd.Imposto_Interop.ICMSufDest_Interop.pFCPUFDest > 0)
                    {
                        csosn201.pFCPST = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.pFCPUFDest;
                        csosn201.vBCFCPST = csosn201.vBCST;
                        csosn201.vFCPST = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.vFCPUFDest;
                        this._vFCPST += csosn201.vFCPST.Value;
                    }

                    return csosn201;
                    
                case "202":
                // 202 and 203 use the same group, keeping the code that was given.
                case "203":
                    NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMSSN202 csosn202 = new NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMSSN202()
                    {
                        orig = detProd.Imposto_Interop.ICMS_Interop.orig,
                        CSOSN = detProd.Imposto_Interop.ICMS_Interop.CST == "203" ? NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.Csosnicms.Csosn203 : NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.Csosnicms.Csosn202,
                        modBCST = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.DeterminacaoBaseIcmsSt.DbisMargemValorAgregado
                    };

                    // Same optional MVA and reduction rule as 201.
                    if (detProd.Imposto_Interop.ICMS_Interop.pMVAST > 0)
                        csosn202.pMVAST = (decimal)detProd.Imposto_Interop.ICMS_Interop.pMVAST;

                    if (detProd.Imposto_Interop.ICMS_Interop.pRedBCST > 0)
                        csosn202.pRedBCST = (decimal)detProd.Imposto_Interop.ICMS_Interop.pRedBCST;

                    csosn202.vBCST = (decimal)detProd.Imposto_Interop.ICMS_Interop.vBCST;
                    csosn202.pICMSST = (decimal)detProd.Imposto_Interop.ICMS_Interop.pICMSST;
                    csosn202.vICMSST = (decimal)detProd.Imposto_Interop.ICMS_Interop.vICMSST;

                    if (detProd.Imposto_Interop.ICMSufDest_Interop.pFCPUFDest > 0)
                    {
                        csosn202.pFCPST = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.pFCPUFDest;
                        csosn202.vBCFCPST = csosn202.vBCST;
                        csosn202.vFCPST = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.vFCPUFDest;
                        this._vFCPST += csosn202.vFCPST.Value;
                    }

                    return csosn202;
                    
                case "500":
                    NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMSSN500 csosn500 = new NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMSSN500()
                    {
                        orig = detProd.Imposto_Interop.ICMS_Interop.orig,
                        CSOSN = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.Csosnicms.Csosn500
                    };

                    // Retained ST values appear only when positive.
                    if (detProd.Imposto_Interop.ICMS_Interop.vBCSTRet > 0)
                        csosn500.vBCSTRet = (decimal)detProd.Imposto_Interop.ICMS_Interop.vBCSTRet;

                    if (detProd.Imposto_Interop.ICMS_Interop.vICMSSTRet > 0)
                        csosn500.vICMSSTRet = (decimal)detProd.Imposto_Interop.ICMS_Interop.vICMSSTRet;

                    if (detProd.Imposto_Interop.ICMSufDest_Interop.pFCPUFDest > 0)
                    {
                        csosn500.pFCPSTRet = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.pFCPUFDest;
                        // The retained FCP base copies vBCSTRet, which stays null when vBCSTRet
                        // was zero.
                        csosn500.vBCFCPSTRet = csosn500.vBCSTRet;
                        csosn500.vFCPSTRet = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.vFCPUFDest;
                        this._vFCPSTRet += csosn500.vFCPSTRet.Value;
                    }

                    return csosn500;
                    
                case "900":
                    NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMSSN900 csosn900 = new NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMSSN900()
                    {
                        orig = detProd.Imposto_Interop.ICMS_Interop.orig,
                        CSOSN = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.Csosnicms.Csosn900,
                        modBC = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.DeterminacaoBaseIcms.DbiValorOperacao,
                        vBC = (decimal)detProd.Imposto_Interop.ICMS_Interop.vBC,
                        modBCST = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.DeterminacaoBaseIcmsSt.DbisMargemValorAgregado,
                        pRedBC = (decimal)detProd.Imposto_Interop.ICMS_Interop.pRedBC,
                        pICMS = (decimal)detProd.Imposto_Interop.ICMS_Interop.pICMS,
                        vICMS = (decimal)detProd.Imposto_Interop.ICMS_Interop.vICMS,
                        pMVAST = (decimal)detProd.Imposto_Interop.ICMS_Interop.pMVAST,
                        pRedBCST = (decimal)detProd.Imposto_Interop.ICMS_Interop.pRedBCST,
                        vBCST = (decimal)detProd.Imposto_Interop.ICMS_Interop.vBCST,
                        pICMSST = (decimal)detProd.Imposto_Interop.ICMS_Interop.pICMSST,
                        vICMSST = (decimal)detProd.Imposto_Interop.ICMS_Interop.vICMSST,
                        pCredSN = (decimal)detProd.Imposto_Interop.ICMS_Interop.pCredSN,
                        vCredICMSSN = (decimal)detProd.Imposto_Interop.ICMS_Interop.vCredICMSSN,
                    };

                    if (detProd.Imposto_Interop.ICMSufDest_Interop.pFCPUFDest > 0)
                    {
                        csosn900.pFCPST = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.pFCPUFDest;
                        csosn900.vBCFCPST = csosn900.vBCST;
                        csosn900.vFCPST = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.vFCPUFDest;
                        this._vFCPST += csosn900.vFCPST.Value;
                    }

                    return csosn900;
                    

            }

            // An unknown code is written as CSOSN 102.
            return new NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMSSN102()
            {
                CSOSN = NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos.Csosnicms.Csosn102,
                orig = detProd.Imposto_Interop.ICMS_Interop.orig
            };
        }

        /// <summary>
        /// Builds the COFINS group by CST: 01 and 02 by rate, 03 by quantity, 04 and 06 to 09 as
        /// not taxed, and every other code as other.
        /// </summary>
        protected virtual NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.COFINS InformarCofins(IDet detProd)
        {
            NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.COFINS cofins = new NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.COFINS();

            // A null CST gives no group.
            if (detProd.Imposto_Interop.COFINS_Interop.CST == null)
                return null;

            // The CST text must be numeric: int.Parse throws otherwise, and the number becomes the
            // enum value.
            NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.Tipos.CSTCOFINS cstCofins =
            (NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.Tipos.CSTCOFINS)int.Parse(detProd.Imposto_Interop.COFINS_Interop.CST);

            // Matching is on the exact text, so "1" does not match the "01" case and falls to
            // default.
            switch (detProd.Imposto_Interop.COFINS_Interop.CST)
            {
                case "01":
                case "02":

                    NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.COFINSAliq cofinsAliq = new NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.COFINSAliq()
                    {
                        CST = cstCofins,
                        pCOFINS = (decimal)detProd.Imposto_Interop.COFINS_Interop.pCOFINS,
                        vBC = (decimal)detProd.Imposto_Interop.COFINS_Interop.vBC,
                        vCOFINS = (decimal)detProd.Imposto_Interop.COFINS_Interop.vCOFINS,
                    };

                    cofins.TipoCOFINS = cofinsAliq;

                    return cofins;

                   
                
                case "03":
                    
                    // The quantity base is the item's commercial quantity: qCom 10 is written as
                    // qBCProd 10, while rate per unit and value are copied, not computed.
                    NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.COFINSQtde cofinsQuantidade = new NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.COFINSQtde()
                    {
                        CST = cstCofins,
                        vAliqProd = (decimal)detProd.Imposto_Interop.COFINS_Interop.vAliqProd,
                        qBCProd = (decimal)detProd.Prod_Interop.qCom,
                        vCOFINS = (decimal)detProd.Imposto_Interop.COFINS_Interop.vCOFINS,
                    };

                    cofins.TipoCOFINS = cofinsQuantidade;
                    
                    return cofins;

                    
                case "04":
                case "06":
                case "07":
                case "08":
                case "09":
                    
                    // Not-taxed codes carry only the CST.
                    NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.COFINSNT cofinsNT = new NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.COFINSNT()
                    {
                        CST = cstCofins
                    };

                    cofins.TipoCOFINS = cofinsNT;

                    return cofins;
                    
                default:

                    // Any code not listed, e.g. 05 or 49, goes into the other group with rate,
                    // base and value.
                    NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.COFINSOutr cofinsOutr = new NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.COFINSOutr()
                    {
                        CST = cstCofins,
                        pCOFINS = (decimal)detProd.Imposto_Interop.COFINS_Interop.pCOFINS,
                        vBC = (decimal)detProd.Imposto_Interop.COFINS_Interop.vBC,
                        vCOFINS = (decimal)detProd.Imposto_Interop.COFINS_Interop.vCOFINS,
                    };

                    cofins.TipoCOFINS = cofinsOutr;

                    return cofins;
            }
        }

        /// <summary>
        /// Same CST mapping as InformarCofins, applied to PIS: 01 and 02 by rate, 03 by quantity,
        /// 04 and 06 to 09 as not taxed, others as other.
        /// </summary>
        protected virtual NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.PIS InformarPis(IDet detProd)
        {
            NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.PIS pis = new NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.PIS();

            // A null CST gives no group.
            if (detProd.Imposto_Interop.PIS_Interop.CST == null)
                return null;

            NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.Tipos.CSTPIS cstPis =
            (NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.Tipos.CSTPIS)int.Parse(detProd.Imposto_Interop.PIS_Interop.CST);

            switch (detProd.Imposto_Interop.PIS_Interop.CST)
            {
                case "01":
                case "02":

                    NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.PISAliq pisAliq = new NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.PISAliq()
                    {
                        CST = cstPis,
                        pPIS = (decimal)detProd.Imposto_Interop.PIS_Interop.pPIS,
                        vBC = (decimal)detProd.Imposto_Interop.PIS_Interop.vBC,
                        vPIS = (decimal)detProd.Imposto_Interop.PIS_Interop.vPIS,
                    };

                    pis.TipoPIS = pisAliq;

                    return pis;


                case "03":

                    // The quantity base is the item's commercial quantity.
                    NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.PISQtde pisQuantidade = new NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.PISQtde()
                    {
                        CST = cstPis,
                        vAliqProd = (decimal)detProd.Imposto_Interop.PIS_Interop.vAliqProd,
                        qBCProd = (decimal)detProd.Prod_Interop.qCom,
                        vPIS = (decimal)detProd.Imposto_Interop.PIS_Interop.vPIS,
                    };

                    pis.TipoPIS =  pisQuantidade;

                    return pis;


                case "04":
                case "06":
                case "07":
                case "08":
                case "09":

                    NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.PISNT pisNT = new NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.PISNT()
                    {
                        CST = cstPis
                    };

                    pis.TipoPIS =  pisNT;

                    return pis;

                default:

                    NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.PISOutr pisOutr = new NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.PISOutr()
                    {
                        CST = cstPis,
                        pPIS = (decimal)detProd.Imposto_Interop.PIS_Interop.pPIS,
                        vBC = (decimal)detProd.Imposto_Interop.PIS_Interop.vBC,
                        vPIS = (decimal)detProd.Imposto_Interop.PIS_Interop.vPIS,
                    };

                    pis.TipoPIS = pisOutr;

                    return pis;

            }
        }

        /// <summary>
        /// Adds the IPI group for an NF-e item with a positive IPI rate, or for any item when the
        /// recipient UF is EX; otherwise it returns null. CST 00, 49, 50 and 99 are taxed, and
        /// every other code is not taxed.
        /// </summary>
        protected virtual NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.IPI InformarIpi(IDet detProd, ModeloDocumento modelo)
        {
			// The EX test applies to every model, so a foreign recipient always gets an IPI group.
			if ((modelo == ModeloDocumento.NFe && detProd.Imposto_Interop.IPI_Interop.pIPI > 0) ||
                _objNFe.dest.enderDest_Interop.UF == "EX")
            {
                NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.IPI ipi = new NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.IPI();

                // The producer CNPJ is set only when present.
                if (!String.IsNullOrEmpty(detProd.Imposto_Interop.IPI_Interop.CNPJProd))
                    ipi.CNPJProd = detProd.Imposto_Interop.IPI_Interop.CNPJProd;

                ipi.cSelo = detProd.Imposto_Interop.IPI_Interop.cSelo;
                ipi.qSelo = detProd.Imposto_Interop.IPI_Interop.qSelo;
                // cEnq is converted to int for the enquadramento field.
                ipi.cEnq = Convert.ToInt32(detProd.Imposto_Interop.IPI_Interop.cEnq);

                // Taxed and not-taxed codes choose the two group types.
                switch (detProd.Imposto_Interop.IPI_Interop.CST)
                {
                    case "00":
                    case "49":
                    case "50":
                    case "99":
                        NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.IPITrib ipiTributado = new NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.IPITrib();

                        if (detProd.Imposto_Interop.IPI_Interop.CST == "00")
                            ipiTributado.CST = NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.Tipos.CSTIPI.ipi00;
                        if (detProd.Imposto_Interop.IPI_Interop.CST == "49")
                            ipiTributado.CST = NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.Tipos.CSTIPI.ipi49;
                        if (detProd.Imposto_Interop.IPI_Interop.CST == "50")
                            ipiTributado.CST = NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.Tipos.CSTIPI.ipi50;
                        if (detProd.Imposto_Interop.IPI_Interop.CST == "99")
                            ipiTributado.CST = NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.Tipos.CSTIPI.ipi99;

                        // A unit quantity above zero selects the per-unit form with quantity and
                        // unit value; otherwise the rate form with rate and base is used. Example:
                        // qUnid 5, vUnid 2 sends those two and no rate.
                        if (detProd.Imposto_Interop.IPI_Interop.qUnid > 0)
                        {
                            ipiTributado.qUnid = (decimal)detProd.Imposto_Interop.IPI_Interop.qUnid;
                            ipiTributado.vUnid = (decimal)detProd.Imposto_Interop.IPI_Interop.vUnid;
                        }
                        else
                        {
                            ipiTributado.pIPI = (decimal)detProd.Imposto_Interop.IPI_Interop.pIPI;
                            ipiTributado.vBC = (decimal)detProd.Imposto_Interop.IPI_Interop.vBC;
                        }

                        // The IPI value is copied as given in both forms.
                        ipiTributado.vIPI = (decimal)detProd.Imposto_Interop.IPI_Interop.vIPI;

                        ipi.TipoIPI = ipiTributado;

                        return ipi;

                    // Every code outside the four taxed ones ends here.
                    default:

                        NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.IPINT ipiNaoTributado = new NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.IPINT();

                        // A code matching none of these leaves CST unset in the not-taxed group.
                        if (detProd.Imposto_Interop.IPI_Interop.CST == "01")
                            ipiNaoTributado.CST = NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.Tipos.CSTIPI.ipi01;
                        if (detProd.Imposto_Interop.IPI_Interop.CST == "02")
                            ipiNaoTributado.CST = NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.Tipos.CSTIPI.ipi02;
                        if (detProd.Imposto_Interop.IPI_Interop.CST == "03")
                            ipiNaoTributado.CST = NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.Tipos.CSTIPI.ipi03;
                        if (detProd.Imposto_Interop.IPI_Interop.CST == "04")
                            ipiNaoTributado.CST = NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.Tipos.CSTIPI.ipi04;
                        if (detProd.Imposto_Interop.IPI_Interop.CST == "05")
                            ipiNaoTributado.CST = NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.Tipos.CSTIPI.ipi05;
                        if (detProd.Imposto_Interop.IPI_Interop.CST == "51")
                            ipiNaoTributado.CST = NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.Tipos.CSTIPI.ipi51;
                        if (detProd.Imposto_Interop.IPI_Interop.CST == "52")
                            ipiNaoTributado.CST = NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.Tipos.CSTIPI.ipi52;
                        if (detProd.Imposto_Interop.IPI_Interop.CST == "53")
                            ipiNaoTributado.CST = NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.Tipos.CSTIPI.ipi53;
                        if (detProd.Imposto_Interop.IPI_Interop.CST == "54")
                            ipiNaoTributado.CST = NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.Tipos.CSTIPI.ipi54;
                        if (detProd.Imposto_Interop.IPI_Interop.CST == "55")
                            ipiNaoTributado.CST = NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.Tipos.CSTIPI.ipi55;

                        ipi.TipoIPI = ipiNaoTributado;

                        return ipi;

                }
            }
            else
                return null;
        }

        /// <summary>
        /// Returns null when the returned percentage is zero; otherwise copies the percentage and
        /// the returned IPI value.
        /// </summary>
        protected virtual NFe.Classes.Informacoes.Detalhe.impostoDevol InformarImpostoDevol(IDet detProd)
        {
            NFe.Classes.Informacoes.Detalhe.impostoDevol impDevolvido = new NFe.Classes.Informacoes.Detalhe.impostoDevol();

            // Zero means no returned tax.
            if (detProd.impostoDevol_Interop.pDevol == 0)
                return null;
            else
            {
                impDevolvido.pDevol = (decimal)detProd.impostoDevol_Interop.pDevol;

                impDevolvido.IPI = new NFe.Classes.Informacoes.Detalhe.IPIDevolvido();
                impDevolvido.IPI.vIPIDevol = (decimal)detProd.impostoDevol_Interop.vIPIDevol;

                return impDevolvido;
            }
        }

        /// <summary>
        /// Adds the import tax group only when the CFOP starts with 3, e.g. 3102; other CFOPs give
        /// null.
        /// </summary>
        protected virtual NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.II InformarImpostoImportacao(IDet detProd)
        {
            // An empty CFOP throws on Substring.
            if (detProd.Prod_Interop.CFOP.Substring(0, 1) == "3")
            {
                NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.II imposImport = new NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.II();

                imposImport.vBC = (decimal)detProd.Imposto_Interop.II_Interop.vBC;
                imposImport.vDespAdu = (decimal)detProd.Imposto_Interop.II_Interop.vDespAdu;
                imposImport.vII = (decimal)detProd.Imposto_Interop.II_Interop.vII;
                imposImport.vIOF = (decimal)detProd.Imposto_Interop.II_Interop.vIOF;

                return imposImport;
            }
            else
                return null;
        }

        /// <summary>
        /// Adds the interstate ICMS sharing group when either the destination or the sender part is
        /// positive, copying its bases, rates and values as given.
        /// </summary>
        protected virtual NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMSUFDest InformarPartilhaIcms(IDet detProd)
        {
            // Both parts zero means no sharing group.
            if (detProd.Imposto_Interop.ICMSufDest_Interop.vICMSUFDest > 0 || detProd.Imposto_Interop.ICMSufDest_Interop.vICMSUFRemet > 0)
            {
                NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMSUFDest icmsUfDest = new NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.ICMSUFDest();

                icmsUfDest.vBCUFDest = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.vBCUFDest;
                icmsUfDest.pFCPUFDest = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.pFCPUFDest;
                icmsUfDest.pICMSUFDest = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.pICMSUFDest;
                icmsUfDest.pICMSInter = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.pICMSInter;
                icmsUfDest.pICMSInterPart = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.pICMSInterPart;
                icmsUfDest.vFCPUFDest = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.vFCPUFDest;
                icmsUfDest.vICMSUFDest = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.vICMSUFDest;
                icmsUfDest.vICMSUFRemet = (decimal)detProd.Imposto_Interop.ICMSufDest_Interop.vICMSUFRemet;

                return icmsUfDest;
            }
            else
                return null;
        }

        /// <summary>
        /// Builds the ISSQN group when a service list code exists; optional deductions, discounts,
        /// retention and others appear only when positive.
        /// </summary>
        protected virtual NFe.Classes.Informacoes.Detalhe.Tributacao.Municipal.ISSQN InformarISSQN(IDet detProd)
        {
            // A null service list code marks an item with no ISSQN.
            if (detProd.Imposto_Interop.ISSQN_Interop.cListServ != null)
            {
                NFe.Classes.Informacoes.Detalhe.Tributacao.Municipal.ISSQN ISSQN = new NFe.Classes.Informacoes.Detalhe.Tributacao.Municipal.ISSQN();

                NFe.Classes.Informacoes.Detalhe.Tributacao.Municipal.indIncentivo indIncentivo;

                // The source boolean becomes the library's yes or no enum.
                if (detProd.Imposto_Interop.ISSQN_Interop.indIncentivo)
                    indIncentivo = NFe.Classes.Informacoes.Detalhe.Tributacao.Municipal.indIncentivo.Sim;
                else
                    indIncentivo = NFe.Classes.Informacoes.Detalhe.Tributacao.Municipal.indIncentivo.Nao;
                

                ISSQN.cListServ = detProd.Imposto_Interop.ISSQN_Interop.cListServ;
                ISSQN.cMun = detProd.Imposto_Interop.ISSQN_Interop.cMun;
                ISSQN.cMunFG = detProd.Imposto_Interop.ISSQN_Interop.cMunFG;

                // The country code is sent only when the taxing municipality is 9999999.
                if (detProd.Imposto_Interop.ISSQN_Interop.cMunFG == 9999999)
                    ISSQN.cPais = detProd.Imposto_Interop.ISSQN_Interop.cPais;

                ISSQN.cServico = detProd.Imposto_Interop.ISSQN_Interop.cServico;
                ISSQN.indIncentivo = indIncentivo;
                // The indicator is converted from the source enum by ObterIndicadorISSZeus.
                ISSQN.indISS = ObterIndicadorISSZeus(detProd);
                ISSQN.nProcesso = detProd.Imposto_Interop.ISSQN_Interop.nProcesso;
                ISSQN.vAliq = (decimal)detProd.Imposto_Interop.ISSQN_Interop.vAliq;
                ISSQN.vBC = (decimal)detProd.Imposto_Interop.ISSQN_Interop.vBC;
                ISSQN.vISSQN = (decimal)detProd.Imposto_Interop.ISSQN_Interop.vISSQN;

                // Zero amounts leave the optional elements out.
                if ((decimal)detProd.Imposto_Interop.ISSQN_Interop.vDeducao > 0)
                    ISSQN.vDeducao = (decimal)detProd.Imposto_Interop.ISSQN_Interop.vDeducao;

                if ((decimal)detProd.Imposto_Interop.ISSQN_Interop.vDescCond > 0)
                    ISSQN.vDescCond = (decimal)detProd.Imposto_Interop.ISSQN_Interop.vDescCond;

                if ((decimal)detProd.Imposto_Interop.ISSQN_Interop.vDescIncond > 0)
                    ISSQN.vDescIncond = (decimal)detProd.Imposto_Interop.ISSQN_Interop.vDescIncond;

                if ((decimal)detProd.Imposto_Interop.ISSQN_Interop.vISSRet > 0)
                    ISSQN.vISSRet = (decimal)detProd.Imposto_Interop.ISSQN_Interop.vISSRet;

                if ((decimal)detProd.Imposto_Interop.ISSQN_Interop.vOutro > 0)
                    ISSQN.vOutro = (decimal)detProd.Imposto_Interop.ISSQN_Interop.vOutro;

                return ISSQN;
            }
            else
                return null;
        }

        /// <summary>
        /// Converts the source indISS value to the library's IndicadorISS by comparing it with
        /// seven source values. A value matching none leaves the zero value of the enum.
        /// </summary>
        private NFe.Classes.Informacoes.Detalhe.Tributacao.Municipal.IndicadorISS ObterIndicadorISSZeus(IDet issqn)
        {
            // Starts at the enum's zero value, which is what an unmatched source value returns.
            NFe.Classes.Informacoes.Detalhe.Tributacao.Municipal.IndicadorISS _indicadorISSZeusNF = 0;

            if (issqn.Imposto_Interop.ISSQN_Interop.indISS == BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnindISS.tiIsentoNaoRetidoPorIsencao)
                _indicadorISSZeusNF = NFe.Classes.Informacoes.Detalhe.Tributacao.Municipal.IndicadorISS.Exigivel;

            if (issqn.Imposto_Interop.ISSQN_Interop.indISS == BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnindISS.tiNaoIncidenciaNoPorExigibilidade)
                _indicadorISSZeusNF = NFe.Classes.Informacoes.Detalhe.Tributacao.Municipal.IndicadorISS.NaoIncidencia;

            if (issqn.Imposto_Interop.ISSQN_Interop.indISS == BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnindISS.tiNaoTributavel)
                _indicadorISSZeusNF = NFe.Classes.Informacoes.Detalhe.Tributacao.Municipal.IndicadorISS.Isencao;

            if (issqn.Imposto_Interop.ISSQN_Interop.indISS == BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnindISS.tiException)
                _indicadorISSZeusNF = NFe.Classes.Informacoes.Detalhe.Tributacao.Municipal.IndicadorISS.ExportacaoDeServicos;

            if (issqn.Imposto_Interop.ISSQN_Interop.indISS == BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnindISS.tiImunidade)
                _indicadorISSZeusNF = NFe.Classes.Informacoes.Detalhe.Tributacao.Municipal.IndicadorISS.ImunidadeDeImpostoISSQN;

            if (issqn.Imposto_Interop.ISSQN_Interop.indISS == BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnindISS.tiSuspensaPorExcecao)
                _indicadorISSZeusNF = NFe.Classes.Informacoes.Detalhe.Tributacao.Municipal.IndicadorISS.ExigibilidadeSuspensaPorDecisaoJudicial;

            if (issqn.Imposto_Interop.ISSQN_Interop.indISS == BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnindISS.tiSuspensaPorJudicial)
                _indicadorISSZeusNF = NFe.Classes.Informacoes.Detalhe.Tributacao.Municipal.IndicadorISS.ExigibilidadeSuspensaPorProcessoAdministrativo;

            return _indicadorISSZeusNF;
        }

        /// <summary>
        /// Builds totals from the source totals, except the three FCP totals, which come from the
        /// sums the item builders gathered. vICMSDeson is always 0. The ISSQN total is kept only
        /// when the service value is positive, with its competence date written as yyyy-MM-dd.
        /// </summary>
        protected virtual NFe.Classes.Informacoes.Total.total GetTotal(NFe.Classes.Servicos.Tipos.VersaoServico versao)
        {
            // ICMS base and value come from the source totals, not from summing the items.
            NFe.Classes.Informacoes.Total.ICMSTot icmsTotal = new NFe.Classes.Informacoes.Total.ICMSTot()
            {
                vBC = (decimal)_objNFe.Total_Interop.ICMSTot.vBC,
                vICMS = (decimal)_objNFe.Total_Interop.ICMSTot.vICMS,
                vICMSDeson = 0,
            };

            // The interstate sharing totals appear only when positive.
            if (_objNFe.Total_Interop.ICMSTot.vFCPUFDest > 0)
                icmsTotal.vFCPUFDest = (decimal)_objNFe.Total_Interop.ICMSTot.vFCPUFDest;

            if (_objNFe.Total_Interop.ICMSTot.vICMSUFDest > 0)
                icmsTotal.vICMSUFDest = (decimal)_objNFe.Total_Interop.ICMSTot.vICMSUFDest;

            if (_objNFe.Total_Interop.ICMSTot.vICMSUFRemet > 0)
                icmsTotal.vICMSUFRemet = (decimal)_objNFe.Total_Interop.ICMSTot.vICMSUFRemet;

            // ST base and value are taken from the source.
            icmsTotal.vBCST = (decimal)_objNFe.Total_Interop.ICMSTot.vBCST;
            icmsTotal.vST = (decimal)_objNFe.Total_Interop.ICMSTot.vST;
            // These three come from the fields filled while items were built, so GetTotal must run
            // after the item loop.
            icmsTotal.vFCP = this._vFCP;
            icmsTotal.vFCPST = this._vFCPST;
            icmsTotal.vFCPSTRet = this._vFCPSTRet;

            icmsTotal.vProd = (decimal)_objNFe.Total_Interop.ICMSTot.vProd;
            icmsTotal.vFrete = (decimal)_objNFe.Total_Interop.ICMSTot.vFrete;
            icmsTotal.vSeg = (decimal)_objNFe.Total_Interop.ICMSTot.vSeg;
            icmsTotal.vDesc = (decimal)_objNFe.Total_Interop.ICMSTot.vDesc;
            icmsTotal.vII = (decimal)_objNFe.Total_Interop.ICMSTot.vII;
            icmsTotal.vIPI = (decimal)_objNFe.Total_Interop.ICMSTot.vIPI;
            icmsTotal.vIPIDevol = (decimal)_objNFe.Total_Interop.ICMSTot.vIPIDevol;
            icmsTotal.vPIS = (decimal)_objNFe.Total_Interop.ICMSTot.vPIS;
            icmsTotal.vCOFINS = (decimal)_objNFe.Total_Interop.ICMSTot.vCOFINS;
            icmsTotal.vOutro = (decimal)_objNFe.Total_Interop.ICMSTot.vOutro;
            icmsTotal.vNF = (decimal)_objNFe.Total_Interop.ICMSTot.vNF;
            icmsTotal.vTotTrib = (decimal)_objNFe.Total_Interop.ICMSTot.vTotTrib;

            // Each ISSQN total field is set only when positive.
            NFe.Classes.Informacoes.Total.ISSQNtot ISSQTotal = new NFe.Classes.Informacoes.Total.ISSQNtot();

            if ((decimal)_objNFe.Total_Interop.ISSQNtot.vBC > 0)
                ISSQTotal.vBC = (decimal)_objNFe.Total_Interop.ISSQNtot.vBC;

            if ((decimal)_objNFe.Total_Interop.ISSQNtot.vISS > 0)
                ISSQTotal.vISS = (decimal)_objNFe.Total_Interop.ISSQNtot.vISS;

            if ((decimal)_objNFe.Total_Interop.ISSQNtot.vServ > 0)
                ISSQTotal.vServ = (decimal)_objNFe.Total_Interop.ISSQNtot.vServ;

            // The competence date is tied to a positive service value.
            if ((decimal)_objNFe.Total_Interop.ISSQNtot.vServ > 0)
                ISSQTotal.dCompet = _objNFe.Total_Interop.ISSQNtot.dCompet.ToString("yyyy-MM-dd");

            // Without a service value the whole ISSQN total is dropped, even when base or tax were
            // set.
            if (!ISSQTotal.vServ.HasValue)
                ISSQTotal = null;

            // The ISSQN part is omitted from the total when dropped above.
            if(ISSQTotal == null)
                return new NFe.Classes.Informacoes.Total.total() { ICMSTot = icmsTotal };
            else
                return new NFe.Classes.Informacoes.Total.total() { ICMSTot = icmsTotal, ISSQNtot = ISSQTotal };

        }

        /// <summary>
        /// For an NF-e with freight, copies the freight mode, the carrier when it has a name, the
        /// vehicle when it has a plate, and the volumes. Every NFC-e and every NF-e without freight
        /// gets only the no-freight mode.
        /// </summary>
        protected virtual NFe.Classes.Informacoes.Transporte.transp GetTransporte()
        {
            NFe.Classes.Informacoes.Transporte.transp transp = new NFe.Classes.Informacoes.Transporte.transp();

            // The model test uses the source model number.
            if (_objNFe.ide.mod == (int)ModeloDocumento.NFe && (BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnModalidadeFrete)_objNFe.Transp.ModFrete != BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnModalidadeFrete.mfSemFrete)
            {

                transp.modFrete = (NFe.Classes.Informacoes.Transporte.ModalidadeFrete)_objNFe.Transp.ModFrete;

                // The carrier group needs a name; CNPJ, CPF and IE are left out when empty.
                if (!String.IsNullOrEmpty(_objNFe.Transp.transporta.xNome))
                {
                    transp.transporta = new NFe.Classes.Informacoes.Transporte.transporta();

                    transp.transporta.CNPJ = String.IsNullOrEmpty(_objNFe.Transp.transporta.CNPJ) ? null : _objNFe.Transp.transporta.CNPJ;
                    transp.transporta.CPF = String.IsNullOrEmpty(_objNFe.Transp.transporta.CPF) ? null : _objNFe.Transp.transporta.CPF;
                    transp.transporta.xNome = _objNFe.Transp.transporta.xNome.Trim();

                    if (!String.IsNullOrEmpty(_objNFe.Transp.transporta.IE))
                        transp.transporta.IE = _objNFe.Transp.transporta.IE;

                    transp.transporta.xEnder = _objNFe.Transp.transporta.xEnder.Trim();
                    transp.transporta.xMun = _objNFe.Transp.transporta.xMun.Trim();
                    transp.transporta.UF = _objNFe.Transp.transporta.UF;

                }

                // The vehicle group needs a plate.
                if (!String.IsNullOrEmpty(_objNFe.Transp.veicTransp.placa))
                {
                    transp.veicTransp = new NFe.Classes.Informacoes.Transporte.veicTransp();

                    transp.veicTransp.RNTC = String.IsNullOrEmpty(_objNFe.Transp.veicTransp.RNTC) ? null : _objNFe.Transp.veicTransp.RNTC;
                    transp.veicTransp.UF = _objNFe.Transp.veicTransp.UF;
                    transp.veicTransp.placa = _objNFe.Transp.veicTransp.placa.Trim();

                }

                
                // Null when the source has no volumes.
                transp.vol = GetVolume();
            }
            else
            {
                // NFC-e always ends here.
                transp.modFrete = NFe.Classes.Informacoes.Transporte.ModalidadeFrete.Sem_Frete;
            }

            return transp;

        }

        /// <summary>
        /// One vol per source volume; zero quantities and weights and empty texts are left out, and
        /// no volumes at all gives null.
        /// </summary>
        protected virtual List<NFe.Classes.Informacoes.Transporte.vol> GetVolume()
        {
            List<NFe.Classes.Informacoes.Transporte.vol> _vols = new List<NFe.Classes.Informacoes.Transporte.vol>();

            foreach (IVol volumes in _objNFe.Transp.ObtenhaColecaoVol())
            {
                NFe.Classes.Informacoes.Transporte.vol volume = new NFe.Classes.Informacoes.Transporte.vol();

                // A zero quantity leaves the element out.
                if (volumes.qVol > 0)
                    volume.qVol = volumes.qVol;

                volume.marca = String.IsNullOrEmpty(volumes.marca) ? null : volumes.marca;
                volume.esp = String.IsNullOrEmpty(volumes.esp) ? null : volumes.esp;
                volume.nVol = String.IsNullOrEmpty(volumes.nVol) ? null : volumes.nVol;

                if (volumes.pesoL > 0)
                    volume.pesoL = (decimal)volumes.pesoL;

                if (volumes.pesoB > 0)
                    volume.pesoB = (decimal)volumes.pesoB;

                _vols.Add(volume);
            }

            // No volumes gives null so the group is not written.
            if (_vols.Count == 0)
                return null;

            return _vols;
        }

        /// <summary>
        /// Adds billing only when an invoice number exists and its original value is positive. The
        /// discount defaults to 0, and every duplicata is copied with number, due date and value.
        /// </summary>
        protected virtual NFe.Classes.Informacoes.Cobranca.cobr GetCobranca()
        {
            // Both conditions are needed; either missing gives null.
            if (!String.IsNullOrEmpty(_objNFe.Cobr.Fat_Interop.nFat) && _objNFe.Cobr.Fat_Interop.vOrig > 0)
            {
                NFe.Classes.Informacoes.Cobranca.cobr cobr = new NFe.Classes.Informacoes.Cobranca.cobr();

                NFe.Classes.Informacoes.Cobranca.fat fatura = new NFe.Classes.Informacoes.Cobranca.fat()
                {
                    nFat = _objNFe.Cobr.Fat_Interop.nFat,
                    vDesc = 0,
                    vOrig = (decimal)_objNFe.Cobr.Fat_Interop.vOrig,
                    vLiq = (decimal)_objNFe.Cobr.Fat_Interop.vLiq
                };

                if (_objNFe.Cobr.Fat_Interop.vDesc > 0)
                    fatura.vDesc = (decimal)_objNFe.Cobr.Fat_Interop.vDesc;

                cobr.fat = fatura;

                // Installments are copied in source order.
                cobr.dup = new List<NFe.Classes.Informacoes.Cobranca.dup>();

                foreach (IDup duplicata in _objNFe.Cobr.ObtenhaCelecaoDup())
                {
                    NFe.Classes.Informacoes.Cobranca.dup dup = new NFe.Classes.Informacoes.Cobranca.dup()
                    {
                        nDup = duplicata.nDup,
                        dVenc = duplicata.dVenc,
                        vDup = (decimal)duplicata.vDup
                    };

                    cobr.dup.Add(dup);
                }


                return cobr;
            }

            return null;
        }

        /// <summary>
        /// Maps each source payment to a detPag and computes change. Credit and debit cards also
        /// get card data, four source voucher types set no tPag, and a no-payment item counts as 0.
        /// </summary>
        protected virtual NFe.Classes.Informacoes.Pagamento.pag GetPagamento()
        {
            NFe.Classes.Informacoes.Pagamento.pag pag = new NFe.Classes.Informacoes.Pagamento.pag();
            Decimal totalPagamento = 0;

            // Each source item gives exactly one detPag.
            foreach (IPagItem pagItem in _objNFe.pag.ObtenhaCelecaoPagItem())
            {
                NFe.Classes.Informacoes.Pagamento.detPag detPag = new NFe.Classes.Informacoes.Pagamento.detPag();

                // Source and library payment enums are matched case by case, not by number.
                switch ((BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnFormaPagamento)pagItem.TPag)
                {
                    case BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnFormaPagamento.fpDinheiro:
                        detPag.tPag = NFe.Classes.Informacoes.Pagamento.FormaPagamento.fpDinheiro;
                        break;

                    case BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnFormaPagamento.fpCartaoCredito:
                        detPag.tPag = NFe.Classes.Informacoes.Pagamento.FormaPagamento.fpCartaoCredito;
                        // Card data is added only for credit and debit.
                        detPag.card = GetDadosCartao(pagItem);
                        break;

                    case BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnFormaPagamento.fpCartaoDebito:
                        detPag.tPag = NFe.Classes.Informacoes.Pagamento.FormaPagamento.fpCartaoDebito;
                        detPag.card = GetDadosCartao(pagItem);
                        break;

                    case BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnFormaPagamento.fpCheque:
                        detPag.tPag = NFe.Classes.Informacoes.Pagamento.FormaPagamento.fpCheque;
                        break;

                    case BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnFormaPagamento.fpCrediarioLoja:
                        detPag.tPag = NFe.Classes.Informacoes.Pagamento.FormaPagamento.fpCreditoLoja;
                        break;

                    case BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnFormaPagamento.fpValeAlimentacao:
                        detPag.tPag = NFe.Classes.Informacoes.Pagamento.FormaPagamento.fpValeAlimentacao;
                        break;

                    case BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnFormaPagamento.fpValeRefeicao:
                        detPag.tPag = NFe.Classes.Informacoes.Pagamento.FormaPagamento.fpValeRefeicao;
                        break;

                    case BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnFormaPagamento.fpValePresente:
                        detPag.tPag = NFe.Classes.Informacoes.Pagamento.FormaPagamento.fpValePresente;
                        break;

                    case BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnFormaPagamento.fpValeCombustivel:
                        detPag.tPag = NFe.Classes.Informacoes.Pagamento.FormaPagamento.fpValeCombustivel;
                        break;

                    case BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnFormaPagamento.fpDuplicataMercantil:
                        detPag.tPag = NFe.Classes.Informacoes.Pagamento.FormaPagamento.fpDuplicataMercantil;
                        break;

                    case BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnFormaPagamento.fpBoletoBancario:
                        detPag.tPag = NFe.Classes.Informacoes.Pagamento.FormaPagamento.fpBoletoBancario;
                        break;

                    case BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnFormaPagamento.fpSemPagamento:
                        detPag.tPag = NFe.Classes.Informacoes.Pagamento.FormaPagamento.fpSemPagamento;
                        break;

                    case BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnFormaPagamento.fpOutro:
                        detPag.tPag = NFe.Classes.Informacoes.Pagamento.FormaPagamento.fpOutro;
                        break;

                    // These four types leave tPag at its default.
                    case BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnFormaPagamento.fpValeGasolina:
                    case BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnFormaPagamento.fpValeCompras:
                    case BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnFormaPagamento.fpValeAlimentacao_1:
                    case BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnFormaPagamento.fpValeRefeicao_2:
                        break;
                }

                // A no-payment entry always has value 0, whatever the source held.
                detPag.vPag = detPag.tPag == NFe.Classes.Informacoes.Pagamento.FormaPagamento.fpSemPagamento ? 0 : (decimal)pagItem.VPag;

                // The sum of all payments is used for change below.
                totalPagamento = totalPagamento + detPag.vPag;

                pag.detPag.Add(detPag);

            }

            // Change is the amount paid above the invoice total: payments 50 and 30 against vNF 75
            // give vTroco 5. Paying exactly or less leaves vTroco unset.
            if (totalPagamento > (decimal)_objNFe.Total_Interop.ICMSTot.vNF)
                pag.vTroco = totalPagamento - (decimal)_objNFe.Total_Interop.ICMSTot.vNF;

            return pag;

        }

        /// <summary>
        /// Copies the integration type. Only for integrated payment are acquirer CNPJ,
        /// authorization code and brand set, and a brand outside the five mapped ones leaves tBand
        /// unset.
        /// </summary>
        private NFe.Classes.Informacoes.Pagamento.card GetDadosCartao(IPagItem pagItem)
        {
            NFe.Classes.Informacoes.Pagamento.card cartao = new NFe.Classes.Informacoes.Pagamento.card();
            // Cast from the source value as a nullable library enum.
            cartao.tpIntegra = (NFe.Classes.Informacoes.Pagamento.TipoIntegracaoPagamento?)pagItem.Card.TipoIntegracao;

            // A non-integrated payment carries only the integration type.
            if (cartao.tpIntegra == NFe.Classes.Informacoes.Pagamento.TipoIntegracaoPagamento.PagamentoIntegrado)
            {
                cartao.CNPJ = pagItem.Card.Cnpj;
                cartao.cAut = pagItem.Card.CAut;

                // Brands are matched case by case between the two enums.
                switch ((BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnBandeiraCartao)pagItem.Card.TBand)
                {
                    case BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnBandeiraCartao.bcVisa:
                        cartao.tBand = NFe.Classes.Informacoes.Pagamento.BandeiraCartao.Visa;
                        break;

                    case BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnBandeiraCartao.bcMasterCard:
                        cartao.tBand = NFe.Classes.Informacoes.Pagamento.BandeiraCartao.MasterCard;
                        break;

                    case BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnBandeiraCartao.bcAmericanExpress:
                        cartao.tBand = NFe.Classes.Informacoes.Pagamento.BandeiraCartao.AmericanExpress;
                        break;

                    case BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnBandeiraCartao.bcSorocred:
                        cartao.tBand = NFe.Classes.Informacoes.Pagamento.BandeiraCartao.Sorocred;
                        break;

                    case BRIREVAN.Utilidades.LeitorNFe.Enumeradores.TpcnBandeiraCartao.bcOutros:
                        cartao.tBand = NFe.Classes.Informacoes.Pagamento.BandeiraCartao.Outros;
                        break;
                }
            }

            return cartao;
        }

        /// <summary>
        /// Returns notes only when infCpl has text; infAdFisco is then added when present, so
        /// fiscal notes without complementary notes are not sent.
        /// </summary>
        protected virtual NFe.Classes.Informacoes.Observacoes.infAdic GetInformacoesAdicionais()
        {
            NFe.Classes.Informacoes.Observacoes.infAdic infAdic = new NFe.Classes.Informacoes.Observacoes.infAdic();

            // The group depends only on infCpl.
            if (!String.IsNullOrEmpty(_objNFe.InfAdic.infCpl))
            {
                // Empty texts become null so their elements are left out.
                infAdic.infCpl = String.IsNullOrEmpty(_objNFe.InfAdic.infCpl) ? null : _objNFe.InfAdic.infCpl;
                infAdic.infAdFisco = String.IsNullOrEmpty(_objNFe.InfAdic.infAdFisco) ? null : _objNFe.InfAdic.infAdFisco;

                return infAdic;
            }
            else
                return null;
        }

        /// <summary>
        /// Adds the export group when either the exit UF or the export place is filled, copying
        /// both with the dispatch place.
        /// </summary>
        protected virtual NFe.Classes.Informacoes.exporta GetExportacao()
        {
            NFe.Classes.Informacoes.exporta exporta = new NFe.Classes.Informacoes.exporta();

            // Either field alone is enough to write the group.
            if (!String.IsNullOrEmpty(_objNFe.Exporta_Interop.UFSaidaPais) || !String.IsNullOrEmpty(_objNFe.Exporta_Interop.xLocExporta))
            {
                exporta.UFSaidaPais = _objNFe.Exporta_Interop.UFSaidaPais;
                exporta.xLocExporta = _objNFe.Exporta_Interop.xLocExporta;
                exporta.xLocDespacho = _objNFe.Exporta_Interop.xLocDespacho;

                return exporta;
            }
            else
                return null;
        }

        /// <summary>
        /// Adds the technical contact only when a CNPJ is configured, with email, contact and
        /// phone. The CSRT id and hash are added only when a CSRT is configured. The same CNPJ also
        /// switches the schema folder in ObtenhaConfiguracaoPadrao.
        /// </summary>
        protected virtual NFe.Classes.Informacoes.InfRespTec.infRespTec GetinfRespTec()
        {

            NFe.Classes.Informacoes.InfRespTec.infRespTec _infRespTec = null;

            // No configured CNPJ returns null, and the group is left out.
            if (!String.IsNullOrEmpty(this._configuracaoDfe.RTCNPJ))
            {
                _infRespTec = new NFe.Classes.Informacoes.InfRespTec.infRespTec();
                _infRespTec.CNPJ = _configuracaoDfe.RTCNPJ;
                _infRespTec.email = _configuracaoDfe.RTEmail;
                _infRespTec.xContato = _configuracaoDfe.RTContato;
                _infRespTec.fone = _configuracaoDfe.RTTelefone;

                // The CSRT pair is optional inside the group.
                if (!String.IsNullOrEmpty(this._configuracaoDfe.CSRT))
                {
                    _infRespTec.idCSRT = this._configuracaoDfe.idCSRT;
                    _infRespTec.hashCSRT = this._configuracaoDfe.CSRT;
                }
            }
            return _infRespTec;
        }
    }
}
