/*
 * Employee search controller: it keeps the screen cast to the employee search interface and, on
 * each search, asks the employee facade for matches to the screen's filter value and type.
 */
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Apresentacao.Interfaces;

using GalraRex.Controle.Interfaces.CIH.Papel.Pesquisa;
using GalraRex.Controle.Interfaces.Controladores.Papel;

namespace GalraRex.Controle.Controladores.Papel.Pesquisa
{
    public class ControladorPesquisaFuncionario : IControladorPesquisaFuncionario
    {
        private IPesquisaFuncionario _tela;

        public ControladorPesquisaFuncionario(ITela tela)
        {
            _tela = (IPesquisaFuncionario)tela;
        }

        public void PesquisaFuncionario()
        {
            IFachadaFuncionario fachadaFuncionario = CriadorFachadaFuncionario.Crie();
            // The facade result replaces the screen's data source outright.
            _tela.FonteDados = fachadaFuncionario.ObtenhaFuncionarios(_tela.ValorFiltro(),_tela.TipoFiltro());
        }
    }
}
