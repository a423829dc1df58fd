/*
 * Turns the ERP's manifest records into the electronic MDF-e library's document model, sends them,
 * polls for the outcome, and maps the returned status codes to an AuditoriaMDFe for the caller.
 * The emit, query, close, cancel and print operations each start by calling
 * CarregarConfiguracoesMDFe. That call loads the company's settings into instance fields and into
 * the library's static MDFeConfiguracao, so the settings are reloaded before any document is built
 * or sent. AutorizaXml stores authorized documents as procMDFe XML files whose path comes from the
 * issue date and access key. Closing, cancelling and printing read that file back instead of
 * rebuilding the document. The raw replies of send, close and cancel are published through the
 * SucessoSync event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DFe.Classes.Entidades;
using DFe.Utils;
using MDFe.Classes.Flags;
using DFe.Classes.Flags;
using GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal;
using GalraRex.DominioProblema.Enumeradores;
using System.IO;
using JalteTia.Utilitarios;
using MDFe.Classes.Informacoes;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using MDFe.Servicos.RetRecepcaoMDFe;
using MDFe.Servicos.RecepcaoMDFe;
using System.Drawing;
using System.Windows.Forms;
using MDFe.Servicos.EventosMDFe;
using MDFe.Servicos.ConsultaProtocoloMDFe;

namespace ZeusConector
{
    /// <summary>
    /// Stateful connector: the fields below hold the settings of whichever company was loaded last,
    /// so every public entry point reloads them before using them.
    /// </summary>
    public class MDFeConector
    {
        /// <summary>
        /// Logo path, tax registration, emitter and emission type codes and environment, all copied
        /// by CarregarConfiguracoesMDFe and read later by CarregarObjetoMDFe and VisualizarDamdfe.
        /// </summary>
        string _arquivoLogo;
        string _RNTRC;
        int _tipoEmitente;
        int _tipoEmissao;
        TipoAmbiente _tipoAmbiente;
        /// <summary>
        /// Full electronic-document configuration of the current company; CarregarObjetoMDFe also
        /// reads the technical-responsible contact data from it.
        /// </summary>
        DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes.IConfiguracaoDocumentoFiscalEletronico _confDocEletronico;

        /// <summary>
        /// Raised with the unprocessed service reply after sending, closing and cancelling. It is
        /// not raised for protocol or receipt queries.
        /// </summary>
        public event EventHandler<RetornoEEnvio> SucessoSync;

        #region Utilitários

        /// <summary>
        /// Maps a two-letter state abbreviation to the library's Estado value. The match is exact
        /// and case-sensitive, so "sp", an empty string or null all reach the default branch and
        /// yield GO.
        /// </summary>
        private Estado UFtoEstado(string uf)
        {
            switch (uf)
            {
                case "AC":
                    return Estado.AC;
                case "AL":
                    return Estado.AL;
                case "AP":
                    return Estado.AP;
                case "AM":
                    return Estado.AM;
                case "BA":
                    return Estado.BA;
                case "CE":
                    return Estado.CE;
                case "DF":
                    return Estado.DF;
                case "ES":
                    return Estado.ES;
                case "GO":
                    return Estado.GO;
                case "MA":
                    return Estado.MA;
                case "MT":
                    return Estado.MT;
                case "MS":
                    return Estado.MS;
                case "MG":
                    return Estado.MG;
                case "PA":
                    return Estado.PA;
                case "PB":
                    return Estado.PB;
                case "PR":
                    return Estado.PR;
                case "PE":
                    return Estado.PE;
                case "PI":
                    return Estado.PI;
                case "RJ":
                    return Estado.RJ;
                case "RN":
                    return Estado.RN;
                case "RS":
                    return Estado.RS;
                case "RO":
                    return Estado.RO;
                case "RR":
                    return Estado.RR;
                case "SC":
                    return Estado.SC;
                case "SP":
                    return Estado.SP;
                case "SE":
                    return Estado.SE;
                case "TO":
                    return Estado.TO;
                default:
                    return Estado.GO;
            }
        }

        /// <summary>
        /// Works out the current status of an already sent manifest. It rebuilds the document from
        /// ERP data, queries the stored receipt number, and falls back to a query by access key.
        /// Any exception inside the try becomes a Pendente audit, but a failure while loading
        /// configuration propagates to the caller.
        /// </summary>
        public GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal.AuditoriaMDFe ConsultarProtocolo(GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal.MDFe mdfeErp)
        {
            CarregarConfiguracoesMDFe(mdfeErp.Empresa.Codigo, mdfeErp.Empresa.Cidade.Estado.Sigla);

            try
            {                
                // The document is rebuilt rather than read from disk because, on authorization,
                // TrataRetornoReciboEnvio needs the full document to write the procMDFe file.
                MDFe.Classes.Informacoes.MDFe mdfe = CarregarObjetoMDFe(mdfeErp);

                ServicoMDFeRetRecepcao servicoConsultaProtocoloMDFeRecibo = new ServicoMDFeRetRecepcao();
                MDFe.Classes.Retorno.MDFeRetRecepcao.MDFeRetConsReciMDFe retornoConsultaRecibo = new MDFe.Classes.Retorno.MDFeRetRecepcao.MDFeRetConsReciMDFe();
                // Uses the receipt number saved on the ERP audit; EmitirMDFe sets it just before
                // calling this method.
                retornoConsultaRecibo = servicoConsultaProtocoloMDFeRecibo.MDFeRetRecepcao(mdfeErp.Auditoria.NumeroRecepcao.ToString());

                // A protocol is present only when the receipt has already been processed; without
                // it the code goes straight to the access-key query.
                if (retornoConsultaRecibo.ProtMdFe != null)
                {
                    Encoding encodingUTF8 = Encoding.UTF8;
                    // QR-code text is the portal address followed by chMDFe=<access
                    // key>&tpAmb=<integer value of the environment enum>, and it is attached to
                    // the rebuilt document so the saved XML carries it.
                    var sbQrCode = new StringBuilder(@"https://dfe-portal.svrs.rs.gov.br/mdfe/qrCode");
                    sbQrCode.Append("?");
                    sbQrCode.Append("chMDFe=").Append(retornoConsultaRecibo.ProtMdFe.InfProt.ChMDFe);
                    sbQrCode.Append("&");
                    sbQrCode.Append("tpAmb=").Append((int)mdfe.InfMDFe.Ide.TpAmb);
                    mdfe.infMDFeSupl = new infMDFeSupl
                                        {
                                            qrCodMDFe = sbQrCode.ToString()
                                        };

                    // Fills in the access key only when the ERP has none yet, so the key query
                    // below has something to search for.
                    if (string.IsNullOrEmpty(mdfeErp.Auditoria.ChaveAcesso))
                        mdfeErp.Auditoria.ChaveAcesso = retornoConsultaRecibo.ProtMdFe.InfProt.ChMDFe;

                    // Only manifests still Pendente, ArquivoEmProcessamento or ArquivoRejeitado
                    // take their result from the receipt. Already authorized, closed or cancelled
                    // ones go on to the access-key query, which reflects later events.
                    if (mdfeErp.Auditoria.Status == EStatusMDFe.Pendente
                        || mdfeErp.Auditoria.Status == EStatusMDFe.ArquivoEmProcessamento
                        || mdfeErp.Auditoria.Status == EStatusMDFe.ArquivoRejeitado)
                        return TrataRetornoReciboEnvio(retornoConsultaRecibo, mdfe, mdfeErp.Auditoria.CodigoMDFe);
                }

                ServicoMDFeConsultaProtocolo servicoConsultaProtocoloMDFe = new ServicoMDFeConsultaProtocolo();
                // Reached when there is no protocol in the receipt reply or the ERP status is
                // already final; the stored access key identifies the document.
                return TratarRetornoConsultaProtocoloMDFe(mdfe, servicoConsultaProtocoloMDFe.MDFeConsultaProtocolo(mdfeErp.Auditoria.ChaveAcesso), mdfeErp);
            }
            catch (Exception erro)
            {
                return RetorneAuditoriaPendente("Erro na consulta do MDF-e: " + erro.Message);
            }
        }

        /// <summary>
        /// Converts a receipt-query reply into an audit by the protocol's status code: 100 writes
        /// the procMDFe file and gives AutorizadoNaoEncerrado, 132 AutorizadoEncerrado, 103
        /// ArquivoEmProcessamento, 101 Cancelado, 105 a processing audit without key, and any other
        /// code ArquivoRejeitado.
        /// </summary>
        private AuditoriaMDFe TrataRetornoReciboEnvio(MDFe.Classes.Retorno.MDFeRetRecepcao.MDFeRetConsReciMDFe retorno, MDFe.Classes.Informacoes.MDFe mdfe, long codigoMDFe)
        {
            var auditoria = new AuditoriaMDFe();

            if (retorno.ProtMdFe.InfProt.CStat == 100)
            {
                // Only the 100 branch saves the authorized XML and returns its Base64 text; the
                // other branches leave XmlBase64 unset.
                string xmlBase64 = AutorizaXml(mdfe, retorno.ProtMdFe.InfProt.ChMDFe, retorno.ProtMdFe);
                auditoria.XmlBase64 = xmlBase64;
                // long.Parse throws on a null or non-numeric receipt number; the exception is
                // caught by ConsultarProtocolo and turned into Pendente.
                auditoria.NumeroRecepcao = long.Parse(retorno.NRec);
                // A missing protocol number is stored as 0 instead of failing the parse.
                auditoria.NumeroProtocolo = retorno.ProtMdFe.InfProt.NProt == null ? 0 : long.Parse(retorno.ProtMdFe.InfProt.NProt);
                auditoria.ChaveAcesso = retorno.ProtMdFe.InfProt.ChMDFe;
                auditoria.Status = EStatusMDFe.AutorizadoNaoEncerrado;
                auditoria.Mensagem = retorno.XMotivo;
                auditoria.CodigoMDFe = codigoMDFe;

                return auditoria;
            }
            else if (retorno.ProtMdFe.InfProt.CStat == 132)
            {
                auditoria.NumeroRecepcao = long.Parse(retorno.NRec);
                auditoria.NumeroProtocolo = retorno.ProtMdFe.InfProt.NProt == null ? 0 : long.Parse(retorno.ProtMdFe.InfProt.NProt);
                auditoria.ChaveAcesso = retorno.ProtMdFe.InfProt.ChMDFe;
                auditoria.Status = EStatusMDFe.AutorizadoEncerrado;
                auditoria.Mensagem = retorno.XMotivo;
                auditoria.CodigoMDFe = codigoMDFe;

                return auditoria;
            }
            else if (retorno.ProtMdFe.InfProt.CStat == 103)
            {
                auditoria.NumeroRecepcao = long.Parse(retorno.NRec);
                auditoria.NumeroProtocolo = retorno.ProtMdFe.InfProt.NProt == null ? 0 : long.Parse(retorno.ProtMdFe.InfProt.NProt);
                auditoria.ChaveAcesso = retorno.ProtMdFe.InfProt.ChMDFe;
                auditoria.Status = EStatusMDFe.ArquivoEmProcessamento;
                auditoria.Mensagem = retorno.XMotivo;
                auditoria.CodigoMDFe = codigoMDFe;

                return auditoria;
            }
            else if (retorno.ProtMdFe.InfProt.CStat == 101)
            {
                auditoria.NumeroRecepcao = long.Parse(retorno.NRec);
                auditoria.NumeroProtocolo = retorno.ProtMdFe.InfProt.NProt == null ? 0 : long.Parse(retorno.ProtMdFe.InfProt.NProt);
                auditoria.ChaveAcesso = retorno.ProtMdFe.InfProt.ChMDFe;
                auditoria.Status = EStatusMDFe.Cancelado;
                auditoria.Mensagem = retorno.XMotivo;
                auditoria.CodigoMDFe = codigoMDFe;

                return auditoria;
            }
            else if (retorno.ProtMdFe.InfProt.CStat == 105)
            {
                // Status 105 keeps only the receipt number and message, so the caller can ask
                // again later.
                return RetorneAuditoriaArquivoEmProcessamento(retorno.NRec, retorno.XMotivo);
            }
            else
            {
                auditoria.NumeroRecepcao = long.Parse(retorno.NRec);
                auditoria.NumeroProtocolo = retorno.ProtMdFe.InfProt.NProt == null ? 0 : long.Parse(retorno.ProtMdFe.InfProt.NProt);
                auditoria.ChaveAcesso = retorno.ProtMdFe.InfProt.ChMDFe;
                auditoria.Status = EStatusMDFe.ArquivoRejeitado;
                // Rejections keep the numeric code in front of the protocol's reason, e.g. code
                // 999 with reason "X" gives "999: X", while the other branches use the reply's
                // general reason.
                auditoria.Mensagem = retorno.ProtMdFe.InfProt.CStat.ToString() + ": " + retorno.ProtMdFe.InfProt.XMotivo;
                auditoria.CodigoMDFe = codigoMDFe;

                return auditoria;
            }
        }

        /// <summary>
        /// Converts a query-by-key reply into an audit, carrying over the receipt number and
        /// CodigoMDFe already stored on the ERP record. It reads the top-level status code, treats
        /// 103 and 104 alike as processing, and turns any code it does not list into Pendente with
        /// the reply's reason.
        /// </summary>
        private AuditoriaMDFe TratarRetornoConsultaProtocoloMDFe(MDFe.Classes.Informacoes.MDFe mdfe, MDFe.Classes.Retorno.MDFeConsultaProtocolo.MDFeRetConsSitMDFe retornoConsulta, GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal.MDFe mdfeErp)
        {
            var auditoria = new AuditoriaMDFe();

            if (retornoConsulta.CStat == 100)
            {
                string xmlBase64 = AutorizaXml(mdfe, retornoConsulta.ProtMDFe.InfProt.ChMDFe, retornoConsulta.ProtMDFe);
                auditoria.XmlBase64 = xmlBase64;
                auditoria.NumeroRecepcao = mdfeErp.Auditoria.NumeroRecepcao;
                // Unlike the receipt path, the protocol number is parsed without a null check, so
                // a missing number throws and ConsultarProtocolo reports Pendente.
                auditoria.NumeroProtocolo = long.Parse(retornoConsulta.ProtMDFe.InfProt.NProt);
                auditoria.ChaveAcesso = retornoConsulta.ProtMDFe.InfProt.ChMDFe;
                auditoria.Status = EStatusMDFe.AutorizadoNaoEncerrado;
                auditoria.Mensagem = retornoConsulta.XMotivo;
                auditoria.CodigoMDFe = mdfeErp.Auditoria.CodigoMDFe;

                return auditoria;
            }
            else if (retornoConsulta.CStat == 132)
            {
                auditoria.NumeroRecepcao = mdfeErp.Auditoria.NumeroRecepcao;
                auditoria.NumeroProtocolo = long.Parse(retornoConsulta.ProtMDFe.InfProt.NProt);
                auditoria.ChaveAcesso = retornoConsulta.ProtMDFe.InfProt.ChMDFe;
                auditoria.Status = EStatusMDFe.AutorizadoEncerrado;
                auditoria.Mensagem = retornoConsulta.XMotivo;
                auditoria.CodigoMDFe = mdfeErp.Auditoria.CodigoMDFe;

                return auditoria;
            }
            else if (retornoConsulta.CStat == 101)
            {
                auditoria.NumeroRecepcao = mdfeErp.Auditoria.NumeroRecepcao;
                auditoria.NumeroProtocolo = long.Parse(retornoConsulta.ProtMDFe.InfProt.NProt);
                auditoria.ChaveAcesso = retornoConsulta.ProtMDFe.InfProt.ChMDFe;
                auditoria.Status = EStatusMDFe.Cancelado;
                auditoria.Mensagem = retornoConsulta.XMotivo;
                auditoria.CodigoMDFe = mdfeErp.Auditoria.CodigoMDFe;

                return auditoria;
            }
            else if (retornoConsulta.CStat == 103 || retornoConsulta.CStat == 104)
            {
                auditoria.NumeroRecepcao = mdfeErp.Auditoria.NumeroRecepcao;
                auditoria.NumeroProtocolo = long.Parse(retornoConsulta.ProtMDFe.InfProt.NProt);
                auditoria.ChaveAcesso = retornoConsulta.ProtMDFe.InfProt.ChMDFe;
                auditoria.Status = EStatusMDFe.ArquivoEmProcessamento;
                auditoria.Mensagem = retornoConsulta.XMotivo;
                auditoria.CodigoMDFe = mdfeErp.Auditoria.CodigoMDFe;

                return auditoria;
            }
            else if (retornoConsulta.CStat == 105)
            {
                // Reuses the receipt number stored on the ERP record, because this reply does not
                // carry one.
                return RetorneAuditoriaArquivoEmProcessamento(mdfeErp.Auditoria.NumeroRecepcao.ToString(), retornoConsulta.XMotivo);
            }
            else
            {
                return RetorneAuditoriaPendente(retornoConsulta.XMotivo);
            }
        }

        /// <summary>
        /// Loads the company's configuration through the facade and pushes it into the library's
        /// static MDFeConfiguracao. These static settings are shared by every service object
        /// created afterwards, so this must run before any document is built or any service is
        /// called.
        /// </summary>
        private void CarregarConfiguracoesMDFe(long codigoEmpresa, string ufEmpresa)
        {
            var fachadaConfiguracaoDocumentoFiscalEletronico = CriadorFachadas.CrieFachadaConfiguracaoDocumentoFiscalEletronico();

            _confDocEletronico = fachadaConfiguracaoDocumentoFiscalEletronico.ObtenhaConfiguracaoDocumentoFiscalEletronico(codigoEmpresa);

            var config = new ConfiguracaoCertificado();
            // A certificate type other than "A1" or "A3" leaves TipoCertificado at whatever
            // ConfiguracaoCertificado starts with.
            if (_confDocEletronico.ConfiguracaoNFe.TipoCertificado == "A1")
                config.TipoCertificado = TipoCertificado.A1Repositorio;

            if (_confDocEletronico.ConfiguracaoNFe.TipoCertificado == "A3")
                config.TipoCertificado = TipoCertificado.A3;

            config.ManterDadosEmCache = true;
            // Spaces are stripped and letters upper-cased, e.g. "ab 12 cd" becomes "AB12CD", so
            // the serial matches regardless of how it was typed.
            config.Serial = _confDocEletronico.ConfiguracaoNFe.NumeroSerieCertificado.Replace(" ", "").ToUpper();

            MDFe.Utils.Configuracoes.MDFeConfiguracao.ConfiguracaoCertificado = config;
            MDFe.Utils.Configuracoes.MDFeConfiguracao.CaminhoSchemas = Constantes.pathPrincipalMDFe + "schemas\\";
            // Generated XML goes into a period folder derived from the current date and not the
            // issue date, and the folder is created on demand.
            var pathAnoMesXml = Constantes.pathPrincipalMDFe + "XML\\gerados\\" + Funcoes.ObtenhaPeriodoPasta(DateTime.Now);

            if (!Directory.Exists(pathAnoMesXml))
                Directory.CreateDirectory(pathAnoMesXml);

            MDFe.Utils.Configuracoes.MDFeConfiguracao.CaminhoSalvarXml = pathAnoMesXml;
            MDFe.Utils.Configuracoes.MDFeConfiguracao.IsSalvarXml = true;
            MDFe.Utils.Configuracoes.MDFeConfiguracao.IsAdicionaQrCode = true;
            MDFe.Utils.Configuracoes.MDFeConfiguracao.VersaoWebService.VersaoLayout = MDFe.Utils.Flags.VersaoServico.Versao300;
            MDFe.Utils.Configuracoes.MDFeConfiguracao.VersaoWebService.UfEmitente = UFtoEstado(ufEmpresa);
            MDFe.Utils.Configuracoes.MDFeConfiguracao.VersaoWebService.TimeOut = 50000;
            _arquivoLogo = _confDocEletronico.ConfiguracaoNFe.Logo;
            // An RNTRC of zero or less is stored as null, which CarregarObjetoMDFe then writes
            // into infANTT.
            _RNTRC = _confDocEletronico.ConfiguracaoMDFe.RNTRC > 0 ? _confDocEletronico.ConfiguracaoMDFe.RNTRC.ToString() : null;
            _tipoEmissao = _confDocEletronico.ConfiguracaoMDFe.TipoEmissao;
            _tipoEmitente = _confDocEletronico.ConfiguracaoMDFe.TipoEmitente;
            // Only the exact integer value of Producao selects production; every other stored
            // value selects Homologacao.
            _tipoAmbiente = _confDocEletronico.ConfiguracaoMDFe.Ambiente == (int)TipoAmbiente.Producao ? TipoAmbiente.Producao : TipoAmbiente.Homologacao;
            MDFe.Utils.Configuracoes.MDFeConfiguracao.VersaoWebService.TipoAmbiente = _tipoAmbiente;
            
        }


        #endregion

        /// <summary>
        /// Sends a new manifest and, when the reply says it was received, waits and queries for the
        /// result. Any exception, including configuration loading, ends as a Pendente audit whose
        /// message is prefixed with the emission error text.
        /// </summary>
        public AuditoriaMDFe EmitirMDFe(GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal.MDFe mdfeErp)
        {
            try
            {
                CarregarConfiguracoesMDFe(mdfeErp.Empresa.Codigo, mdfeErp.Empresa.Cidade.Estado.Sigla);
                MDFe.Classes.Informacoes.MDFe mdfe = CarregarObjetoMDFe(mdfeErp);

                var servicoMDFe = new ServicoMDFeRecepcao();
                MDFe.Classes.Retorno.MDFeRecepcao.MDFeRetEnviMDFe retorno = new MDFe.Classes.Retorno.MDFeRecepcao.MDFeRetEnviMDFe();
                // CodigoMovimentacao is passed to the reception service together with the
                // document.
                retorno = servicoMDFe.MDFeRecepcao(mdfeErp.CodigoMovimentacao, mdfe);

                OnSucessoSync(new RetornoEEnvio(retorno));

                var auditoria = new AuditoriaMDFe();

                // Codes 103 and 105 mean the batch was accepted for processing; every other code
                // returns Pendente with the reply's reason and no receipt number.
                if (retorno.CStat == 103 || retorno.CStat == 105)
                {
                    //este sleep de 5s eh necessario pra aguardar a Sefaz processar o xml
                    //caso for chamado o metodo de ConsultarProtocolo a consulta funcionara pois o recibo foi salvo
                    System.Threading.Thread.Sleep(5000);

                    ServicoMDFeRetRecepcao servicoConsultaRecibo = new ServicoMDFeRetRecepcao();
                    MDFe.Classes.Retorno.MDFeRetRecepcao.MDFeRetConsReciMDFe retornoRecibo = new MDFe.Classes.Retorno.MDFeRetRecepcao.MDFeRetConsReciMDFe();
                    retornoRecibo = servicoConsultaRecibo.MDFeRetRecepcao(retorno.InfRec.NRec);

                    // Writing the receipt number onto the caller's ERP object is what lets
                    // ConsultarProtocolo find the batch. The change stays on the object after this
                    // method returns.
                    mdfeErp.Auditoria.NumeroRecepcao = long.Parse(retorno.InfRec.NRec);
                    var resultado = ConsultarProtocolo(mdfeErp);
                    // Only an authorized-and-open result is returned directly. Any other outcome,
                    // including rejection, is reported as still processing with the receipt
                    // number, so a later ConsultarProtocolo call settles it.
                    if (resultado.Status == EStatusMDFe.AutorizadoNaoEncerrado)
                    {
                        return resultado;
                    }

                    return RetorneAuditoriaArquivoEmProcessamento(retorno.InfRec.NRec, retorno.XMotivo);
                }

                return RetorneAuditoriaPendente(retorno.XMotivo);
            }
            catch (Exception erro)
            {
                return RetorneAuditoriaPendente("Erro na emissão do MDF-e: " + erro.Message);
            }
        }

        /// <summary>
        /// Builds the road-modal MDF-e document from the ERP manifest using the instance fields set
        /// by CarregarConfiguracoesMDFe. Version 3.00 and road modal are fixed, and text fields
        /// pass through RemoverAcentosECaracteres. It also counts the NF-e keys for the totals
        /// block.
        /// </summary>
        private MDFe.Classes.Informacoes.MDFe CarregarObjetoMDFe(GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal.MDFe mdfeErp)
        {
            var mdfe = new MDFe.Classes.Informacoes.MDFe();
            int qtdNFes = 0;
            mdfe.InfMDFe.Versao = MDFe.Utils.Flags.VersaoServico.Versao300;
            mdfe.InfMDFe.Ide.CUF = UFtoEstado(mdfeErp.Empresa.Cidade.Estado.Sigla);
            mdfe.InfMDFe.Ide.TpAmb = _tipoAmbiente;
            // Emitter type code 2 selects transport service provider; any other code selects
            // carrier of own cargo.
            mdfe.InfMDFe.Ide.TpEmit = _tipoEmitente == 2 ? MDFeTipoEmitente.PrestadorServicoTransporte : MDFeTipoEmitente.TranspordarCargaPropria;
            mdfe.InfMDFe.Ide.Mod = ModeloDocumento.MDFe;
            mdfe.InfMDFe.Ide.Serie = (short)mdfeErp.Serie;
            mdfe.InfMDFe.Ide.NMDF = mdfeErp.Numero;
            mdfe.InfMDFe.Ide.CMDF = (int)mdfeErp.CodigoChave;
            mdfe.InfMDFe.Ide.Modal = MDFeModal.Rodoviario;
            mdfe.InfMDFe.Ide.DhEmi = mdfeErp.DataEmissao;
            // Emission type 1 is Normal and every other value is offline contingency.
            mdfe.InfMDFe.Ide.TpEmis = this._tipoEmissao == 1 ? MDFeTipoEmissao.Normal : MDFeTipoEmissao.ContingenciaOffLine;
            mdfe.InfMDFe.Ide.ProcEmi = MDFeIdentificacaoProcessoEmissao.EmissaoComAplicativoContribuinte;
            mdfe.InfMDFe.Ide.VerProc = mdfeErp.Empresa.Versao;
            mdfe.InfMDFe.Ide.UFIni = UFtoEstado(mdfeErp.UFInicialCarregamento);
            mdfe.InfMDFe.Ide.UFFim = UFtoEstado(mdfeErp.UFFinalDescarregamento);

            // The technical-responsible block is written only when a CNPJ is configured; the other
            // contact fields are copied as they are.
            if (!String.IsNullOrEmpty(this._confDocEletronico.RTCNPJ))
            {
                mdfe.InfMDFe.infRespTec = new infRespTec
                {
                    CNPJ = this._confDocEletronico.RTCNPJ,
                    xContato = this._confDocEletronico.RTContato,
                    email = this._confDocEletronico.RTEmail,
                    fone = this._confDocEletronico.RTTelefone
                };
            }

            foreach (MunicipioCarregamentoMDFe municipioCarregamento in mdfeErp.MunicipioCarregamento)
            {
                mdfe.InfMDFe.Ide.InfMunCarrega.Add(
                    new MDFeInfMunCarrega
                      {
                          CMunCarrega = municipioCarregamento.Cidade.CodigoMunicipio.ToString(),
                          XMunCarrega = RemoverAcentosECaracteres(municipioCarregamento.Cidade.Nome)
                      }
                    );
            }

            foreach (PercursoMDFe percursoMDFe in mdfeErp.Percurso)
            {
                mdfe.InfMDFe.Ide.InfPercurso.Add(
                    new MDFeInfPercurso
                    {
                        UFPer = UFtoEstado(percursoMDFe.Estado)
                    });
            }

            mdfe.InfMDFe.Emit.CNPJ = UtilitarioTexto.RemoverCaracteresMascara(mdfeErp.Empresa.Cnpj);
            mdfe.InfMDFe.Emit.IE = UtilitarioTexto.RemoverCaracteresMascara(mdfeErp.Empresa.InscricaoEstadual);
            mdfe.InfMDFe.Emit.XNome = RemoverAcentosECaracteres(mdfeErp.Empresa.Nome);
            mdfe.InfMDFe.Emit.XFant = RemoverAcentosECaracteres(mdfeErp.Empresa.NomeFantasia);
            mdfe.InfMDFe.Emit.EnderEmit.XLgr = RemoverAcentosECaracteres(mdfeErp.Empresa.Endereco);
            mdfe.InfMDFe.Emit.EnderEmit.Nro = mdfeErp.Empresa.NumeroEndereco;
            // An empty address complement is sent as "0" so the element is never blank.
            mdfe.InfMDFe.Emit.EnderEmit.XCpl = String.IsNullOrEmpty(mdfeErp.Empresa.Complemento) ? "0" : RemoverAcentosECaracteres(mdfeErp.Empresa.Complemento);
            mdfe.InfMDFe.Emit.EnderEmit.XBairro = RemoverAcentosECaracteres(mdfeErp.Empresa.Bairro);
            // City code and postal code must be digits only; long.Parse throws on masks or empty
            // values, which the caller's catch turns into Pendente.
            mdfe.InfMDFe.Emit.EnderEmit.CMun = long.Parse(mdfeErp.Empresa.Cidade.CodigoMunicipioIbge);
            mdfe.InfMDFe.Emit.EnderEmit.XMun = RemoverAcentosECaracteres(mdfeErp.Empresa.Cidade.Nome);
            mdfe.InfMDFe.Emit.EnderEmit.CEP = long.Parse(mdfeErp.Empresa.Cep);
            mdfe.InfMDFe.Emit.EnderEmit.UF = UFtoEstado(mdfeErp.Empresa.Cidade.Estado.Sigla);
            mdfe.InfMDFe.Emit.EnderEmit.Fone = mdfeErp.Empresa.Telefone;
            mdfe.InfMDFe.Emit.EnderEmit.Email = mdfeErp.Empresa.Email;

            mdfe.InfMDFe.InfModal.Modal = new MDFeRodo();
            mdfe.InfMDFe.InfModal.VersaoModal = MDFeVersaoModal.Versao300;

            var rodo = (MDFeRodo)mdfe.InfMDFe.InfModal.Modal;
            rodo.infANTT = new MDFeInfANTT();
            rodo.infANTT.RNTRC = this._RNTRC;

            // The CIOT list is created only when the ERP has at least one entry; otherwise infCIOT
            // is left untouched.
            if (mdfeErp.ModalRodoviario.CIOT != null)
            {
                if (mdfeErp.ModalRodoviario.CIOT.Count() > 0)
                {
                    rodo.infANTT.infCIOT = new List<infCIOT>();
                    foreach (CIOTMDFe ciot in mdfeErp.ModalRodoviario.CIOT)
                    {
                        rodo.infANTT.infCIOT.Add(
                            new infCIOT
                            {
                                CIOT = string.Format("{0:000000000000}", ciot.CIOT),
                                CPF = ciot.CPF,
                                CNPJ = ciot.CNPJ
                            });
                    }
                }
            }

            rodo.VeicTracao = new MDFeVeicTracao();
            rodo.VeicTracao.CInt = mdfeErp.ModalRodoviario.Veiculo.Codigo.ToString();
            // The plate loses its hyphens, e.g. "ABC-1234" becomes "ABC1234".
            rodo.VeicTracao.Placa = mdfeErp.ModalRodoviario.Veiculo.Placa.Replace("-", "");
            rodo.VeicTracao.RENAVAM = RemoverAcentosECaracteres(mdfeErp.ModalRodoviario.Veiculo.RENAVAM.Trim());
            rodo.VeicTracao.UF = UFtoEstado(mdfeErp.ModalRodoviario.Veiculo.UFPlaca);
            rodo.VeicTracao.Tara = mdfeErp.ModalRodoviario.Veiculo.Tara;
            rodo.VeicTracao.CapM3 = mdfeErp.ModalRodoviario.Veiculo.CapacidadeM3;
            rodo.VeicTracao.CapKG = mdfeErp.ModalRodoviario.Veiculo.CapacidadeKG;
            rodo.VeicTracao.Condutor = new List<MDFeCondutor>();

            foreach (GalraRex.DominioProblema.Cadastros.Motorista motorista in mdfeErp.ModalRodoviario.Motorista)
            {
                rodo.VeicTracao.Condutor.Add(
                    new MDFeCondutor
                    {
                        CPF = UtilitarioTexto.RemoverCaracteresMascara(motorista.CPF),
                        XNome = RemoverAcentosECaracteres(motorista.Nome.Trim()),
                    });
            }

            // Wheel-type codes 1 to 6 map to the library values; any other code leaves TpRod
            // unassigned.
            switch (mdfeErp.ModalRodoviario.Veiculo.TipoRodado)
            {
                case 1:
                    rodo.VeicTracao.TpRod = MDFeTpRod.Truck;
                    break;
                case 2:
                    rodo.VeicTracao.TpRod = MDFeTpRod.Toco;
                    break;
                case 3:
                    rodo.VeicTracao.TpRod = MDFeTpRod.Cavaloa ;
                    break;
                case 4:
                    rodo.VeicTracao.TpRod = MDFeTpRod.VAN;
                    break;
                case 5:
                    rodo.VeicTracao.TpRod = MDFeTpRod.UtilitarioOuPickup;
                    break;
                case 6:
                    rodo.VeicTracao.TpRod = MDFeTpRod.Outros;
                    break;
            }

            // Body-type codes 0 to 5 map to the library values; any other code leaves TpCar
            // unassigned.
            switch (mdfeErp.ModalRodoviario.Veiculo.TipoCarroceria)
            {
                case 0:
                    rodo.VeicTracao.TpCar = MDFeTpCar.NaoAplicavel;
                    break;
                case 1:
                    rodo.VeicTracao.TpCar = MDFeTpCar.Aberta;
                    break;
                case 2:
                    rodo.VeicTracao.TpCar = MDFeTpCar.FechadaBau;
                    break;
                case 3:
                    rodo.VeicTracao.TpCar = MDFeTpCar.Granelera;
                    break;
                case 4:
                    rodo.VeicTracao.TpCar = MDFeTpCar.PortaContainer;
                    break;
                case 5:
                    rodo.VeicTracao.TpCar = MDFeTpCar.Sider;
                    break;
            }

            mdfe.InfMDFe.InfModal.Modal = rodo;

            mdfe.InfMDFe.InfDoc.InfMunDescarga = new List<MDFeInfMunDescarga>();

            // Groups unloading entries by city. The first entry of a city creates the group and
            // pulls in every entry with the same city code, and later entries of that city are
            // skipped. Example: A (city 1), B (city 2), C (city 1) gives city 1 with A and C, city
            // 2 with B, and a count of 3.
            foreach (MunicipioDescargaMDFe municipioDescarga in mdfeErp.MunicipioDescarga)
            {
                
                if (mdfe.InfMDFe.InfDoc.InfMunDescarga.Where(c => c.CMunDescarga == municipioDescarga.Cidade.CodigoMunicipio.ToString()).Count() == 0)
                {
                    var infMunDescarga = new MDFeInfMunDescarga();
                    infMunDescarga.XMunDescarga = RemoverAcentosECaracteres(municipioDescarga.Cidade.Nome);
                    infMunDescarga.CMunDescarga = municipioDescarga.Cidade.CodigoMunicipio.ToString();
                    infMunDescarga.InfNFe = new List<MDFeInfNFe>();

                    var listaDescargaCidade = 
                        mdfeErp.MunicipioDescarga.Where(c => c.Cidade.CodigoMunicipio == municipioDescarga.Cidade.CodigoMunicipio);

                    foreach (var item in listaDescargaCidade)
                    {
                        infMunDescarga.InfNFe.Add(
                            new MDFeInfNFe
                            {
                                ChNFe = item.ChaveAcesso
                            }
                        );

                        qtdNFes++;
                    }

                    mdfe.InfMDFe.InfDoc.InfMunDescarga.Add(infMunDescarga);
                }
            }

            // Insurance is sent only when the insurer's CNPJ is filled. The same CNPJ is written
            // as both responsible and insurer, with exactly one endorsement number.
            if (!String.IsNullOrEmpty(mdfeErp.Seguro.CNPJSeguradora))
            {
                mdfe.InfMDFe.Seg = new List<MDFeSeg>();

                mdfe.InfMDFe.Seg.Add(new MDFeSeg
                {
                    InfResp = new MDFeInfResp
                    {
                        CNPJ = UtilitarioTexto.RemoverCaracteresMascara(mdfeErp.Seguro.CNPJSeguradora),
                        RespSeg = (MDFeRespSeg)mdfeErp.Seguro.ResponsavelSeguro
                    },

                    InfSeg = new MDFeInfSeg()
                    {
                        CNPJ = UtilitarioTexto.RemoverCaracteresMascara(mdfeErp.Seguro.CNPJSeguradora),
                        XSeg = RemoverAcentosECaracteres(mdfeErp.Seguro.NomeSeguradora.Trim())
                    },

                    NApol = mdfeErp.Seguro.NumeroApolice,
                    NAver = new List<string>() { mdfeErp.Seguro.NumeroAverbacao }
                });
            }

            // QNFe is the number of NF-e keys gathered in the unloading loop, duplicates included.
            mdfe.InfMDFe.Tot.QNFe = qtdNFes;
            mdfe.InfMDFe.Tot.vCarga = (decimal)mdfeErp.ValorTotal;
            // Only the exact text "KG" selects kilograms; every other unit code is sent as tonnes.
            mdfe.InfMDFe.Tot.CUnid = mdfeErp.CodigoUnidadeMedida == "KG" ? MDFeCUnid.KG : MDFeCUnid.TON;
            mdfe.InfMDFe.Tot.QCarga = (decimal)mdfeErp.PesoTotal;

            // Complementary information is added only if something is left after accents and
            // special characters are removed.
            if (!String.IsNullOrEmpty(this.RemoverAcentosECaracteres(mdfeErp.InformacoesComplementares)))
            {
                mdfe.InfMDFe.InfAdic = new MDFeInfAdic
                {
                    InfCpl = RemoverAcentosECaracteres(mdfeErp.InformacoesComplementares)
                };
            }

            return mdfe;
        }

        /// <summary>
        /// Builds a processing audit holding just the receipt number and message; CodigoMDFe and
        /// the access key stay unset. long.Parse throws if the receipt number is not numeric.
        /// </summary>
        private AuditoriaMDFe RetorneAuditoriaArquivoEmProcessamento(string numeroRecepcao, string mensagem)
        {
            var auditoria = new AuditoriaMDFe();
            auditoria.NumeroRecepcao = long.Parse(numeroRecepcao);
            auditoria.Status = EStatusMDFe.ArquivoEmProcessamento;
            auditoria.Mensagem = mensagem;
            return auditoria;
        }

        /// <summary>
        /// Builds an audit holding only the Pendente status and a message; callers use it for
        /// errors and unrecognized replies.
        /// </summary>
        private AuditoriaMDFe RetorneAuditoriaPendente(string mensagem)
        {
            var auditoria = new AuditoriaMDFe();
            auditoria.Status = EStatusMDFe.Pendente;
            auditoria.Mensagem = mensagem;
            return auditoria;
        }

        /// <summary>
        /// Registers the closing event for an authorized manifest, using the procMDFe file saved by
        /// AutorizaXml and located from the issue date and access key. Status 135 is reported as
        /// success; any other code returns the event's reason, and exceptions return a failure
        /// message.
        /// </summary>
        public JalteTia.DominioProblema.Retorno EncerrarMdFe(ParametrosMDFe parametrosMdFe)
        {
            CarregarConfiguracoesMDFe(parametrosMdFe.Empresa.Codigo, parametrosMdFe.Empresa.Cidade.Estado.Sigla);
            MDFe.Classes.Informacoes.MDFe mdfe;
            // The path lookup sits outside the try, so a failure here propagates to the caller
            // instead of becoming a failed Retorno.
            var arquivoXMLprocCTe = Funcoes.ObtenhaArquivoXmlprocMdfe(parametrosMdFe.DataEmissao, parametrosMdFe.Auditoria.ChaveAcesso);

            try
            {
                MDFe.Classes.Retorno.MDFeProcMDFe mdfeProc = FuncoesXml.ArquivoXmlParaClasse<MDFe.Classes.Retorno.MDFeProcMDFe>(arquivoXMLprocCTe);
                mdfe = mdfeProc.MDFe;
                // The document Id is rebuilt from the stored access key, so the event refers to
                // the same document as the saved file.
                mdfe.InfMDFe.Id = "MDFe" + parametrosMdFe.Auditoria.ChaveAcesso;
                ServicoMDFeEvento servicoEvento = new ServicoMDFeEvento();
                // The 1 passed here is the event sequence number given to the service, followed by
                // the authorization protocol number.
                MDFe.Classes.Retorno.MDFeEvento.MDFeRetEventoMDFe retorno = servicoEvento.MDFeEventoEncerramentoMDFeEventoEncerramento(mdfe, 1, parametrosMdFe.Auditoria.NumeroProtocolo.ToString());
                OnSucessoSync(new RetornoEEnvio(retorno));
                new MDFe.Utils.Configuracoes.MDFeConfiguracao().Dispose();

                if (retorno.InfEvento.CStat == 135)
                {
                    return new JalteTia.DominioProblema.Retorno(true, "MDF-e encerrado com sucesso!");
                }
                else
                {
                    return new JalteTia.DominioProblema.Retorno(false, retorno.InfEvento.XMotivo);
                }
            }
            catch (Exception erro)
            {
                return new JalteTia.DominioProblema.Retorno(false, "Falha no encerramento do MDF-e." + Environment.NewLine + "Erro:" + erro.Message);
            }            
        }

        /// <summary>
        /// Cancels an authorized manifest with the given justification, following the same
        /// file-based steps as EncerrarMdFe: load the procMDFe, reset the Id, send the event with
        /// sequence 1, and treat status 135 as success.
        /// </summary>
        public JalteTia.DominioProblema.Retorno CancelarMdFe(ParametrosMDFe parametrosMdFe, string justificativa)
        {
            CarregarConfiguracoesMDFe(parametrosMdFe.Empresa.Codigo, parametrosMdFe.Empresa.Cidade.Estado.Sigla);

            MDFe.Classes.Informacoes.MDFe mdfe;
            var arquivoXMLprocCTe = Funcoes.ObtenhaArquivoXmlprocMdfe(parametrosMdFe.DataEmissao, parametrosMdFe.Auditoria.ChaveAcesso);

            try
            {
                MDFe.Classes.Retorno.MDFeProcMDFe mdfeProc = FuncoesXml.ArquivoXmlParaClasse<MDFe.Classes.Retorno.MDFeProcMDFe>(arquivoXMLprocCTe);
                mdfe = mdfeProc.MDFe;
                mdfe.InfMDFe.Id = "MDFe" + parametrosMdFe.Auditoria.ChaveAcesso;
                ServicoMDFeEvento servicoEvento = new ServicoMDFeEvento();
                MDFe.Classes.Retorno.MDFeEvento.MDFeRetEventoMDFe retorno = servicoEvento.MDFeEventoCancelar(mdfe, 1, parametrosMdFe.Auditoria.NumeroProtocolo.ToString(), justificativa);
                OnSucessoSync(new RetornoEEnvio(retorno));

                if (retorno.InfEvento.CStat == 135)
                {
                    return new JalteTia.DominioProblema.Retorno(true, "MDF-e cancelado com sucesso!");
                }
                else
                {
                    return new JalteTia.DominioProblema.Retorno(false, retorno.InfEvento.XMotivo);
                }
            }
            catch (Exception erro)
            {
                return new JalteTia.DominioProblema.Retorno(false, "Falha no cancelamento do MDF-e." + Environment.NewLine + "Erro:" + erro.Message);
            }
            
        }

        /// <summary>
        /// Renders the DAMDFE from the saved procMDFe file, exports it as PDF into a PDF period
        /// folder named by the issue date, and then opens the preview. On success it returns the
        /// PDF path, e.g. &lt;period&gt;\&lt;key&gt;-procMDFe.pdf under the MDF-e root.
        /// </summary>
        public JalteTia.DominioProblema.Retorno VisualizarDamdfe(ParametrosMDFe parametros)
        {
            CarregarConfiguracoesMDFe(parametros.Empresa.Codigo, parametros.Empresa.Cidade.Estado.Sigla);
            var caminhoArquivo = "";
            var arquivoXMLprocMDFe = Funcoes.ObtenhaArquivoXmlprocMdfe(parametros.DataEmissao, parametros.Auditoria.ChaveAcesso);
            MDFe.Damdfe.Base.ConfiguracaoDamdfe configuracao = GetConfiguracaoDamdfe(parametros.Auditoria);
            // The report is null when the XML cannot be read or the logo cannot be loaded;
            // GetReport has already shown a message box by then.
            MDFe.Damdfe.Fast.DamdfeFrMDFe report = GetReport(configuracao, arquivoXMLprocMDFe, _arquivoLogo);

            if (report != null)
            {
                var pathAnoMesPdf = Constantes.pathPrincipalMDFe + "PDF\\" + Funcoes.ObtenhaPeriodoPasta(parametros.DataEmissao) + "\\";

                if (!Directory.Exists(pathAnoMesPdf))
                    Directory.CreateDirectory(pathAnoMesPdf);

                caminhoArquivo = pathAnoMesPdf + parametros.Auditoria.ChaveAcesso + "-procMDFe.pdf";
                report.ExportarPdf(caminhoArquivo);
                // The PDF is written before the preview opens, so the returned path exists even if
                // the user closes the preview.
                report.Visualizar(true);

                return new JalteTia.DominioProblema.Retorno(true, caminhoArquivo);
            }
           else {
              return new JalteTia.DominioProblema.Retorno(false, "Falha ao gerar Damdfe!");
           }
        }

        /// <summary>
        /// Sets the cancelled and closed flags printed on the DAMDFE from the audit status. Any
        /// status other than the three handled leaves both flags at their defaults, and long
        /// observation lines are set to wrap.
        /// </summary>
        private MDFe.Damdfe.Base.ConfiguracaoDamdfe GetConfiguracaoDamdfe(AuditoriaMDFe auditoria)
        {
            var configuracao = new MDFe.Damdfe.Base.ConfiguracaoDamdfe();

            switch (auditoria.Status)
            {
                case EStatusMDFe.AutorizadoNaoEncerrado:
                    configuracao.DocumentoCancelado = false;
                    configuracao.DocumentoEncerrado = false;
                    break;

                case EStatusMDFe.AutorizadoEncerrado:
                    configuracao.DocumentoCancelado = false;
                    configuracao.DocumentoEncerrado = true;
                    break;

                case EStatusMDFe.Cancelado:
                    configuracao.DocumentoCancelado = true;
                    configuracao.DocumentoEncerrado = false;
                    break;
            }

            configuracao.QuebrarLinhasObservacao = true;
            configuracao.Desenvolvedor = "Empresa Desenvolvedora - www.desenvolvedora.example";

            return configuracao;
        }

        /// <summary>
        /// Loads the procMDFe file and the logo into a report object. Failures are shown to the
        /// user in a message box and null is returned, so a missing or unreadable logo also blocks
        /// the report.
        /// </summary>
        private MDFe.Damdfe.Fast.DamdfeFrMDFe GetReport(MDFe.Damdfe.Base.ConfiguracaoDamdfe configuracao, string arquivoXML, string caminhoLogo)
        {
            MDFe.Classes.Retorno.MDFeProcMDFe cte = null;

            try
            {
                cte = FuncoesXml.ArquivoXmlParaClasse<MDFe.Classes.Retorno.MDFeProcMDFe>(arquivoXML);
                // Both Ids are rebuilt from the protocol's access key so that document and
                // protocol refer to the same key.
                cte.MDFe.InfMDFe.Id = "MDFe" + cte.ProtMDFe.InfProt.ChMDFe;
                cte.ProtMDFe.InfProt.Id = "MDFe" + cte.ProtMDFe.InfProt.ChMDFe;
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message, "Falha ao obter XML do MDF-e!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            try
            {
                var image = Image.FromFile(caminhoLogo);

                // Whatever image format the logo has, it is re-encoded as PNG and stored as bytes
                // in the configuration.
                configuracao.Logomarca = new byte[] { };

                using (var ms = new MemoryStream())
                {
                    image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    ms.Close();

                    configuracao.Logomarca = ms.ToArray();
                }

                return new MDFe.Damdfe.Fast.DamdfeFrMDFe(cte, configuracao);
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.Message, "Configurar impressão", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
        }

        /// <summary>
        /// Wraps the document and its authorization protocol in a procMDFe of version 3.00, saves
        /// it where Encerrar, Cancelar and Visualizar will look for it (path from issue date and
        /// key), and returns the XML as Base64. Errors propagate to the caller.
        /// </summary>
        public string AutorizaXml(MDFe.Classes.Informacoes.MDFe mdfe, string chaveMDFe, MDFe.Classes.Retorno.MDFeRetRecepcao.MDFeProtMDFe protMdfe)
        {
            try
            {
                var proc = new MDFe.Classes.Retorno.MDFeProcMDFe
                {
                    MDFe = mdfe,
                    ProtMDFe = protMdfe,
                    Versao = MDFe.Utils.Flags.VersaoServico.Versao300
                };

                var xml = FuncoesXml.ClasseParaXmlString(proc);
                var nomeArquivoXMLPRocCTe = Funcoes.ObtenhaArquivoXmlprocMdfe(mdfe.InfMDFe.Ide.DhEmi, chaveMDFe);
                FuncoesXml.SalvarStringXmlParaArquivoXml(xml, nomeArquivoXMLPRocCTe);

                return Funcoes.Base64Encode(xml);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The handler is copied to a local first, so a subscriber removed between the null check
        /// and the call cannot cause a null invocation.
        /// </summary>
        protected virtual void OnSucessoSync(RetornoEEnvio e)
        {
            var handler = SucessoSync;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Removes accents first and then special characters, so accented letters are turned into
        /// plain ones rather than stripped by the second step.
        /// </summary>
        private string RemoverAcentosECaracteres(string valor)
        {
            var nomeTratado = "";
            nomeTratado = UtilitarioTexto.RemoverAcentos(valor);
            nomeTratado = UtilitarioTexto.RemoverCaracteresEspeciais(nomeTratado);

            return nomeTratado;
        }
    }
}
