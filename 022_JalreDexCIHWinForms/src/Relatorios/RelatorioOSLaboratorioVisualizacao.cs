/*
 * Turns laboratory groups into text: the company name first, then for each group a blank line, the
 * laboratory name, a padded column header, one row per order and that group's count. The company,
 * each Laboratorio and each OrdensServico list are used without null checks.
 */
using System.Collections.Generic;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.TransferenciaDados;

namespace JalreDex.CIH_WinForms.Relatorios
{
    /// <summary>
    /// Service orders of a period grouped by the laboratory that made them.
    /// </summary>
    public class RelatorioOSLaboratorioVisualizacao : VisualizadorRelatorio
    {
        public void ApresentarPreview(IEmpresa empresa, List<DTOOSLaboratorio> ordensServico)
        {
            List<string> linhas = new List<string> { empresa.Nome };
            foreach (DTOOSLaboratorio laboratorio in ordensServico)
            {
                linhas.Add(string.Empty);
                linhas.Add("Laboratório: " + laboratorio.Laboratorio.Nome);
                // Negative widths left-align and pad each field, matching the row format below;
                // longer values are not cut and push later columns to the right.
                linhas.Add(string.Format("  {0,-8} {1,-10} {2,-10} {3,-10} {4,-30} {5}", "OS", "Data", "Entrega", "Status", "Prescritor", "Descrição"));
                foreach (DTOOrdemServico os in laboratorio.OrdensServico)
                    linhas.Add(string.Format("  {0,-8} {1,-10} {2,-10} {3,-10} {4,-30} {5}", os.Codigo, Data(os.Data), Data(os.DataEntrega), os.Status, os.NomePrescritor, os.Descricao));
                linhas.Add("  Total: " + laboratorio.OrdensServico.Count);
            }
            Apresente("Relatório de OS's por Laboratório", linhas);
        }
    }
}
