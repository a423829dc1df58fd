using System.Collections.Generic;
using System.Linq;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.CIH_WinForms.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Uteis.Valorados;

namespace GalraRex.CIH_WinForms.Movimentacao.Relatorios
{
    /// <summary>
    /// Analytic collection orders: one line per order item, under its collection number.
    /// </summary>
    public class RelatorioOrdemColetaAnalitico : RelatorioListagem
    {
        public RelatorioOrdemColetaAnalitico(IList<IPedido> pedidos, IDictionary<EFiltrosPesquisa, ValoresPesquisa> criteriosDaConsulta)
            : base(criteriosDaConsulta)
        {
            DataSource = pedidos.OrderBy(p => p.NumeroOrdemColeta)
                .SelectMany(p => p.Itens.Select(i => new { p.NumeroOrdemColeta, Pedido = p.Numero, p.Cliente.RazaoSocial, Item = i })).ToList();
            DefinaColunas("NumeroOrdemColeta", "Pedido", "RazaoSocial", "Item.Produto", "Item.QuantidadePares");
        }
    }
}
