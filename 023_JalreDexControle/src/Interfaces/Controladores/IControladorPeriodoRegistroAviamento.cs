/*
 * Presentation controller that holds the current IPeriodoRegistroAviamento.
 */
using JalteTia.Apresentacao.Pesquisa.Interfaces;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.Controle.Interfaces.Controladores
{
	public interface IControladorPeriodoRegistroAviamento : IControladorAbstratoApresentacao
	{
        /// <summary>
        /// Settable, so callers can read and replace the period directly.
        /// </summary>
        IPeriodoRegistroAviamento PeriodoRegistroAviamento { get; set; }
	}
}
