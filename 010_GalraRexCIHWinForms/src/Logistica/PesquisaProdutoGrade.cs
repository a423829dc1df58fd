/*
 * Product search window with eight filters and an extra Referência column. Unlike the other
 * searches here, the base constructor gets no sort field name. Searches go to a controller built
 * with this window. It sets the grid's data through FonteDados and the window caption through
 * BarraStatus.
 */
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.Controle.Criadores;
using GalraRex.Controle.Interfaces.CIH.Logistica;
using GalraRex.Controle.Interfaces.Controladores.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using JalreDex.CIH_WinForms;

namespace GalraRex.CIH_WinForms.Logistica
{
    /// <summary>Product search of the order items, by description, code, reference, bar code,
    /// brand, supplier or group; BarraStatus is the window's caption line.</summary>
    public class PesquisaProdutoGrade : PesquisaCadastroBase<IProdutoGrade>, IPesquisaProdutoGrade
    {
        private readonly IControladorPesquisaProdutoGrade _controlador;

        public PesquisaProdutoGrade()
            : base("Pesquisa de Produtos", EFiltrosPesquisa.Descricao, EFiltrosPesquisa.Codigo, EFiltrosPesquisa.Referencia,
                EFiltrosPesquisa.CodigoBarra, EFiltrosPesquisa.Marca, EFiltrosPesquisa.Fornecedor, EFiltrosPesquisa.CodigoGrupo, EFiltrosPesquisa.NomeGrupo)
        {
            // Column header "Referência", bound to the Referencia property, 100 wide.
            AdicioneColuna("Referência", "Referencia", 100);
            // The controller gets this window as its view, which is how it reaches FonteDados and
            // BarraStatus.
            _controlador = CriadorControladorPesquisa.CrieControladorPesquisaProdutoGrade(this);
        }

        public override void ExecutaConsulta()
        {
            // The controller runs the query and pushes its results back through FonteDados.
            _controlador.PesquisaProdutoGrade();
        }

        public object FonteDados
        {
            // Write-only property: whatever the controller assigns becomes the grid's data source.
            set { ObtenhaGrade().DataSource = value; }
        }

        public string BarraStatus
        {
            // Reading and writing go straight to the window's Text, so a status set by the
            // controller replaces the title.
            get { return Text; }
            set { Text = value; }
        }
    }
}
