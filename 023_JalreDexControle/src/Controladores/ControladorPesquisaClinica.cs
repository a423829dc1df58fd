/*
 * Runs the clinic search for a search screen. When the filter text is not empty, it asks the
 * clinic facade for clinics matching the filter value and type and binds them to the screen's
 * grid; an empty filter leaves the grid as it was. The screen comes in as an ITela and must
 * implement IPesquisaClinica, or the constructor's cast throws.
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
    public class ControladorPesquisaClinica : IControladorPesquisaClinica
    {
        private IPesquisaClinica _tela;

        public ControladorPesquisaClinica(ITela tela)
        {
            _tela = (IPesquisaClinica)tela;
        }

        #region Implementação da Interface IControladorPesquisaClinica

        public void PesquisaClinica()
        {
            if (!string.IsNullOrEmpty(_tela.ValorFiltro()))
            {
                IFachadaClinica fachada = CriadorFachadaClinica.CrieFachadaClinica();
                _tela.ObtenhaGrade().DataSource = fachada.ObtenhaClinicas(_tela.ValorFiltro(), _tela.TipoFiltro());
            }
        }

        #endregion
    }
}
