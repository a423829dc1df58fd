/*
 * Country record carrying a telephone dialling code and a Bacen country code as strings.
 */
namespace DradaRix.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IPais
    {
        long Codigo { get; set; }
        string Descricao { get; set; }
        string Codigotelefonia { get; set; }
        string CodigoPaisBacen { get; set; }
    }
}
