/*
 * Invoice search screen. The base form gets a title, the "Numero" column and two filters, and an
 * issue-date column is added. A controller built from this form runs each query when
 * ExecutaConsulta is called, and FonteDados binds the results to the grid.
 */
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.Controle.Criadores;
using GalraRex.Controle.Interfaces.CIH.Movimentacao;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.CIH_WinForms;

namespace GalraRex.CIH_WinForms.Movimentacao.Venda
{
    /// <summary>Invoice search, by number or identifier.</summary>
    public class PesquisaNotaFiscal : PesquisaCadastroBase<INotaFiscal>, IPesquisaNotaFiscal
    {
        private readonly IControladorPesquisaNotaFiscal _controlador;

        public PesquisaNotaFiscal()
            : base("Pesquisa de Notas Fiscais", "Numero", EFiltrosPesquisa.Numero, EFiltrosPesquisa.NumeroIdentificador)
        {
            // Added alongside the base's "Numero" column, so the grid shows both the number and
            // the issue date.
            AdicioneColuna("Emissão", "DataEmissao", 100);
            // Created last, once the form and its columns are complete.
            _controlador = CriadorControladorPesquisa.CrieControladorPesquisaNotaFiscal(this);
        }

        public override void ExecutaConsulta()
        {
            _controlador.PesquisaNotaFiscal();
        }

        public object FonteDados
        {
            // Write-only: the assigned value becomes the grid's DataSource.
            set { ObtenhaGrade().DataSource = value; }
        }
    }
}
