/*
 * Lists service orders as a text table: company name, blank line, a padded column header, one row
 * per order, then a total taken from the list's count, shown in the report viewer.
 */
using System.Collections.Generic;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.CIH_WinForms.Relatorios
{
    /// <summary>
    /// Service orders of a period listed with their status.
    /// </summary>
    public class RelatorioOSStatus : VisualizadorRelatorio, IRelatorioOSStatus
    {
        public void ApresenteOrdensServico(IEmpresa empresa, IList<IOrdemServico> listaOrdensServico)
        {
            List<string> linhas = new List<string> { empresa.Nome, string.Empty,
                string.Format("{0,-8} {1,-10} {2,-10} {3,-10} {4}", "OS", "Data", "Entrega", "Status", "Descrição") };
            foreach (IOrdemServico os in listaOrdensServico)
                linhas.Add(string.Format("{0,-8} {1,-10} {2,-10} {3,-10} {4}", os.Codigo, Data(os.Data), Data(os.DataEntrega), os.Status, os.Descricao));
            linhas.Add(string.Empty);
            // An empty list still prints the header and a total of 0.
            linhas.Add("Total de ordens de serviço: " + listaOrdensServico.Count);
            Apresente("Relatório de Ordens de Serviço", linhas);
        }
    }
}
