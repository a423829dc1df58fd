/*
 * Carrier search controller: it holds the screen as the carrier search interface and fills its
 * data source from the carrier facade using the current filter value and filter type.
 */
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Papel;
using JalteTia.Apresentacao.Interfaces;

using GalraRex.Controle.Interfaces.CIH.Papel.Pesquisa;
using GalraRex.Controle.Interfaces.Controladores.Papel;

namespace GalraRex.Controle.Controladores.Papel.Pesquisa
{
    public class ControladorPesquisaTransportadora : IControladorPesquisaTransportadora
    {
        private IPesquisaTransportadora _tela;

        public ControladorPesquisaTransportadora(ITela tela)
        {
            // A screen that does not implement that interface makes this cast throw.
            _tela = (IPesquisaTransportadora)tela;
        }

        public void PesquisaTransportadora()
        {
            IFachadaTransportadora fachadaTransportadora = CriadorFachadaTransportadora.Crie();
            _tela.FonteDados = fachadaTransportadora.ObtenhaTransportadoras(_tela.ValorFiltro(), _tela.TipoFiltro());
        }
    }
}
