/*
 * Laboratory search form: the base constructor gets the window title and the Nome and Codigo
 * filters, one extra grid column is added, and each query is handed to a controller.
 */
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalreDex.Controle.Criadores;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.CIH_WinForms
{
    /// <summary>
    /// Laboratórios search: its controller fills the grid through the facade.
    /// </summary>
    public class PesquisaLaboratorio : PesquisaCadastroBase<ILaboratorio>, IPesquisaLaboratorio
    {
        private readonly IControladorPesquisaLaboratorio _ctrl;

        public PesquisaLaboratorio()
            : base("Pesquisa de Laboratórios", EFiltrosPesquisa.Nome, EFiltrosPesquisa.Codigo)
        {
            AdicioneColuna("Ramo de Atividade", "RamoAtividade", 150);
            // The controller is built with this form as its view and stored in a readonly field,
            // so ExecutaConsulta always has one to delegate to.
            _ctrl = CriadorControladorPesquisa.CrieControladorPesquisaLaboratorio(this);
        }

        public override void ExecutaConsulta()
        {
            _ctrl.PesquisaLaboratorio();
        }
    }
}
