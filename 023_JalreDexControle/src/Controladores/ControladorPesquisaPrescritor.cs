/*
 * Runs the prescriber search for the screen cast from ITela in the constructor. When the filter
 * text is not empty, the filter value and type go to the prescriber facade and the returned list
 * becomes the grid's data source. An empty filter does nothing, so the previous results stay.
 */
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;

using JalteTia.Apresentacao;
using JalteTia.Apresentacao.Interfaces;

using JalreDex.PrototipoCriador.Interfaces.Fachada;
using JalreDex.PrototipoCriador.Criadores.Fachada;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;


namespace JalreDex.Controle.Controladores
{
    public class ControladorPesquisaPrescritor : IControladorPesquisaPrescritor
    {
        private IPesquisaPrescritor _tela;

        public ControladorPesquisaPrescritor(ITela tela)
        {
            _tela = (IPesquisaPrescritor)tela;
        }

        #region Implementação da Interface IControladorPesquisaPrescritor

        public void PesquisaPrescritor()
        {
            if (!string.IsNullOrEmpty(_tela.ValorFiltro()))
            {
                IFachadaPrescritor fachada = CriadorFachadaPrescritor.CrieFachadaPrescritor();
                _tela.ObtenhaGrade().DataSource = fachada.ObtenhaPrescritors(_tela.ValorFiltro(), _tela.TipoFiltro());
            }
        }

        #endregion
    }
}
