/*
 * CNAE activity entry with an internal long key beside the CNAE code string and its description.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica
{
    public interface ICnaeServico
    {
        long Codigo { get; set; }
        string CodigoCnae { get; set; }
        string DescricaoAtividade { get; set; }
    }
}
