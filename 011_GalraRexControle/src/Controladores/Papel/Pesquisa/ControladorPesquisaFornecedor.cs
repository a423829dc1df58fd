/*
 * Supplier search controller: the screen passed in is cast to the supplier search interface, and
 * each search sends its filter value and filter type to the supplier facade.
 */
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Papel;
using JalteTia.Apresentacao.Interfaces;

using GalraRex.Controle.Interfaces.CIH.Papel.Pesquisa;
using GalraRex.Controle.Interfaces.Controladores.Papel;

namespace GalraRex.Controle.Controladores.Papel.Pesquisa
{
    public class ControladorPesquisaFornecedor : IControladorPesquisaFornecedor
    {
        private IPesquisaFornecedor _tela;

        public ControladorPesquisaFornecedor(ITela tela)
        {
            // The cast throws InvalidCastException if the screen does not implement that
            // interface.
            _tela = (IPesquisaFornecedor)tela;
        }

        public void PesquisaFornecedor()
        {
            IFachadaFornecedor fachadaFornecedor = CriadorFachadaFornecedor.Crie();
            _tela.FonteDados = fachadaFornecedor.ObtenhaFornecedores(_tela.ValorFiltro(),_tela.TipoFiltro());
        }
    }
}
