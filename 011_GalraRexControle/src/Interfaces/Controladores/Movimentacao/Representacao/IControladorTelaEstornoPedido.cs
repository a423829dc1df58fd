/*
 * Declares a controller in which ObtenhaSituacaoPedidos builds dtoPedidoEstorno entries from a
 * list of IPedido. Estornar accepts that same element type, so the two calls can be chained.
 * ObtenhaTitulosPedido lists the IConta records for one IPedido.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using System.Collections.Generic;

namespace GalraRex.Controle.Interfaces.Controladores.Movimentacao.Representacao
{
    public interface IControladorTelaEstornoPedido
    {
        void Estornar(IList<dtoPedidoEstorno> pedidos);

        IList<dtoPedidoEstorno> ObtenhaSituacaoPedidos(IList<IPedido> pedidos);

        IList<IConta> ObtenhaTitulosPedido(IPedido iPedido);
    }
}
