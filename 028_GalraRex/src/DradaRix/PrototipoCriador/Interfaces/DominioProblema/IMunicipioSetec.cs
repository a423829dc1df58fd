/*
 * Municipality entry that pairs a Setec code with a city name and a state.
 */
namespace DradaRix.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IMunicipioSetec
    {
        string CodigoSetec { get; set; }
        string Municipio { get; set; }
        string Uf { get; set; }

    }
}
