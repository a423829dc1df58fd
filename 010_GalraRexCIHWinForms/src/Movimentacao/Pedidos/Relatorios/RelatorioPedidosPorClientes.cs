/*
 * Binds the given orders unchanged as report rows, one per order, and passes the query criteria to
 * the base report. The columns show client, number, date and salesperson.
 */
using System.Collections.Generic;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.CIH_WinForms.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Uteis.Valorados;

namespace GalraRex.CIH_WinForms.Movimentacao.Pedidos.Relatorios
{
    /// <summary>
    /// Orders by client: one line per order.
    /// </summary>
    public class RelatorioPedidosPorClientes : RelatorioListagem
    {
        public RelatorioPedidosPorClientes(IList<IPedido> pedidos, IDictionary<EFiltrosPesquisa, ValoresPesquisa> criteriosDaConsulta)
            : base(criteriosDaConsulta)
        {
            // The list is bound as given, so its order is the order of the lines. Nothing is
            // sorted or filtered here.
            DataSource = pedidos;
            DefinaColunas("Cliente.RazaoSocial", "Numero", "DataPedido", "Vendedor.Nome");
        }
    }
}
