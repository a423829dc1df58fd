/*
 * Carrier record with a numeric code, a legal name and a trade name.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface ITransportadora
    {
        long Codigo { get; set; }
        string Nome { get; set; }
        string NomeFantasia { get; set; }
    }
}
