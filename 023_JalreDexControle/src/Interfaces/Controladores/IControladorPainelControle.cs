using JalteTia.Apresentacao.Pesquisa.Interfaces;

namespace JalreDex.Controle.Interfaces.Controladores
{
	/// <summary>
	/// Controller of the control panel record that configures the dispensing report generation.
	/// </summary>
	public interface IControladorPainelControle : IControladorAbstratoApresentacao
	{
	}
}
