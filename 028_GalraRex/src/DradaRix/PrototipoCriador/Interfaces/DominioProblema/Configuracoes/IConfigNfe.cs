/*
 * Bundles the NF-e settings: environment type and trace flag, nested web-service and DANFE
 * configurations, and several directory paths for packet files, schemas and the main folder.
 */
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores.Configuracoes;

namespace DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes
{
    public interface IConfigNfe
    {
        /// <summary>
        /// The service addresses live in IConfigWebServiceNfe, so one IConfigNfe holds exactly one
        /// set of them.
        /// </summary>
        IConfigWebServiceNfe ConfigWebServicesNfe { get;set; }
        ETipoAmbienteNfe TipoAmbienteNfe { get; set; }
        bool AtivaTrace { get; set; }
        IConfigDanfe ConfigDanfe { get; set; }
        string DiretorioArquivoPacketXtr { get; set; }
        string DiretorioArquivoPacketCCeXtr { get; set; }
        string DiretorioArquivoPacketFormSegXtr { get; set; }
        string DiretorioPrincipal { get; set; }
        string DiretorioSchemas { get; set; }
        string VersaoProcesso { get; set; }
    }
}
