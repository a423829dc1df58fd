/*
 * Runs a financial-average simulation search: the screen's filter value and type go to a newly
 * created financial facade, and its result becomes the screen's data source.
 */
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.Controle.Interfaces.Controladores.Financeiro;
using GalraRex.Controle.Interfaces.CIH.Financeiro;
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Controladores.Financeiro
{
    public class ControladorPesquisaSimulacaoMediaFinanceira : IControladorPesquisaSimulacaoMediaFinanceira
    {
        private IPesquisaSimulacaoMediaFinanceira _tela;

        public ControladorPesquisaSimulacaoMediaFinanceira(ITela tela)
        {
            // The cast throws InvalidCastException if the screen passed in does not implement
            // IPesquisaSimulacaoMediaFinanceira.
            _tela = (IPesquisaSimulacaoMediaFinanceira)tela;
        }

        public void PesquisarSimulacao()
        {
            var fachada = CriadorFachadaFinanceiro.Crie();
            _tela.FonteDados = fachada.ObtenhaSimuladorMediaFinanceira(_tela.ValorFiltro(), _tela.TipoFiltro());
        }
    }
}
