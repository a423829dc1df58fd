/*
 * Holds a box: a code, a description and a decimal unit count.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao
{
    public interface ICaixa
    {
        long Codigo { get; set; }
        string Descricao { get; set; }
        decimal Unidades { get; set; }
    }
}
