/*
 * Prescriber search form: besides Nome and Codigo it offers an Especialidade filter, with a
 * matching Especialidade grid column. Each query is handed to a controller created with this form
 * as its view, stored readonly for ExecutaConsulta.
 */
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalreDex.Controle.Criadores;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.CIH_WinForms
{
    /// <summary>
    /// Prescritores search: its controller fills the grid through the facade.
    /// </summary>
    public class PesquisaPrescritor : PesquisaCadastroBase<IPrescritor>, IPesquisaPrescritor
    {
        private readonly IControladorPesquisaPrescritor _ctrl;

        public PesquisaPrescritor()
            : base("Pesquisa de Prescritores", EFiltrosPesquisa.Nome, EFiltrosPesquisa.Codigo, EFiltrosPesquisa.Especialidade)
        {
            AdicioneColuna("Especialidade", "Especialidade", 150);
            _ctrl = CriadorControladorPesquisa.CrieControladorPesquisaPrescritor(this);
        }

        public override void ExecutaConsulta()
        {
            _ctrl.PesquisaPrescritor();
        }
    }
}
