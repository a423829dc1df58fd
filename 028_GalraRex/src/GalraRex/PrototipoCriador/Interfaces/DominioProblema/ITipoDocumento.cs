/*
 * Document type with a numeric code, a description and an integer type.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface ITipoDocumento
    {
        long Codigo { get; set; }
        string Descricao { get; set; }
        int Tipo { get; set; }
    }
}
