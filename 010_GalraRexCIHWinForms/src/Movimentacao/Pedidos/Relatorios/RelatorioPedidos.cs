using System.Collections.Generic;
using System.Linq;
using GalraRex.CIH_WinForms.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;

namespace GalraRex.CIH_WinForms.Movimentacao.Pedidos.Relatorios
{
    /// <summary>
    /// The orders in the model sent to a supplier: one line per item of that supplier's products
    /// (of every supplier when none was chosen), with prices only when asked.
    /// </summary>
    public class RelatorioPedidos : RelatorioListagem
    {
        public RelatorioPedidos(IList<IPedido> pedidos, bool mostrarPreco, IFornecedor fornecedor)
        {
            DisplayName = fornecedor == null ? "Pedidos" : "Pedidos - " + fornecedor.RazaoSocial;
            DataSource = pedidos.SelectMany(p => (p.Itens ?? new List<IItemPedido>())
                    .Where(i => fornecedor == null || i.Produto?.Fornecedor?.Codigo == fornecedor.Codigo)
                    .Select(i => new { Pedido = p, Item = i })).ToList();
            var colunas = new List<string> { "Pedido.Numero", "Pedido.Cliente.RazaoSocial", "Item.Produto", "Item.QuantidadePares" };
            if (mostrarPreco) colunas.Add("Item.PrecoUnitarioVenda");
            DefinaColunas(colunas.ToArray());
        }
    }
}
