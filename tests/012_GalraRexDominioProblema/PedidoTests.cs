using System.Collections.Generic;
using EnterpriseApplications.Tests.JalteTia;
using GalraRex.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using Xunit;

namespace EnterpriseApplications.Tests.GalraRexDominioProblema
{
    public class PedidoTests
    {
        /// <summary>A new order made from a saved one (the order screen's copy) leaves the saved order's items as they were.</summary>
        [Fact]
        public void Pedido_novo_a_partir_de_outro_deixa_os_itens_do_outro_como_estavam()
        {
            ContextoPrincipalTeste.Prepare("1");
            var origem = new Pedido { Itens = new List<IItemPedido> { new ItemPedido { Codigo = 5, Impresso = true, Pedido = new Pedido() } } };

            var novo = new Pedido(origem);

            Assert.Equal(new[] { 0L, 5L }, new[] { novo.Itens[0].Codigo, origem.Itens[0].Codigo });
            Assert.True(origem.Itens[0].Impresso);
        }
    }
}
