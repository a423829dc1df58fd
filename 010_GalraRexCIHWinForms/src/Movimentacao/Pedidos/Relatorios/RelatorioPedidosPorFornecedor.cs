using System.Collections.Generic;
using System.Linq;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.CIH_WinForms.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Relatorios;
using GalraRex.PrototipoCriador.Uteis.Valorados;

namespace GalraRex.CIH_WinForms.Movimentacao.Pedidos.Relatorios
{
    /// <summary>
    /// Supplier summary: per collection, each supplier's orders, boxes and pairs, and the purchase
    /// total only when money values are shown.
    /// </summary>
    public class RelatorioPedidosPorFornecedor : RelatorioListagem
    {
        public RelatorioPedidosPorFornecedor(IList<IColetaResumoFornecedor> fornecedores, bool exibirValMonetarios,
            IDictionary<EFiltrosPesquisa, ValoresPesquisa> criteriosDaConsulta) : base(criteriosDaConsulta)
        {
            DataSource = fornecedores.SelectMany(c => c.ResumosFornecedor).ToList();
            var colunas = new List<string> { "Fornecedor", "QuantidadePedidos", "QuantidadeCaixas", "QuantidadePares" };
            if (exibirValMonetarios) colunas.Add("TotalCompra");
            DefinaColunas(colunas.ToArray());
        }
    }
}
