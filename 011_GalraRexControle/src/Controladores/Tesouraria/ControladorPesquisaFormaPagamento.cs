/*
 * Fills the payment-method search screen. The screen is cast to its search interface at
 * construction, and each search sends the filter value and type to a new facade and sets the
 * result as the screen's data source.
 */
using GalraRex.Controle.Interfaces.CIH.Tesouraria;
using GalraRex.Controle.Interfaces.Controladores.Tesouraria;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Criadores.Metadados;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Tesouraria;
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Controladores.Tesouraria
{
    public class ControladorPesquisaFormaPagamento : IControladorPesquisaFormaPagamento
    {
        private IPesquisaFormaPagamento _tela;

        public ControladorPesquisaFormaPagamento(ITela tela)
        {
            _tela = (IPesquisaFormaPagamento)tela;
        }

        public void PesquisaFormaPagamento()
        {
            IFachadaFormaPagamento fachada = CriadorFachadaFormaPagamento.Crie();
            _tela.FonteDados = fachada.ObtenhaFormasPagamento(_tela.ValorFiltro(), _tela.TipoFiltro());
        }
    }
}
