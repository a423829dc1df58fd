/*
 * Read-only row for a report of orders by customer; apart from the collection date, every field,
 * including ids, pairs and boxes, comes as a string ready to print.
 */
using System;

namespace GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao
{
    public interface IRepresentacaoPedidosPorClientes
    {
        string NumeroPedido { get; }
        DateTime DataColeta { get; }
        string IdPedido { get; }
        string ClienteRazao { get; }
        string ClienteFantasia { get; }
        string Fone { get; }
        string CnpjCpf { get; }
        string Cidade { get;  }
        string Uf { get;  }
        string Pares { get; }
        string Caixas { get; } 

    }
}
