/*
 * Runs the patient search for the screen cast from ITela in the constructor, which must implement
 * IPesquisaPaciente. Only a non-empty filter is searched: its value and type go to the patient
 * facade, and the result is bound to the grid. An empty filter leaves the grid unchanged.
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
    public class ControladorPesquisaPaciente : IControladorPesquisaPaciente
    {
        private IPesquisaPaciente _tela;

        public ControladorPesquisaPaciente(ITela tela)
        {
            _tela = (IPesquisaPaciente)tela;
        }

        #region Implementação da Interface IControladorPesquisaPaciente

        public void PesquisaPaciente()
        {
            if (!string.IsNullOrEmpty(_tela.ValorFiltro()))
            {
                IFachadaPaciente fachada = CriadorFachadaPaciente.CrieFachadaPaciente();
                _tela.ObtenhaGrade().DataSource = fachada.ObtenhaPacientes(_tela.ValorFiltro(), _tela.TipoFiltro());
            }
        }

        #endregion
    }
}
