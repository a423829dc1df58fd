/*
 * Static factory methods, each returning a new search controller for people, addresses,
 * neighbourhoods or users, bound to the screen passed in; nothing is cached, so every call creates
 * a separate controller.
 */
using DradaRix.Controle.Controladores;
using DradaRix.Controle.Interfaces.Controladores;
using JalteTia.Apresentacao.Interfaces;

namespace DradaRix.Controle.Criadores
{
	public class CriadorControladorPesquisa
	{
		public static IControladorPesquisaPessoa CrieControladorPesquisaPessoa(ITela tela)
		{
			return new ControladorPesquisaPessoa(tela);
		}

		public static IControladorPesquisaEndereco CrieControladorPesquisaEndereco(ITela tela)
		{
			return new ControladorPesquisaEndereco(tela);
		}

		public static IControladorPesquisaBairro CrieControladorPesquisaBairro(ITela tela)
		{
			return new ControladorPesquisaBairro(tela);
		}

		public static IControladorPesquisaUsuario CrieControladorPesquisaUsuario(ITela tela)
		{
			return new ControladorPesquisaUsuario(tela);
		}
	}
}
