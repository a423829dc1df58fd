/*
 * Groups order report rows under a single seller name.
 */
using System.Collections.Generic;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao.Relatorios
{
    public interface IPedidosVendedorRelatorio
    {
        string Vendedor { get; set; }
        List<IPedidoRelatorio> Pedidos { get; set; }
    }
}
