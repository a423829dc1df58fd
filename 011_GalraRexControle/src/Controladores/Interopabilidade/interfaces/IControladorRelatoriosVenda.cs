/*
 * Declares sales prints: thermal prints of an order and of its separation from an IDTOPedido to a
 * named printer, optionally printed directly, and a sales-by-stock-address report.
 */
using GalraRex.DominioProblema.Movimentacao;
using GalraRex.DominioProblema.Relatorios.EnderecoEstoque;
namespace GalraRex.Controle.Controladores.Interopabilidade.interfaces
{
    public interface IControladorRelatoriosVenda
    {
        void ImpressaoPedidoTermica(IDTOPedido pedido, string impressora, bool imprimirDireto);
        void ImpressaoSeparacaoTermica(IDTOPedido pedido, string impressora, bool imprimirDireto);
        void ImprimirVendasPorEnderecoEstoque(IImpressaoVendasPorEnderecoEstoque impressao);
    }
}
