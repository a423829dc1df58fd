// Stand-in for NFe.Utils of the Zeus NFe library: the service configuration shared by the process,
// the layout version names, the exceptions the services raise and the e-mail settings.
using System;
using System.Net;
using DFe.Classes.Entidades;
using ModeloDocumento = DFe.Classes.Flags.ModeloDocumento;
using DFe.Utils;
using NFe.Classes.Informacoes.Identificacao.Tipos;
using NFe.Classes.Servicos.Tipos;

namespace NFe.Utils
{
    public class ConfiguracaoServico
    {
        private static ConfiguracaoServico _instancia;

        /// <summary>The configuration every service of the process uses.</summary>
        public static ConfiguracaoServico Instancia
        {
            get { return _instancia ?? (_instancia = new ConfiguracaoServico()); }
        }

        public ConfiguracaoServico()
        {
            Certificado = new ConfiguracaoCertificado();
            TimeOut = 100000;
            ProtocoloDeSeguranca = SecurityProtocolType.Tls12;
        }

        public Estado cUF { get; set; }
        public TipoAmbiente tpAmb { get; set; }
        public TipoEmissao tpEmis { get; set; }
        public ModeloDocumento ModeloDocumento { get; set; }
        public ConfiguracaoCertificado Certificado { get; set; }
        public SecurityProtocolType ProtocoloDeSeguranca { get; set; }

        /// <summary>Milliseconds the services wait for the authority's answer.</summary>
        public int TimeOut { get; set; }

        public string DiretorioSchemas { get; set; }
        public bool SalvarXmlServicos { get; set; }
        public string DiretorioSalvarXml { get; set; }

        public VersaoServico VersaoNFeAutorizacao { get; set; }
        public VersaoServico VersaoNFeRetAutorizacao { get; set; }
        public VersaoServico VersaoNFeDistribuicaoDFe { get; set; }
        public VersaoServico VersaoNfceAministracaoCSC { get; set; }
        public VersaoServico VersaoNfeConsultaCadastro { get; set; }
        public VersaoServico VersaoNfeConsultaDest { get; set; }
        public VersaoServico VersaoNfeConsultaProtocolo { get; set; }
        public VersaoServico VersaoNfeDownloadNF { get; set; }
        public VersaoServico VersaoNfeInutilizacao { get; set; }
        public VersaoServico VersaoNfeRecepcao { get; set; }
        public VersaoServico VersaoNfeRetRecepcao { get; set; }
        public VersaoServico VersaoNfeStatusServico { get; set; }
        public VersaoServico VersaoRecepcaoEventoCceCancelamento { get; set; }
        public VersaoServico VersaoRecepcaoEventoEpec { get; set; }
        public VersaoServico VersaoRecepcaoEventoManifestacaoDestinatario { get; set; }
    }

    public static class Conversao
    {
        /// <summary>The version as the layout writes it: "2.00", "3.10", "4.00".</summary>
        public static string VersaoServicoParaString(VersaoServico versao)
        {
            switch (versao)
            {
                case VersaoServico.Versao100: return "1.00";
                case VersaoServico.Versao200: return "2.00";
                case VersaoServico.Versao310: return "3.10";
                default: return "4.00";
            }
        }
    }
}

namespace NFe.Utils.Excecoes
{
    /// <summary>The authority's web service could not be reached or did not answer.</summary>
    public class ComunicacaoException : Exception
    {
        public ComunicacaoException(string message, Exception innerException = null) : base(message, innerException)
        {
        }
    }

    /// <summary>A message failed the layout's schema.</summary>
    public class ValidacaoSchemaException : Exception
    {
        public ValidacaoSchemaException(string message) : base(message)
        {
        }
    }
}

namespace NFe.Utils.Email
{
    /// <summary>Settings of the mail that carries the documents.</summary>
    public class ConfiguracaoEmail
    {
        public ConfiguracaoEmail(string email, string senha, string assunto, string mensagem, string servidorSmtp, int porta,
            bool ssl, bool mensagemEmHtml, int timeout, bool assincrono)
        {
            Email = email;
            Senha = senha;
            Assunto = assunto;
            Mensagem = mensagem;
            ServidorSmtp = servidorSmtp;
            Porta = porta;
            Ssl = ssl;
            MensagemEmHtml = mensagemEmHtml;
            Timeout = timeout;
            Assincrono = assincrono;
        }

        public string Email { get; set; }
        public string Senha { get; set; }
        public string Assunto { get; set; }
        public string Mensagem { get; set; }
        public string ServidorSmtp { get; set; }
        public int Porta { get; set; }
        public bool Ssl { get; set; }
        public bool MensagemEmHtml { get; set; }
        public int Timeout { get; set; }
        public bool Assincrono { get; set; }
    }
}
