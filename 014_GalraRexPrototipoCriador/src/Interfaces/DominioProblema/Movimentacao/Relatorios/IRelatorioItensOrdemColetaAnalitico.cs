/*
 * Holds one line of a detailed collection-order report: the order number as text, the invoice
 * number as a number, brand, reference and color, and the unit value, boxes, pairs and total
 * value.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Relatorios
{
    public interface IRelatorioItensOrdemColetaAnalitico
    {
        string NumeroPedido { get; set; }
        long NumeroNota { get; set; }
        string NomeMarca { get; set; }
        string Referencia { get; set; }
        string Cor { get; set; }

        decimal ValorUnitario { get; set; }
        decimal TotalCaixas { get; set; }
        decimal TotalPares { get; set; }
        decimal ValorTotal { get; set; }
    }
}
