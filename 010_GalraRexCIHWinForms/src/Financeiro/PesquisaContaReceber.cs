/*
 * Receivables search window. The base class supplies the title, sort field, filters and grid, and
 * this class adds a Saldo column. Each search is delegated to a controller built with this window,
 * which sends its results back through FonteDados.
 */
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.Controle.Criadores;
using GalraRex.Controle.Interfaces.CIH.Financeiro;
using GalraRex.Controle.Interfaces.Controladores.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using JalreDex.CIH_WinForms;

namespace GalraRex.CIH_WinForms.Financeiro
{
    /// <summary>Receivables search, by document, customer or third party.</summary>
    public class PesquisaContaReceber : PesquisaCadastroBase<IContaReceber>, IPesquisaContaReceber
    {
        private readonly IControladorPesquisaContaReceber _controlador;

        public PesquisaContaReceber()
            : base("Pesquisa de Contas a Receber", "NomeEmitido", EFiltrosPesquisa.NumeroDocumento, EFiltrosPesquisa.NomeCliente,
                  EFiltrosPesquisa.NomeDoTerceiro, EFiltrosPesquisa.CNPJTerceiro, EFiltrosPesquisa.NumeroColeta)
        {
            // Column header "Saldo", bound to the Saldo property, 100 wide.
            AdicioneColuna("Saldo", "Saldo", 100);
            // The controller gets this window as its view, which is how it reaches FonteDados.
            _controlador = CriadorControladorPesquisa.CrieControladorPesquisaContaReceber(this);
        }

        public override void ExecutaConsulta()
        {
            // The controller runs the query and fills the grid itself.
            _controlador.PesquisarContaReceber();
        }

        public object FonteDados
        {
            // Write-only property: the controller sets the grid's data source, and nothing reads
            // it back.
            set { ObtenhaGrade().DataSource = value; }
        }
    }
}
