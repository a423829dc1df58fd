/*
 * Static factory that returns a new person registration controller for the given screen; the
 * private constructor keeps the class from being instantiated.
 */
using DradaRix.Controle.Controladores;
using DradaRix.Controle.Interfaces.Controladores;
using JalteTia.Apresentacao.Interfaces;

namespace DradaRix.Controle.Criadores
{
	public class CriadorContoladorCadastroPessoa
	{
		private CriadorContoladorCadastroPessoa()
		{
		}

		public static IControladorCadastroPessoa Crie(ITela tela)
		{
			return new ControladorCadastroPessoa(tela);
		}
	}
}
