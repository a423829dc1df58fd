/*
 * Report of clients with their number of orders. The columns are fixed when the report is built,
 * and the rows arrive later through DefinaDadosRelatorio.
 */
using System.Collections.Generic;
using GalraRex.CIH_WinForms.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Representacao.Relatorios;

namespace GalraRex.CIH_WinForms.Movimentacao.Pedidos.Relatorios
{
    /// <summary>
    /// Clients with purchases: per client, the orders it placed.
    /// </summary>
    public class RelatorioPedidoPorClienteComCompra : RelatorioListagem
    {
        public RelatorioPedidoPorClienteComCompra()
        {
            // Pedidos.Count is a nested property path, so each row shows how many orders the
            // client's DTO holds.
            DefinaColunas("RazaoSocialCliente", "CpfCnpjCliente", "FoneCliente", "Pedidos.Count");
        }

        public void DefinaDadosRelatorio(IList<DTODadosRelatorioPedidosPorCliente> dados)
        {
            DataSource = dados;
        }
    }
}
