/*
 * Report of clients with their order count. The columns are set in the constructor, and the rows
 * are bound later by DefinaDadosRelatorio.
 */
using System.Collections.Generic;
using GalraRex.CIH_WinForms.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Representacao.Relatorios;

namespace GalraRex.CIH_WinForms.Movimentacao.Pedidos.Relatorios
{
    /// <summary>
    /// Clients without purchases: per client, the orders found for it.
    /// </summary>
    public class RelatorioPedidosPorClienteSemCompra : RelatorioListagem
    {
        public RelatorioPedidosPorClienteSemCompra()
        {
            // Pedidos.Count follows a property path into each DTO, so a client with 3 orders in
            // its list shows 3.
            DefinaColunas("RazaoSocialCliente", "CpfCnpjCliente", "FoneCliente", "Pedidos.Count");
        }

        public void DefinaDadosRelatorio(IList<DTODadosRelatorioPedidosPorCliente> dados)
        {
            DataSource = dados;
        }
    }
}
