/*
 * Shows a service order's prescription lines through the inherited Apresente, titled with the
 * order's code; for an order coded 42 the title reads "Receituário da Ordem de Serviço 42".
 */
using JalreDex.CIH_WinForms.Relatorios;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.CIH_WinForms
{
    /// <summary>
    /// Preview of the prescription data of a service order.
    /// </summary>
    public class FrmPrintPreviewOrdemServicoPrescricao : VisualizadorRelatorio, IFrmPrintPreviewOrdemServicoPrescricao
    {
        public void VisualizarDadosReceituario(IOrdemServico ordemServico)
        {
            Apresente("Receituário da Ordem de Serviço " + ordemServico.Codigo, LinhasPrescricao(ordemServico.Prescricao));
        }
    }
}
