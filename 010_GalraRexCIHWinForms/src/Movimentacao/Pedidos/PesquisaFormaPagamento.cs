/*
 * Search screen for payment methods. The base form gets a title, the "Descricao" column and the
 * description filter, and a factory builds the search controller from this form. ExecutaConsulta
 * hands the query to that controller, and FonteDados binds results to the grid.
 */
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.Controle.Criadores;
using GalraRex.Controle.Interfaces.CIH.Tesouraria;
using GalraRex.Controle.Interfaces.Controladores.Tesouraria;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.CIH_WinForms;

namespace GalraRex.CIH_WinForms.Movimentacao.Pedidos
{
    /// <summary>Payment method search, by description.</summary>
    public class PesquisaFormaPagamento : PesquisaCadastroBase<IFormaPagamento>, IPesquisaFormaPagamento
    {
        /// <summary>
        /// Built once in the constructor, and every query goes through it.
        /// </summary>
        private readonly IControladorPesquisaFormaPagamento _controlador;

        public PesquisaFormaPagamento()
            : base("Pesquisa de Formas de Pagamento", "Descricao", EFiltrosPesquisa.Descricao)
        {
            // The base constructor has already run, so the controller receives a form that is
            // fully set up.
            _controlador = CriadorControladorPesquisa.CrieControladorPesquisaFormaPagamento(this);
        }

        public override void ExecutaConsulta()
        {
            _controlador.PesquisaFormaPagamento();
        }

        public object FonteDados
        {
            // Write-only: whatever is assigned becomes the base grid's DataSource.
            set { ObtenhaGrade().DataSource = value; }
        }
    }
}
