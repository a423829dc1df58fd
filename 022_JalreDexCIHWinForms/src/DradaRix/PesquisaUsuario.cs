// DradaRix user search (namespace DradaRix.CIH_WinForms, missing from the given code; written
// here for the technical manager screen that opens it): the system's credentials by login.
using DradaRix.Controle.Criadores;
using DradaRix.Controle.Interfaces.CIH;
using DradaRix.Controle.Interfaces.Controladores;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalreDex.CIH_WinForms;
using JalteTia.Seguranca.Interfaces;

namespace DradaRix.CIH_WinForms
{
    public class PesquisaUsuario : PesquisaCadastroBase<ICredencial>, IPesquisaUsuario
    {
        private readonly IControladorPesquisaUsuario _ctrl;

        public PesquisaUsuario()
            : base("Pesquisa de Usuários", "Login", EFiltrosPesquisa.Nome, EFiltrosPesquisa.Codigo)
        {
            _ctrl = CriadorControladorPesquisa.CrieControladorPesquisaUsuario(this);
        }

        public override void ExecutaConsulta()
        {
            _ctrl.PesquisaUsuario();
        }

        public object FonteDados
        {
            set { ObtenhaGrade().DataSource = value; }
        }
    }
}
