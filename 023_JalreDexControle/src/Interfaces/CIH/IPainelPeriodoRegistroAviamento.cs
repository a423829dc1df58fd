/*
 * Exposes a settable list of IPeriodoRegistroAviamento as the panel's grid data.
 */
using System.Collections.Generic;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Apresentacao.Interfaces;

namespace JalreDex.Controle.Interfaces.CIH
{
	public interface IPainelPeriodoRegistroAviamento : ITela
	{
		IList<IPeriodoRegistroAviamento> ObtenhaGrade { get; set; }
	}
}
