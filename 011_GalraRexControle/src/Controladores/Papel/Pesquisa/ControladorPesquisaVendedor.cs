/*
 * Salesperson search through the employee facade: the screen, cast to the salesperson search
 * interface, supplies the search value and filter, and the facade's salesperson list becomes its
 * data source.
 */
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Apresentacao.Interfaces;

using GalraRex.Controle.Interfaces.Controladores.Papel;
using GalraRex.Controle.Interfaces.CIH.Papel.Pesquisa;

namespace GalraRex.Controle.Controladores.Papel.Pesquisa
{
    public class ControladorPesquisaVendedor : IControladorPesquisaVendedor
    {
        private IPesquisaVendedor _tela;

        public ControladorPesquisaVendedor(ITela tela)
        {
            _tela = (IPesquisaVendedor)tela;
        }

        public void PesquiseVendedor()
        {
            IFachadaFuncionario fachadaFuncionario = CriadorFachadaFuncionario.Crie();
            // Both inputs are read again from the screen on each call.
            _tela.FonteDados = fachadaFuncionario.ObtenhaVendedores(_tela.ValorPesquisa,_tela.FiltroPesquisa);
        }      
    }
}
