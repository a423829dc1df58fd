/*
 * Seller record reduced to a numeric code and a name.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IVendedor
    {
        long Codigo { get; set; }
        string Nome { get; set; }
    }
}
