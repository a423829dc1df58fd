// Stand-in for MDFe.Utils.Configuracoes.MDFeConfiguracao of the Zeus MDFe library: the settings
// every MDF-e service of the process uses (certificate, folders, layout, state, environment).
using System;
using DFe.Classes.Entidades;
using DFe.Utils;
using TipoAmbiente = DFe.Classes.Flags.TipoAmbiente;
using VersaoServico = MDFe.Utils.Flags.VersaoServico;

namespace MDFe.Utils.Configuracoes
{
    public class MDFeConfiguracao : IDisposable
    {
        public static ConfiguracaoCertificado ConfiguracaoCertificado { get; set; } = new ConfiguracaoCertificado();
        public static string CaminhoSchemas { get; set; }

        /// <summary>Folder where each manifest is saved, signed, before it is sent.</summary>
        public static string CaminhoSalvarXml { get; set; }

        public static bool IsSalvarXml { get; set; }
        public static bool IsAdicionaQrCode { get; set; }
        public static MDFeVersaoWebService VersaoWebService { get; } = new MDFeVersaoWebService();

        /// <summary>Lets go of the certificate kept between calls.</summary>
        public void Dispose()
        {
            ConfiguracaoCertificado.CertificadoEmCache = null;
        }
    }

    public class MDFeVersaoWebService
    {
        public VersaoServico VersaoLayout { get; set; }
        public Estado UfEmitente { get; set; }
        public TipoAmbiente TipoAmbiente { get; set; }

        /// <summary>Milliseconds the services wait for the authority's answer.</summary>
        public int TimeOut { get; set; }
    }
}
