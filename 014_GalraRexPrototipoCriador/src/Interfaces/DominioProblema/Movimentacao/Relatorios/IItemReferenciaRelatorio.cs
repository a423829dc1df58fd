/*
 * Holds a report line for one reference and color, with per-size quantities, a unit value, pairs
 * and boxes, and a getter-only total. UnificarQuantidades takes another report line together with
 * an order item, and ObtemQuantidade returns a single decimal.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Relatorios
{
    public interface IItemReferenciaRelatorio
    {
        string Referencia { get; set; }
        List<decimal> Quantidades { get; set; }
        string Cor { get; set; }

        decimal ValorUnitario { get; set; }    
        decimal Pares { get; set; }
        decimal Caixas { get; set; }
        decimal Total { get; }
        decimal ObtemQuantidade();
        void UnificarQuantidades(IItemReferenciaRelatorio itemRelatorio, IItemPedido itemPedido);
    }
}
