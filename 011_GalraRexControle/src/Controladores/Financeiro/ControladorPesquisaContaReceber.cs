/*
 * Runs a receivable search: it reads the filter value and type from the screen, passes them to a
 * newly created financial facade, and puts the result into the screen's data source.
 */
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.Controle.Interfaces.Controladores.Financeiro;
using GalraRex.Controle.Interfaces.CIH.Financeiro;
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Controladores.Financeiro
{
    public class ControladorPesquisaContaReceber : IControladorPesquisaContaReceber
    {
        private IPesquisaContaReceber _tela;

        public ControladorPesquisaContaReceber(ITela tela)
        {
            // The cast throws InvalidCastException when the screen does not implement
            // IPesquisaContaReceber.
            _tela = (IPesquisaContaReceber)tela;
        }

        public void PesquisarContaReceber()
        {
            var fachada = CriadorFachadaFinanceiro.Crie();
            _tela.FonteDados = fachada.ObtenhaDocumentosSimuladorMediaFinanceira(_tela.ValorFiltro(), _tela.TipoFiltro());
        }
    }
}
