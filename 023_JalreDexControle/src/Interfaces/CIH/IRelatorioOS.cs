/*
 * Contract for the service order print report.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.Controle.Interfaces.CIH
{
	public interface IRelatorioOS
	{
        /// <summary>
        /// Two overloads render an order with its sale and its RT; the second also takes footer
        /// text in txtRodape.
        /// </summary>
        void ApresentaPrescricao(IOrdemServico Os, IMovimentacao movimentacao, IResponsavelTecnico responsavelTecnico);
        /// <summary>
        /// Sets the logo image separately from the data it renders.
        /// </summary>
        void DefineImagem(System.Drawing.Image Logo);
		void ApresentaPrescricao(IOrdemServico Os, IMovimentacao Venda, IResponsavelTecnico responsavelTecnico, string txtRodape);
    }
}
