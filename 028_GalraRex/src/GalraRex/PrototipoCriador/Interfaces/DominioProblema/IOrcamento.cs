/*
 * Quote variant of IMovimentacao that adds only a long order number.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IOrcamento : IMovimentacao
    {
       long NumeroPedido { get; set; }
    }
}
