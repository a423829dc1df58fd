/*
 * Provides one static factory method for each search controller: patient, prescriber, laboratory,
 * sale, prescription, work order, clinic and technical manager. Each method hands the given screen
 * to a new controller and returns it typed as the matching interface, so callers pick a search by
 * method and never construct the concrete class. No state is kept, and every call returns a fresh
 * controller.
 */
using JalreDex.Controle.Controladores;
using JalreDex.Controle.Interfaces.Controladores;
using JalteTia.Apresentacao.Interfaces;

namespace JalreDex.Controle.Criadores
{
    public class CriadorControladorPesquisa
    {
        public static IControladorPesquisaPaciente CrieControladorPesquisaPaciente(ITela tela)
        {
            return new ControladorPesquisaPaciente(tela);
        }
        public static IControladorPesquisaPrescritor CrieControladorPesquisaPrescritor(ITela tela)
        {
            return new ControladorPesquisaPrescritor(tela);
        }
        public static IControladorPesquisaLaboratorio CrieControladorPesquisaLaboratorio(ITela tela)
        {
            return new ControladorPesquisaLaboratorio(tela);      
        }

        public static IControladorPesquisaVenda CrieControladorPesquisaVenda(ITela tela)
        {
            return new ControladorPesquisaVenda(tela);
        }

        public static IControladorPesquisaPrescricao CrieControladorPesquisaPrescricao(ITela tela)
        {
            return new ControladorPesquisaPrescricao(tela);
        }

        public static IControladorPesquisaOrdemServico CrieControladorPesquisaOrdemServico(ITela tela)
        {
            return new ControladorPesquisaOrdemServico(tela);
        }

        public static IControladorPesquisaClinica CrieControladorPesquisaClinica(ITela tela)
        {
            return new ControladorPesquisaClinica(tela);
        }

        public static IControladorPesquisaResponsavelTecnico CrieControladorPesquisaResponsavelTecnico(ITela tela)
        {
            return new ControladorPesquisaResponsavelTecnico(tela);
        }
    }
}
