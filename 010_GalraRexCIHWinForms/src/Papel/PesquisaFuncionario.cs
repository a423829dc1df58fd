/*
 * Employee search screen. The base form gets a title and three filters: name, position and city. A
 * controller built from this form runs each query when ExecutaConsulta is called, and FonteDados
 * binds the results to the grid.
 */
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.Controle.Criadores;
using GalraRex.Controle.Interfaces.CIH.Papel.Pesquisa;
using GalraRex.Controle.Interfaces.Controladores.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.CIH_WinForms;

namespace GalraRex.CIH_WinForms.Papel
{
    /// <summary>Employee search (salespeople, drivers), by name, position or city.</summary>
    public class PesquisaFuncionario : PesquisaCadastroBase<IFuncionario>, IPesquisaFuncionario
    {
        private readonly IControladorPesquisaFuncionario _controlador;

        public PesquisaFuncionario()
            : base("Pesquisa de Funcionários", EFiltrosPesquisa.Nome, EFiltrosPesquisa.Cargo, EFiltrosPesquisa.Cidade)
        {
            // The base constructor has already run, so the form is complete when the controller
            // receives it.
            _controlador = CriadorControladorPesquisa.CrieControladorPesquisaFuncionario(this);
        }

        public override void ExecutaConsulta()
        {
            _controlador.PesquisaFuncionario();
        }

        public object FonteDados
        {
            // Write-only: assigning binds the value to the base grid.
            set { ObtenhaGrade().DataSource = value; }
        }
    }
}
