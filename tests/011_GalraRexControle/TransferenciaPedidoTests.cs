using GalraRex.Controle.Controladores.Movimentacao.Representacao.Adaptadores;
using GalraRex.DominioProblema.Logistica;
using GalraRex.DominioProblema.Movimentacao.Representacao;
using Xunit;

namespace EnterpriseApplications.Tests.GalraRexControle
{
    public class TransferenciaPedidoTests
    {
        /// <summary>
        /// The transfer copies each item of the order screen by Clone: prices typed in for the
        /// item go with it, not the product's retail price and cost.
        /// </summary>
        [Fact]
        public void Item_copiado_mantem_os_precos_digitados()
        {
            var item = new AdaptadorItemPedidoParaTelaPedido(new ItemPedido { Pedido = new Pedido() });
            item.Produto = new ProdutoGrade { Codigo = "7508", PrecoVarejo = 10m, Custo = 6m };
            item.PrecoUnitarioVendaGrid = 8.5m;
            item.PrecoUnitarioCompraGrid = 5m;

            var copia = (AdaptadorItemPedidoParaTelaPedido)item.Clone();

            Assert.Equal(new[] { 8.5m, 5m }, new[] { copia.PrecoUnitarioVenda, copia.PrecoUnitarioCompra });
            Assert.Equal("7508", copia.CodigoProdutoGrid);
        }
    }
}
