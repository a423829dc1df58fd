/*
 * Searches user credentials. The screen's filter value and type go to a newly created credential
 * facade, and the result is set as the screen's data source. Unlike the other search controllers
 * here, an empty filter still runs the search.
 */
using DradaRix.Controle.Interfaces;
using DradaRix.Controle.Interfaces.Controladores;
using DradaRix.Controle.Interfaces.CIH;
using JalteTia.Apresentacao.Interfaces;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using DradaRix.PrototipoCriador.Interfaces.Fachada;

namespace DradaRix.Controle.Controladores
{
    public class ControladorPesquisaUsuario : IControladorPesquisaUsuario
    {
        private IPesquisaUsuario _tela;

        public ControladorPesquisaUsuario(ITela tela)
        {
            _tela = (IPesquisaUsuario)tela;
        }

        public void PesquisaUsuario()
        {
            IFachadaCredencial fachada = CriadorFachadaCredencial.Crie();
            _tela.FonteDados = fachada.ObtenhaCredenciais(_tela.ValorFiltro(), _tela.TipoFiltro());
        }
    }
}
