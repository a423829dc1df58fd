/*
 * City record linked to its IEstado, carrying both an IBGE municipality code and a Setec
 * municipality code as strings.
 */
namespace DradaRix.PrototipoCriador.Interfaces.DominioProblema
{
    public interface ICidade
    {
        long Codigo { get; set; }
        string Nome { get; set; }
        IEstado Estado { get; set; }
        string CodigoMunicipioIbge { get; set; }
        string CodigoMunicipioSetec { get; set; }
    }
}
