/*
 * Holds a color as a numeric code and a description.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica
{
    public interface ICor
    {
        long Codigo { get; set; }
        string Descricao { get; set; }
    }
}
