using System.Collections.Generic;
using GalraRex.CIH_WinForms.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;

namespace GalraRex.CIH_WinForms.Movimentacao.Pedidos.Relatorios
{
    /// <summary>
    /// Orders by salesperson: one line per order handed to it in DataSource; with none it has no
    /// results.
    /// </summary>
    public class RelatorioPedidosPorVendedor : RelatorioListagem
    {
        public RelatorioPedidosPorVendedor()
        {
            DataSource = new List<IPedido>();
            DefinaColunas("Vendedor.Nome", "Numero", "DataPedido", "Cliente.RazaoSocial");
        }

        public bool ExistemResultados => Linhas.Count > 0;
    }
}
