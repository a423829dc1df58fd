/*
 * Holds a size as a numeric code and a description.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica
{
    public interface ITamanho
    {
        long Codigo { get; set; }
        string Descricao { get; set; }
    }
}
