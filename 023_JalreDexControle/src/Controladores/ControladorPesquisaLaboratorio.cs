/*
 * Runs the laboratory search for a screen that the constructor casts from ITela and that must
 * implement IPesquisaLaboratorio. A non-empty filter sends its value and type to the laboratory
 * facade and binds the result to the grid. An empty filter changes nothing.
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
    public class ControladorPesquisaLaboratorio : IControladorPesquisaLaboratorio
    {
        private IPesquisaLaboratorio _tela;

        public ControladorPesquisaLaboratorio(ITela tela)
        {
            _tela = (IPesquisaLaboratorio)tela;
        }

        #region Implementação da Interface IControladorPesquisaLaboratorio

        public void PesquisaLaboratorio()
        {
            if (!string.IsNullOrEmpty(_tela.ValorFiltro()))
            {
                IFachadaLaboratorio fachada = CriadorFachadaLaboratorio.CrieFachadaLaboratorio();
                _tela.ObtenhaGrade().DataSource = fachada.ObtenhaLaboratorios(_tela.ValorFiltro(), _tela.TipoFiltro());

                // Focus moves to the grid only when it has rows, so an empty result keeps focus
                // where it was.
                if (_tela.ObtenhaGrade().Count > 0)
                    _tela.SetFocusGrade();
            }
        }

        #endregion
    }
}
