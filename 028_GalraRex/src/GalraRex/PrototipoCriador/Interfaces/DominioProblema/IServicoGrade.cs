/*
 * Service line for a grid. The quantity is a double while the unit price, total and discount are
 * decimal, so mixing them needs explicit casts.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IServicoGrade
    {
        string Codigo { get; set; }
        string Descricao { get; set; }	
        double Quantidade { get; set; }
        decimal ValorUnitario { get; set; }
        decimal ValorTotal { get; set; }
        decimal Desconto { get; set; }
    }
}
