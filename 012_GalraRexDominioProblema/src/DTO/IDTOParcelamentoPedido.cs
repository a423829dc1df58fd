/*
 * Declares one order instalment: title, due date as text and amount.
 */
namespace GalraRex.DominioProblema.DTO
{
    public interface IDTOParcelamentoPedido
    {
        string Titulo { get; set; }
        string Vencimento { get; set; }
        double Valor { get; set; }
    }
}
