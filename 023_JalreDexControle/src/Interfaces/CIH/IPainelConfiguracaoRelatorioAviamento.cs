using JalteTia.Apresentacao.Interfaces;

namespace JalreDex.Controle.Interfaces.CIH
{
	/// <summary>
	/// Panel holding the dispensing report settings (periodicity, notification, generation, folder).
	/// </summary>
	public interface IPainelConfiguracaoRelatorioAviamento : ITela
	{
	}
}
