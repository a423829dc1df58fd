/*
 * Shows the prescription data of a single IOrdemServico in a print preview screen.
 */
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Apresentacao.Interfaces;

namespace JalreDex.Controle.Interfaces.CIH
{
	public interface IFrmPrintPreviewOrdemServicoPrescricao : ITela
	{
		void VisualizarDadosReceituario(IOrdemServico ordemServico);
	}
}
