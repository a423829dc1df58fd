/*
 * Drives the configuration screen for the company held in the session. On construction it fills
 * the screen's option lists, then loads that company's stored configuration and writes it into
 * named screen components. When no configuration is stored, it builds one from Windows registry
 * values instead. The Obtenha… methods do the reverse, each building one configuration part from
 * the same component names, and ObtenhaDominioDaTela assembles these parts into the tree that
 * Alterar saves through the configuration facade. Every component name used in an Apresente…
 * method must match the one in the paired Obtenha… method, or a value would be shown but not
 * saved, or saved but not shown.
 */
using System;
using System.Collections.Generic;
using JalteTia.Apresentacao;
using DradaRix.Controle.Interfaces.CIH;
using JalteTia.Seguranca.Contexto;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores.Configuracoes;
using JalteTia.Enumeradores;
using JalteTia.Apresentacao.Interfaces;
using DradaRix.Controle.Interfaces.Controladores;
using JalteTia.Apresentacao.Gerenciadores;

namespace DradaRix.Controle.Controladores
{
    public class ControladorConfiguracoes : ControladorAbstratoApresentacao, IControladorConfiguracoes
    {
        /// <summary>
        /// Same object as the base class's screen, cast once so the typed list and selection
        /// properties can be used; the two-argument constructor leaves it unset.
        /// </summary>
        private ITelaConfiguracoes _telaConfiguracoes;
        /// <summary>
        /// Code of the company logged in when the controller was built. It scopes the configuration
        /// read and is stamped on the one saved, so a later change of company in the session is not
        /// seen by this instance.
        /// </summary>
        private long _codigoEmpresaAtual;

        public ControladorConfiguracoes(ITela tela)
            : base(tela)
        {
            // Reads the company stored under the session key "EmpresaLogada"; that item must
            // already be in the session, since its Codigo is read directly.
            _codigoEmpresaAtual = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo;
            this._telaConfiguracoes = (ITelaConfiguracoes)tela;
            // The option lists are filled before ApresenteConfiguracoes, so the selections it
            // later writes (environment, stub position, font size, discount format, time zone)
            // land on screens that already hold their choices.
            ApresenteTiposDeAmbienteDisponiveis();
            ApresentePosicaoDeImpressaoDoCanhotoDisponiveis();
            ApresenteTamanhosDeFonteParaObsDisponiveis();
            ApresenteFormatoDeImpressaoDeDescontoDisponiveis();
            ApresenteFusoHorariosDisponiveis();
            ApresenteConfiguracoes();            
        }


        /// <summary>
        /// Loads the configuration for the current company through the facade and shows it. When
        /// the facade returns null, a configuration is built from Windows registry values and given
        /// the current company code. Nothing is saved here; the result only reaches storage if
        /// Alterar runs later.
        /// </summary>
        private void ApresenteConfiguracoes()
        {
            IConfiguracao config;
            var fachada = CriadorFachadas.CrieFachadaConfiguracoes();
            config = fachada.ObtenhaConfiguracao(_codigoEmpresaAtual);

            if (config == null)
            {
                var servico = new ServicoRegistroConfiguracoes();
                config = servico.CrieXmlPorRegistrosDoWindows(_codigoEmpresaAtual);
                config.CodigoEmpresa = _codigoEmpresaAtual;
            }

            ApresenteDominioNaTela(config);
        }

        /// <summary>
        /// Alternative constructor that only passes through to the base: it reads no session, fills
        /// no lists and loads no configuration.
        /// </summary>
        public ControladorConfiguracoes(ITela tela, Boolean EhControladorPadrao)
            : base(tela, EhControladorPadrao)
        {
        }

        private void ApresenteTiposDeAmbienteDisponiveis()
        {
            _telaConfiguracoes.TiposDeAmbienteDisponiveis = EnumeradorAbstrato<ETipoAmbienteNfe>.ObtenhaTodos();
        }

        /// <summary>
        /// Offers the time zone offsets as the five strings "-5" through "-1". The chosen string is
        /// stored as-is in IConfigEmpresa.TimeZone and set back as the selection when shown.
        /// </summary>
        private void ApresenteFusoHorariosDisponiveis()
        {
            var fusos = new List<String>();
            fusos.Add("-5");
            fusos.Add("-4");
            fusos.Add("-3");
            fusos.Add("-2");
            fusos.Add("-1");
            _telaConfiguracoes.FusoHorariosDisponiveis = fusos;
        }

        private void ApresentePosicaoDeImpressaoDoCanhotoDisponiveis()
        {
            _telaConfiguracoes.PosicaoDeImpressaoDoCanhotoDisponiveis = EnumeradorAbstrato<EPosicaoImpressaoCanhotoDanfe>.ObtenhaTodos();
        }

        private void ApresenteTamanhosDeFonteParaObsDisponiveis()
        {
            var tamanhos = new List<String>();
            // Bounds 3 inclusive and 11 exclusive give eight string entries, "3" up to "10".
            for (int i = 3; i < 11; i++)
            {
                tamanhos.Add(i.ToString());
            }

            _telaConfiguracoes.TamanhosDeFonteParaObsDisponiveis = tamanhos;
        }

        private void ApresenteFormatoDeImpressaoDeDescontoDisponiveis()
        {
            _telaConfiguracoes.FormatoDeImpressaoDeDescontoDisponiveis = EnumeradorAbstrato<ETipoDescricaoDescontoDanfe>.ObtenhaTodos();
        }

        /// <summary>
        /// Builds the certificate part from the screen. The expiry-warning days go through
        /// ValorInteiro, the only integer read in this controller; every other text field is read
        /// as a string.
        /// </summary>
        private IConfigCertificado ObtenhaDominioCertificadoDaTela()
        {
            IConfigCertificado cfg = CriadorConfiguracoes.CrieConfigCertificado();
            cfg.DiasAvisarCertificadoExpirando = ObtenhaComponente("txtDiasAvisarCertificadoExpirado").ValorInteiro;
            cfg.NumeroSerie = ObtenhaComponente("txtNumeroSerieCertificadoDigital").Valor;
            return cfg;
        }

        private IConfigDanfe ObtenhaDominioDanfeDaTela()
        {
            var cfg = CriadorConfiguracoes.CrieConfigDanfe();
            cfg.DiretorioLogo = ObtenhaComponente("txtDiretorioLogomarca").Valor;
            cfg.FormatoItemQtd = ObtenhaComponente("txtMascaraFormatoQuantidadeItens").Valor;
            cfg.FormatoItemUnt = ObtenhaComponente("txtMascaraFormatoUnidades").Valor;
            cfg.OrientacaoPapel = ObtenhaOrientacaoPapelSelecionado();
            cfg.PosicaoImpressaoCanhoto = _telaConfiguracoes.PosicaoDeImpressaoDoCanhotoSelecionado;
            cfg.TamanhoFonteObservacao = _telaConfiguracoes.TamanhosDeFonteParaObsSelecionado;
            cfg.TipoDescricaoDesconto = _telaConfiguracoes.FormatoDeImpressaoDeDescontoSelecionado;
            cfg.TotalizarCfop = ObtenhaComponente("chkTotalizarCfopNaImpressao").Marcado;
            return cfg;
        }

        /// <summary>
        /// Builds the proxy part; the port stays as text, like the e-mail port.
        /// </summary>
        private IConfigProxyEmail ObtenhaDominioProxyEmailDaTela()
        {
            var dominioProxy = CriadorConfiguracoes.CrieConfigProxyEmail();
            dominioProxy.Host = ObtenhaComponente("txtHostProxy").Valor;
            dominioProxy.Porta = ObtenhaComponente("txtPortaProxy").Valor;
            dominioProxy.Senha = ObtenhaComponente("txtSenhaProxy").Valor;
            dominioProxy.Usuario = ObtenhaComponente("txtUsuarioProxy").Valor;
            return dominioProxy;
        }

        private IConfigEmail ObtenhaDominioEmailDaTela()
        {
            var email = CriadorConfiguracoes.CrieConfigEmail();
            email.EnderecoDeEmail = ObtenhaComponente("txtEnderecoDeEmail").Valor;
            email.NomeExibicao = ObtenhaComponente("txtNomeDeExibicao").Valor;
            email.Porta = ObtenhaComponente("txtPortaEmail").Valor;
            email.Senha = ObtenhaComponente("txtSenhaEmail").Valor;
            email.ServidorSmtp = ObtenhaComponente("txtServidorSmtp").Valor;
            email.UtilizaSsl = ObtenhaComponente("chkUtilizaSsl").Marcado;
            // Proxy settings are nested inside the e-mail part, so every saved e-mail part carries
            // a proxy object, even when all its fields are empty.
            email.ConfigProxyEmail = ObtenhaDominioProxyEmailDaTela();
            return email;
        }

        /// <summary>
        /// Only rbRetrato is inspected: anything other than a checked portrait button reads as
        /// Paisagem. Paired with ApresenteOrientacaoPapelNaTela, a stored Retrato comes back as
        /// Retrato and a stored Paisagem as Paisagem.
        /// </summary>
        private EOrientacaoPapelDanfe ObtenhaOrientacaoPapelSelecionado()
        {
            if (ObtenhaComponente("rbRetrato").Marcado)
                return EOrientacaoPapelDanfe.Retrato;
            else
                return EOrientacaoPapelDanfe.Paisagem;
        }

        private IConfigEmpresa ObtenhaDominioEmpresaDaTela()
        {
            IConfigEmpresa cfg = CriadorConfiguracoes.CrieConfigEmpresa();
            cfg.Cnpj = ObtenhaComponente("txtCnpjEmpresa").Valor;
            cfg.CodigoIbgeEstado = ObtenhaComponente("txtCodigoEstadoIbge").Valor;
            cfg.InscricaoEstadual = ObtenhaComponente("txtInscricaoEstadual").Valor;
            cfg.ModeloNfe = ObtenhaComponente("txtModeloNfe").Valor;
            cfg.SerieNfe = ObtenhaComponente("txtSerieNfe").Valor;
            cfg.SiglaEstado = ObtenhaComponente("txtUfEmpresa").Valor;
            cfg.TimeZone = _telaConfiguracoes.FusoHorarioSelecionado;
            return cfg;
        }

        /// <summary>
        /// Builds the NF-e part and nests the web service addresses and the DANFE settings inside
        /// it, mirroring how ApresenteDominioNfeNaTela shows them.
        /// </summary>
        private IConfigNfe ObtenhaDominioNfeDaTela()
        {
            IConfigNfe cfg = CriadorConfiguracoes.CrieConfigNfe();
            cfg.AtivaTrace = ObtenhaComponente("chkAtivaTrace").Marcado;
            cfg.DiretorioArquivoPacketCCeXtr = ObtenhaComponente("txtDiretorioArquivoPacketCCeXtr").Valor;
            cfg.DiretorioArquivoPacketFormSegXtr = ObtenhaComponente("txtDiretorioArquivoPacketFormSegXtr").Valor;
            cfg.DiretorioArquivoPacketXtr = ObtenhaComponente("txtDiretorioArquivoPacketXtr").Valor;
            cfg.DiretorioPrincipal = ObtenhaComponente("txtDiretorioPrincipal").Valor;
            cfg.DiretorioSchemas = ObtenhaComponente("txtDiretorioSchemas").Valor;
            cfg.TipoAmbienteNfe = _telaConfiguracoes.TiposDeAmbienteSelecionado;
            cfg.VersaoProcesso = ObtenhaComponente("txtVersaoProc").Valor;
            cfg.ConfigWebServicesNfe = ObtenhaDominioWebServicesDaTela();
            cfg.ConfigDanfe = ObtenhaDominioDanfeDaTela();
            return cfg;
        }

        private IConfigWebServiceNfe ObtenhaDominioWebServicesDaTela()
        {
            IConfigWebServiceNfe cfg = CriadorConfiguracoes.CrieConfigWebService();
            cfg.Cancelamento = ObtenhaComponente("txtWsNfeCancelamento").Valor;
            cfg.ConsultaCadastro = ObtenhaComponente("txtWsNfeConsultaCadastro").Valor;
            cfg.ConsultaDest = ObtenhaComponente("txtWsNfeConsultaDest").Valor;
            cfg.ConsultaDpec = ObtenhaComponente("txtWsNfeConsultaDpec").Valor;
            cfg.ConsultaProtocolo = ObtenhaComponente("txtWsNfeConsultaProtocolo").Valor;
            cfg.DownloadNf = ObtenhaComponente("txtWsNfeDownloadNf").Valor;
            cfg.Inutilizacao = ObtenhaComponente("txtWsNfeInutilizacao").Valor;
            cfg.Manifestacao = ObtenhaComponente("txtWsNfeManifestacao").Valor;
            cfg.Recepcao = ObtenhaComponente("txtWsNfeRecepcao").Valor;
            cfg.RecepcaoDpec = ObtenhaComponente("txtWsNfeRecepcaoDpec").Valor;
            cfg.RecepcaoEvento = ObtenhaComponente("txtWsNfeRecepcaoEvento").Valor;
            cfg.RetornoRecepcao = ObtenhaComponente("txtWsNfeRetornoRecepcao").Valor;
            cfg.StatusServico = ObtenhaComponente("txtWsNfeStatusServico").Valor;
            return cfg;
        }

        /// <summary>
        /// Assembles the whole configuration from the screen in the same four parts that
        /// ApresenteDominioNaTela shows. CodigoEmpresa comes from the field captured at
        /// construction, not from the screen, so each save is tied to that company.
        /// </summary>
        private IConfiguracao ObtenhaDominioDaTela()
        {
            IConfiguracao cfg = CriadorConfiguracoes.CrieConfiguracao();
            cfg.ConfigCertificado = ObtenhaDominioCertificadoDaTela();
            cfg.ConfigNfe = ObtenhaDominioNfeDaTela();
            cfg.ConfigEmpresa = ObtenhaDominioEmpresaDaTela();
            cfg.ConfigEmail = ObtenhaDominioEmailDaTela();
            cfg.CodigoEmpresa = _codigoEmpresaAtual;
            return cfg;
        }

        /// <summary>
        /// Hands each part of the configuration to its own presenter. Each presenter reads members
        /// of its part directly, so the configuration passed here, whether from the facade or from
        /// the registry, needs all four parts set.
        /// </summary>
        private void ApresenteDominioNaTela(IConfiguracao configuracoes)
        {
            ApresenteDominioCertificadoNaTela(configuracoes.ConfigCertificado);
            ApresenteDominioNfeNaTela(configuracoes.ConfigNfe);
            ApresenteDominioEmpresaNaTela(configuracoes.ConfigEmpresa);
            ApresenteDominioEmailNaTela(configuracoes.ConfigEmail);
        }

        private void ApresenteDominioEmailNaTela(IConfigEmail configEmail)
        {
            ObtenhaComponente("txtEnderecoDeEmail").Valor = configEmail.EnderecoDeEmail;
            ObtenhaComponente("txtNomeDeExibicao").Valor = configEmail.NomeExibicao;
            ObtenhaComponente("txtPortaEmail").Valor = configEmail.Porta;
            ObtenhaComponente("txtSenhaEmail").Valor = configEmail.Senha;
            ObtenhaComponente("txtServidorSmtp").Valor = configEmail.ServidorSmtp;
            ObtenhaComponente("chkUtilizaSsl").Marcado = configEmail.UtilizaSsl;
            // The proxy block is shown from within the e-mail part, matching how
            // ObtenhaDominioEmailDaTela nests it when reading back.
            ApresenteDominioProxyNaTela(configEmail.ConfigProxyEmail);

        }

        private void ApresenteDominioProxyNaTela(IConfigProxyEmail configProxyEmail)
        {
            ObtenhaComponente("txtHostProxy").Valor = configProxyEmail.Host;
            ObtenhaComponente("txtPortaProxy").Valor = configProxyEmail.Porta;
            ObtenhaComponente("txtSenhaProxy").Valor = configProxyEmail.Senha;
            ObtenhaComponente("txtUsuarioProxy").Valor = configProxyEmail.Usuario;
        }

        private void ApresenteDominioEmpresaNaTela(IConfigEmpresa configEmpresa)
        {
            ObtenhaComponente("txtCnpjEmpresa").Valor = configEmpresa.Cnpj;
            ObtenhaComponente("txtCodigoEstadoIbge").Valor = configEmpresa.CodigoIbgeEstado;
            ObtenhaComponente("txtInscricaoEstadual").Valor = configEmpresa.InscricaoEstadual;
            ObtenhaComponente("txtModeloNfe").Valor = configEmpresa.ModeloNfe;
            ObtenhaComponente("txtSerieNfe").Valor = configEmpresa.SerieNfe;
            ObtenhaComponente("txtUfEmpresa").Valor = configEmpresa.SiglaEstado;
            // The time zone is set through the typed screen selection rather than a named
            // component; its choices are the strings filled at construction.
            _telaConfiguracoes.FusoHorarioSelecionado = configEmpresa.TimeZone;
        }

        private void ApresenteDominioNfeNaTela(IConfigNfe configNfe)
        {
            ObtenhaComponente("chkAtivaTrace").Marcado = configNfe.AtivaTrace;
            ObtenhaComponente("txtDiretorioArquivoPacketCCeXtr").Valor = configNfe.DiretorioArquivoPacketCCeXtr;
            ObtenhaComponente("txtDiretorioArquivoPacketFormSegXtr").Valor = configNfe.DiretorioArquivoPacketFormSegXtr;
            ObtenhaComponente("txtDiretorioArquivoPacketXtr").Valor = configNfe.DiretorioArquivoPacketXtr;
            ObtenhaComponente("txtDiretorioPrincipal").Valor = configNfe.DiretorioPrincipal;
            ObtenhaComponente("txtDiretorioSchemas").Valor = configNfe.DiretorioSchemas;
            // Environment type goes through the typed screen property, whose choices come from
            // ETipoAmbienteNfe and were filled at construction.
            _telaConfiguracoes.TiposDeAmbienteSelecionado = configNfe.TipoAmbienteNfe;
            ObtenhaComponente("txtVersaoProc").Valor = configNfe.VersaoProcesso;
            ApresenteDominioWebServicesNaTela(configNfe.ConfigWebServicesNfe);
            ApresenteDominioDanfeNaTela(configNfe.ConfigDanfe);
        }

        private void ApresenteDominioDanfeNaTela(IConfigDanfe configDanfe)
        {
            ObtenhaComponente("txtDiretorioLogomarca").Valor = configDanfe.DiretorioLogo;
            ObtenhaComponente("txtMascaraFormatoQuantidadeItens").Valor = configDanfe.FormatoItemQtd;
            ObtenhaComponente("txtMascaraFormatoUnidades").Valor = configDanfe.FormatoItemUnt;
            ApresenteOrientacaoPapelNaTela(configDanfe.OrientacaoPapel);
            // These three selections rely on the option lists the constructor filled before this
            // method runs.
            _telaConfiguracoes.PosicaoDeImpressaoDoCanhotoSelecionado = configDanfe.PosicaoImpressaoCanhoto;
            _telaConfiguracoes.TamanhosDeFonteParaObsSelecionado = configDanfe.TamanhoFonteObservacao;
            _telaConfiguracoes.FormatoDeImpressaoDeDescontoSelecionado = configDanfe.TipoDescricaoDesconto;
            ObtenhaComponente("chkTotalizarCfopNaImpressao").Marcado = configDanfe.TotalizarCfop;
        }

        private void ApresenteOrientacaoPapelNaTela(EOrientacaoPapelDanfe orientacaoPapel)
        {
            // Exactly one of the two buttons ends up checked: Paisagem checks rbPaisagem, and any
            // other value checks rbRetrato. Both are set explicitly, so an earlier state does not
            // linger.
            ObtenhaComponente("rbRetrato").Marcado = !orientacaoPapel.Equals(EOrientacaoPapelDanfe.Paisagem);
            ObtenhaComponente("rbPaisagem").Marcado = orientacaoPapel.Equals(EOrientacaoPapelDanfe.Paisagem);
        }

        private void ApresenteDominioWebServicesNaTela(IConfigWebServiceNfe configWebServicesNfe)
        {
            ObtenhaComponente("txtWsNfeCancelamento").Valor = configWebServicesNfe.Cancelamento;
            ObtenhaComponente("txtWsNfeConsultaCadastro").Valor = configWebServicesNfe.ConsultaCadastro;
            ObtenhaComponente("txtWsNfeConsultaDest").Valor = configWebServicesNfe.ConsultaDest;
            ObtenhaComponente("txtWsNfeConsultaDpec").Valor = configWebServicesNfe.ConsultaDpec;
            ObtenhaComponente("txtWsNfeConsultaProtocolo").Valor = configWebServicesNfe.ConsultaProtocolo;
            ObtenhaComponente("txtWsNfeDownloadNf").Valor = configWebServicesNfe.DownloadNf;
            ObtenhaComponente("txtWsNfeInutilizacao").Valor = configWebServicesNfe.Inutilizacao;
            ObtenhaComponente("txtWsNfeManifestacao").Valor = configWebServicesNfe.Manifestacao;
            ObtenhaComponente("txtWsNfeRecepcao").Valor = configWebServicesNfe.Recepcao;
            ObtenhaComponente("txtWsNfeRecepcaoDpec").Valor = configWebServicesNfe.RecepcaoDpec;
            ObtenhaComponente("txtWsNfeRecepcaoEvento").Valor = configWebServicesNfe.RecepcaoEvento;
            ObtenhaComponente("txtWsNfeRetornoRecepcao").Valor = configWebServicesNfe.RetornoRecepcao;
            ObtenhaComponente("txtWsNfeStatusServico").Valor = configWebServicesNfe.StatusServico;
        }

        private void ApresenteDominioCertificadoNaTela(IConfigCertificado configCertificado)
        {
            // Integer counterpart of the ValorInteiro read in ObtenhaDominioCertificadoDaTela.
            ObtenhaComponente("txtDiasAvisarCertificadoExpirado").ValorInteiro = configCertificado.DiasAvisarCertificadoExpirando;
            ObtenhaComponente("txtNumeroSerieCertificadoDigital").Valor = configCertificado.NumeroSerie;
        }

        /// <summary>
        /// Saves the configuration read from the screen through the facade, publishes the success
        /// message, then calls the base Salvar. If SalveConfiguracoes throws, neither the message
        /// nor Salvar happens.
        /// </summary>
        public override void Alterar()
        {
            IFachadaConfiguracoes fachada = CriadorFachadas.CrieFachadaConfiguracoes();
            fachada.SalveConfiguracoes(ObtenhaDominioDaTela());
            GerenciadorMensagem.Instancia.PubliqueMensagemSucessoAlteracao();
            this.Salvar();
        }

        /// <summary>
        /// Delegates showing the screen to the typed screen; the constructor has already filled it
        /// with data by then.
        /// </summary>
        public void Apresentar()
        {
            _telaConfiguracoes.Apresentar();
        }

        /// <summary>
        /// Writes fixed default addresses into seven of the thirteen web service fields: recepção,
        /// retorno, cancelamento, inutilização, consulta de protocolo, status de serviço and
        /// consulta de cadastro. The other six keep their current text. Only the screen changes;
        /// the addresses are stored only when Alterar runs.
        /// </summary>
        public void PreencherWebServicesPadroes()
        {
            ObtenhaComponente("txtWsNfeRecepcao").Valor = "https://nfe.sefaz.go.gov.br/nfe/services/NfeRecepcao";
            ObtenhaComponente("txtWsNfeRetornoRecepcao").Valor = "https://nfe.sefaz.go.gov.br/nfe/services/NfeRetRecepcao";
            ObtenhaComponente("txtWsNfeCancelamento").Valor = "https://nfe.sefaz.go.gov.br/nfe/services/NfeCancelamento";
            ObtenhaComponente("txtWsNfeInutilizacao").Valor = "https://nfe.sefaz.go.gov.br/nfe/services/NfeInutilizacao";
            ObtenhaComponente("txtWsNfeConsultaProtocolo").Valor = "https://nfe.sefaz.go.gov.br/nfe/services/NfeConsulta";
            ObtenhaComponente("txtWsNfeStatusServico").Valor = "https://nfe.sefaz.go.gov.br/nfe/services/NfeStatusServico";
            ObtenhaComponente("txtWsNfeConsultaCadastro").Valor = "http://nfe.sefaz.go.gov.br/nfe/services/CadConsultaCadastro";
        }
    }
}
