/*
 * Common search screen contract that the entity-specific search screens below extend.
 */
using JalteTia.Apresentacao.Interfaces;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.Controle.Interfaces.CIH
{
	public interface IPesquisa : ITela
	{
		void ExecutaConsulta();
		void Apresentar();
		void SetFocusGrade();
	}
}
