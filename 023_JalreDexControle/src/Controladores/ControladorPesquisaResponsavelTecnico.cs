/*
 * Runs the technical responsible search for the screen cast from ITela in the constructor. A
 * non-empty filter is sent with its type to the technical responsible facade, and the result
 * becomes the grid's data source; an empty filter leaves the grid as it was. The term screen's
 * controller shows a form of this interface through Apresentar and reads the choice with
 * ObtemResultado.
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
    public class ControladorPesquisaResponsavelTecnico : IControladorPesquisaResponsavelTecnico
    {
        private IPesquisaResponsavelTecnico _tela;

        public ControladorPesquisaResponsavelTecnico(ITela tela)
        {
            _tela = (IPesquisaResponsavelTecnico)tela;
        }

        #region Implementação da Interface IControladorPesquisaResponsavelTecnico

        public void PesquisaResponsavelTecnico()
        {
            if (!string.IsNullOrEmpty(_tela.ValorFiltro()))
            {
                IFachadaResponsavelTecnico fachada = CriadorFachadaResponsavelTecnico.CrieFachadaResponsavelTecnico();
                _tela.ObtenhaGrade().DataSource = fachada.ObtenhaResponsaveisTecnicos(_tela.ValorFiltro(), _tela.TipoFiltro());
            }
        }

        #endregion
    }
}
