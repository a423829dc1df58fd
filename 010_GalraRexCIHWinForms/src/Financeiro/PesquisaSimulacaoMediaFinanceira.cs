/*
 * Search window for the saved financial average simulations. The base class holds the filters by
 * description, identifier, date and interest, with "Decricao" as the field name passed to it.
 * Searches are delegated to a controller built with this window, and the results come back into
 * the grid through FonteDados.
 */
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.Controle.Criadores;
using GalraRex.Controle.Interfaces.CIH.Financeiro;
using GalraRex.Controle.Interfaces.Controladores.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using JalreDex.CIH_WinForms;

namespace GalraRex.CIH_WinForms.Financeiro
{
    /// <summary>Search of the saved financial average simulations.</summary>
    public class PesquisaSimulacaoMediaFinanceira : PesquisaCadastroBase<IMediaFinanceira>, IPesquisaSimulacaoMediaFinanceira
    {
        private readonly IControladorPesquisaSimulacaoMediaFinanceira _controlador;

        public PesquisaSimulacaoMediaFinanceira()
            : base("Pesquisa de Simulações de Média Financeira", "Decricao", EFiltrosPesquisa.Descricao, EFiltrosPesquisa.NumeroIdentificador,
                  EFiltrosPesquisa.Data, EFiltrosPesquisa.Juros)
        {
            // Column header "Data", bound to DataSimualacaoMediaFinanceira (the property name as
            // it stands), 100 wide.
            AdicioneColuna("Data", "DataSimualacaoMediaFinanceira", 100);
            // The controller gets this window as its view, which is how it reaches FonteDados.
            _controlador = CriadorControladorPesquisa.CrieControladorPesquisaSimulacaoMediaFinanceira(this);
        }

        public override void ExecutaConsulta()
        {
            // The controller does the query and sets the grid's data source.
            _controlador.PesquisarSimulacao();
        }

        public object FonteDados
        {
            // Write-only property: whatever the controller assigns becomes the grid's data source.
            set { ObtenhaGrade().DataSource = value; }
        }
    }
}
