/*
 * Holds one string per NF-e web-service operation, covering reception, events, cancellation,
 * number voiding, lookups, downloads and status checks. Adding an operation means adding a
 * property here and in every implementing class.
 */
namespace DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes
{
    public interface IConfigWebServiceNfe
    {
        string Cancelamento { get; set; }
        string ConsultaCadastro { get; set; }
        string ConsultaDest { get; set; }
        string ConsultaDpec { get; set; }
        string ConsultaProtocolo { get; set; }
        string DownloadNf { get; set; }
        string Inutilizacao { get; set; }
        string Manifestacao { get; set; }
        string Recepcao { get; set; }
        string RecepcaoDpec { get; set; }
        string RecepcaoEvento { get; set; }
        string RetornoRecepcao { get; set; }
        string StatusServico { get; set; }
    }
}
