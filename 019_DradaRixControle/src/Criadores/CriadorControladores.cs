/*
 * Static factory methods for three controllers: the MunicipioSetec updater, which takes no screen,
 * the MunicipioSetec screen controller and the settings controller, each built new on every call.
 */
using DradaRix.Controle.Controladores;
using DradaRix.Controle.Interfaces.CIH;
using DradaRix.Controle.Interfaces.Controladores;
using JalteTia.Apresentacao.Interfaces;

namespace DradaRix.Controle.Criadores
{
	public class CriadorControladores
	{
		public static IControladorAtualizadorMunicipioSetec CrieControladorAtualizadorMunicipioSetec()
		{
			return new ControladorAtualizadorMunicipioSetec();
		}

		public static IControladorTelaMunicipioSetec CrieControladorTelaMunicipioSetec(ITelaCodigosMunicipiosSetec tela)
		{
			return new ControladorTelaMunicipioSetec(tela);
		}

		public static IControladorConfiguracoes CrieControladorConfiguracoes(ITela tela)
		{
			return new ControladorConfiguracoes(tela);
		}
	}
}
