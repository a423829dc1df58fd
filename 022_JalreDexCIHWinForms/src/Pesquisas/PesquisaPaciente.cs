/*
 * Patient search form: the base constructor gets the title and the Nome and Codigo filters, no
 * extra column is added, and each query is handed to a controller created with this form as its
 * view.
 */
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalreDex.Controle.Criadores;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.CIH_WinForms
{
    /// <summary>
    /// Pacientes search: its controller fills the grid through the facade.
    /// </summary>
    public class PesquisaPaciente : PesquisaCadastroBase<IPaciente>, IPesquisaPaciente
    {
        private readonly IControladorPesquisaPaciente _ctrl;

        public PesquisaPaciente()
            : base("Pesquisa de Pacientes", EFiltrosPesquisa.Nome, EFiltrosPesquisa.Codigo)
        {
            _ctrl = CriadorControladorPesquisa.CrieControladorPesquisaPaciente(this);
        }

        public override void ExecutaConsulta()
        {
            _ctrl.PesquisaPaciente();
        }
    }
}
