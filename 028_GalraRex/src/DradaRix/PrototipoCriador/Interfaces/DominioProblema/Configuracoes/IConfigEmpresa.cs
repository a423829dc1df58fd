/*
 * Per-company fiscal identity for NF-e issuing, all kept as strings. It includes the state both as
 * an acronym and as an IBGE code, and a time-zone name.
 */
namespace DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes
{
    public interface IConfigEmpresa
    {
        string Cnpj { get; set; }
        string InscricaoEstadual { get; set; }
        string ModeloNfe { get; set; }
        string SerieNfe { get; set; }
        string SiglaEstado { get; set; }
        string CodigoIbgeEstado { get; set; }
        string TimeZone { get; set; }
    }
}
