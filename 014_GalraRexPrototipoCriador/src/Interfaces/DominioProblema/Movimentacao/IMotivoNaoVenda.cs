/*
 * Holds a reason for a lost sale as a code and a description.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao
{
    public interface IMotivoNaoVenda
    {
        long Codigo { get; set; }
        string Descricao { get; set; }
    }
}
