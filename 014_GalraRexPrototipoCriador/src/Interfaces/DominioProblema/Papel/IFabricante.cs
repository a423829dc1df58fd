/*
 * Holds a manufacturer's numeric code, name and phone.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel
{
    public interface IFabricante
    {
        long Codigo { get; set; }
        string Nome { get; set; }
        string Fone { get; set; }
    }
}
