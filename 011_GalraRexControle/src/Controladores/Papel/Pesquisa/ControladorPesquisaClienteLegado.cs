using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Apresentacao.Interfaces;

using GalraRex.Controle.Interfaces.Controladores.Papel;
using GalraRex.Controle.Interfaces.CIH.Papel.Pesquisa;

namespace GalraRex.Controle.Controladores.Papel.Pesquisa
{
    /// <summary>
    /// Implementa a classe concreta do padrão GRASP Expert referente ao comportamento
    /// e a atividade de Pesquisa de Clientes Legados do sistema.
    /// Classe de Responsabilidade dos Padrões GRASP: Controller
    /// </summary>
    public class ControladorPesquisaClienteLegado : IControladorPesquisaClienteLegado
    {
        private IPesquisaClienteLegado _tela;

        public ControladorPesquisaClienteLegado(ITela tela)
        {
            // The screen must implement IPesquisaClienteLegado, or the cast throws at
            // construction.
            _tela = (IPesquisaClienteLegado)tela;
        }


        public void PesquisaCliente()
        {
            IFachadaCliente fachadaCliente = CriadorFachadaCliente.Crie();
            // Filter value, filter type and the selected customer type are all passed through
            // unchanged to the customer facade.
            _tela.FonteDados = fachadaCliente.ObtenhaClientesLegados(_tela.ValorFiltro(),_tela.TipoFiltro(),_tela.TipoClienteSelecionado());
        }
    }
}
