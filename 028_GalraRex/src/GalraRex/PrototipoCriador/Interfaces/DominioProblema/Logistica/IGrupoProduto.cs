/*
 * Product group with a string code, a name and an integer status.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica
{
    public interface IGrupoProduto
    {
        string Codigo { get; set; }
        string Nome { get; set; }
        int Status { get; set; }
    }
}
