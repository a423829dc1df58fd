/*
 * Builds an NFe configuration from values stored under the current user's nfe registry key and its
 * eMail and Proxy subkeys, then saves it through the configuration facade.
 * CrieXmlPorRegistrosDoWindows is the only public entry. It records the company code and assembles
 * the certificate, e-mail, company and NFe sections. When the registry holds no CNPJ, it replaces
 * the company section with data from the company table. The constructor opens the three keys once,
 * writable, and the helpers read them afterwards.
 */
using Microsoft.Win32;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores.Configuracoes;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Enumeradores;

namespace DradaRix.Controle.Controladores
{
  public class ServicoRegistroConfiguracoes
  {
    //Registros da Aplicacao "NFe" do Windows
    private RegistryKey _regNfe;
    private RegistryKey _regNfeEmail;
    private RegistryKey _regNfeProxy;

    /// <summary>
    /// Set by CrieXmlPorRegistrosDoWindows before ObtenhaDominioEmpresaPorTabelaEmpresa reads it,
    /// so that order of calls must stay.
    /// </summary>
    private long _codigoEmpresa;

    public ServicoRegistroConfiguracoes()
    {
      // OpenSubKey returns null when a key does not exist, and the first GetValue on that field
      // then throws NullReferenceException.
      _regNfe = Registry.CurrentUser.OpenSubKey("nfe", true);
      _regNfeEmail = Registry.CurrentUser.OpenSubKey("nfe\\eMail", true);
      _regNfeProxy = Registry.CurrentUser.OpenSubKey("nfe\\Proxy", true);
    }

    public IConfiguracao CrieXmlPorRegistrosDoWindows(long codigoEmpresa)
    {
      _codigoEmpresa = codigoEmpresa;
      IConfiguracao config = ObtenhaDominioConfigPorRegistroWindows();
      config.CodigoEmpresa = codigoEmpresa;

      // The registry company section is replaced as a whole. In that case the registry-only fields
      // Modelo, Serie, TimeZone and UnidadeFederadaCodigo are not carried over.
      if (string.IsNullOrEmpty(config.ConfigEmpresa.Cnpj))
      {
        config.ConfigEmpresa = ObtenhaDominioEmpresaPorTabelaEmpresa();
      }

      IFachadaConfiguracoes fachadaConfiguracoes = CriadorFachadas.CrieFachadaConfiguracoes();
      // Saving happens on every call, after the company fallback, so what is stored matches the
      // object returned.
      fachadaConfiguracoes.SalveConfiguracoes(config);

      return config;
    }

    private IConfigEmpresa ObtenhaDominioEmpresaPorTabelaEmpresa()
    {
      IConfigEmpresa dominioConfigEmpresa = CriadorConfiguracoes.CrieConfigEmpresa();
      IFachadaEmpresa fachadaEmpresa = CriadorFachadaEmpresa.CrieFachadaEmpresa();
      IEmpresa empresa = fachadaEmpresa.Consultar(_codigoEmpresa);

      // With no company for the code, the new company section is returned without any of its
      // fields set.
      if (empresa != null)
      {
        dominioConfigEmpresa.Cnpj = empresa.Cnpj;
        dominioConfigEmpresa.InscricaoEstadual = empresa.InscricaoEstadual;
        dominioConfigEmpresa.SiglaEstado = empresa.UF;
      }

      return dominioConfigEmpresa;
    }

    private IConfiguracao ObtenhaDominioConfigPorRegistroWindows()
    {
      IConfiguracao dominioConfig = CriadorConfiguracoes.CrieConfiguracao();
      dominioConfig.ConfigCertificado = ObtenhaDominioCertificado();
      dominioConfig.ConfigEmail = ObtenhaDominioEmail();
      dominioConfig.ConfigEmpresa = ObtenhaDominioEmpresa();
      dominioConfig.ConfigNfe = ObtenhaDominioNfe();

      return dominioConfig;
    }

    private IConfigCertificado ObtenhaDominioCertificado()
    {
      IConfigCertificado dominioCertificado = CriadorConfiguracoes.CrieConfigCertificado();
      // The default 0 applies only when the value is missing. A value that is present but not
      // numeric makes int.Parse throw FormatException.
      dominioCertificado.DiasAvisarCertificadoExpirando = int.Parse(_regNfe.GetValue("AvisoExpiraCertificado", 0).ToString());
      // GetValue without a default returns null for a missing value, so ToString throws. The same
      // holds for every plain GetValue(...).ToString() in this class.
      dominioCertificado.NumeroSerie = _regNfe.GetValue("NoSerieCertificado").ToString();

      return dominioCertificado;
    }

    private IConfigEmail ObtenhaDominioEmail()
    {
      IConfigEmail dominioEmail = CriadorConfiguracoes.CrieConfigEmail();
      // The proxy section comes from the separately opened Proxy subkey and is nested inside the
      // e-mail section.
      dominioEmail.ConfigProxyEmail = ObtenhaDominioProxyEmail();
      dominioEmail.EnderecoDeEmail = _regNfeEmail.GetValue("eMail").ToString();
      dominioEmail.NomeExibicao = _regNfeEmail.GetValue("NomeExibicao").ToString();
      dominioEmail.Porta = _regNfeEmail.GetValue("Porta").ToString();
      dominioEmail.Senha = _regNfeEmail.GetValue("Senha").ToString();
      dominioEmail.ServidorSmtp = _regNfeEmail.GetValue("ServidorSMTP").ToString();
      // Any stored text other than "0" counts as true, for example "1".
      dominioEmail.UtilizaSsl = (_regNfeEmail.GetValue("SSL").ToString() == "0" ? false : true);

      return dominioEmail;
    }

    private IConfigDanfe ObtenhaDominioDanfe()
    {
      IConfigDanfe dominioDanfe = CriadorConfiguracoes.CrieConfigDanfe();
      dominioDanfe.DiretorioLogo = _regNfe.GetValue("DanfeLogo").ToString();
      dominioDanfe.FormatoItemQtd = _regNfe.GetValue("FormatoItemQtd").ToString();
      dominioDanfe.FormatoItemUnt = _regNfe.GetValue("FormatoItemUnt").ToString();
      // The stored number is parsed as a short and mapped through ObtenhaItem. A missing value
      // falls back to 1, given here as text and elsewhere as an int; ToString turns both into "1".
      dominioDanfe.OrientacaoPapel = EOrientacaoPapelDanfe.ObtenhaItem(short.Parse(_regNfe.GetValue("TipoDanfe", "1").ToString()));
      dominioDanfe.PosicaoImpressaoCanhoto = EPosicaoImpressaoCanhotoDanfe.ObtenhaItem(short.Parse(_regNfe.GetValue("DanfeCanhoto", 1).ToString()));
      dominioDanfe.TamanhoFonteObservacao = int.Parse(_regNfe.GetValue("", 5).ToString());
      dominioDanfe.TipoDescricaoDesconto = ETipoDescricaoDescontoDanfe.ObtenhaItem(short.Parse(_regNfe.GetValue("DanfeTpDesc", 1).ToString()));
      // Same "0"-means-false rule as SSL, but with no default, so a missing TotalizarCfop throws.
      dominioDanfe.TotalizarCfop = (_regNfe.GetValue("TotalizarCfop").ToString() == "0" ? false : true);

      return dominioDanfe;
    }

    private IConfigNfe ObtenhaDominioNfe()
    {
      IConfigNfe dominioNfe = CriadorConfiguracoes.CrieConfigNfe();
      dominioNfe.AtivaTrace = (_regNfe.GetValue("AtivaTrace").ToString() == "0" ? false : true);
      // The DANFE section sits inside the NFe section, not directly on the top-level
      // configuration.
      dominioNfe.ConfigDanfe = ObtenhaDominioDanfe();
      dominioNfe.ConfigWebServicesNfe = ObtenhaDominioWebServices();
      dominioNfe.DiretorioArquivoPacketCCeXtr = _regNfe.GetValue("DataPacketCCe").ToString();
      dominioNfe.DiretorioArquivoPacketFormSegXtr = _regNfe.GetValue("DataPacketFormSeg").ToString();
      dominioNfe.DiretorioArquivoPacketXtr = _regNfe.GetValue("DataPacket").ToString();
      dominioNfe.DiretorioPrincipal = _regNfe.GetValue("PathPrincipal").ToString();
      dominioNfe.DiretorioSchemas = _regNfe.GetValue("Schemas").ToString();
      // A missing Ambiente defaults to 1, and a present value that is not a short makes
      // short.Parse throw.
      dominioNfe.TipoAmbienteNfe = ETipoAmbienteNfe.ObtenhaItem(short.Parse(_regNfe.GetValue("Ambiente", 1).ToString()));
      dominioNfe.VersaoProcesso = _regNfe.GetValue("VerProc").ToString();

      return dominioNfe;
    }

    private IConfigWebServiceNfe ObtenhaDominioWebServices()
    {
      IConfigWebServiceNfe dominioWebServices = CriadorConfiguracoes.CrieConfigWebService();
      // Each web service entry is copied as stored text. None of them has a default, so every one
      // must exist in the key.
      dominioWebServices.Cancelamento = _regNfe.GetValue("NfeCancelamento").ToString();
      dominioWebServices.ConsultaCadastro = _regNfe.GetValue("NfeConsultaCadastro").ToString();
      dominioWebServices.ConsultaDest = _regNfe.GetValue("NfeConsultaDest").ToString();
      dominioWebServices.ConsultaDpec = _regNfe.GetValue("NfeConsultaDpec").ToString();
      dominioWebServices.ConsultaProtocolo = _regNfe.GetValue("NfeConsultaProtocolo").ToString();
      dominioWebServices.DownloadNf = _regNfe.GetValue("NfeDownloadNf").ToString();
      dominioWebServices.Inutilizacao = _regNfe.GetValue("NfeInutilizacao").ToString();
      dominioWebServices.Manifestacao = _regNfe.GetValue("NfeManifestacao").ToString();
      dominioWebServices.Recepcao = _regNfe.GetValue("NfeRecepcao").ToString();
      dominioWebServices.RecepcaoDpec = _regNfe.GetValue("NfeRecepcaoDpec").ToString();
      dominioWebServices.RecepcaoEvento = _regNfe.GetValue("NfeRecepcaoEvento").ToString();
      dominioWebServices.RetornoRecepcao = _regNfe.GetValue("NfeRetRecepcao").ToString();
      dominioWebServices.StatusServico = _regNfe.GetValue("NfeStatusServico").ToString();

      return dominioWebServices;
    }

    private IConfigEmpresa ObtenhaDominioEmpresa()
    {
      IConfigEmpresa dominioEmpresa = CriadorConfiguracoes.CrieConfigEmpresa();
      // An empty CNPJ here is what makes CrieXmlPorRegistrosDoWindows fall back to the company
      // table.
      dominioEmpresa.Cnpj = _regNfe.GetValue("CNPJ").ToString();
      dominioEmpresa.CodigoIbgeEstado = _regNfe.GetValue("UnidadeFederadaCodigo").ToString();
      dominioEmpresa.InscricaoEstadual = _regNfe.GetValue("IE").ToString();
      dominioEmpresa.ModeloNfe = _regNfe.GetValue("Modelo").ToString();
      dominioEmpresa.SerieNfe = _regNfe.GetValue("Serie").ToString();
      dominioEmpresa.SiglaEstado = _regNfe.GetValue("UnidadeFederada").ToString();
      dominioEmpresa.TimeZone = _regNfe.GetValue("TimeZone").ToString() ;

      return dominioEmpresa;
    }

    private IConfigProxyEmail ObtenhaDominioProxyEmail()
    {
      IConfigProxyEmail dominioEmailProxy = CriadorConfiguracoes.CrieConfigProxyEmail();
      dominioEmailProxy.Host = _regNfeProxy.GetValue("Host").ToString();
      dominioEmailProxy.Porta = _regNfeProxy.GetValue("Porta").ToString();
      dominioEmailProxy.Senha = _regNfeProxy.GetValue("Senha").ToString();
      dominioEmailProxy.Usuario = _regNfeProxy.GetValue("Usuario").ToString();

      return dominioEmailProxy;
    }
  }
}
