/*
 * Holds only a numeric code and a description.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao
{
    public interface IFormaFaturamentoGrade
    {
        long Codigo { get; set; }
        string Descricao { get; set; }
    }
}
