/*
 * Salesperson search screen. Besides running queries through its controller, it exposes the chosen
 * filter and the typed value as properties. Both are read from the base form on each access.
 */
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.Controle.Criadores;
using GalraRex.Controle.Interfaces.CIH.Papel.Pesquisa;
using GalraRex.Controle.Interfaces.Controladores.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.CIH_WinForms;

namespace GalraRex.CIH_WinForms.Papel
{
    /// <summary>Salesperson search, by name or code.</summary>
    public class PesquisaVendedor : PesquisaCadastroBase<IVendedor>, IPesquisaVendedor
    {
        private readonly IControladorPesquisaVendedor _controlador;

        public PesquisaVendedor()
            : base("Pesquisa de Vendedores", EFiltrosPesquisa.Nome, EFiltrosPesquisa.Codigo)
        {
            // Created from the finished form and kept for every query.
            _controlador = CriadorControladorPesquisa.CrieControladorPesquisaVendedor(this);
        }

        public override void ExecutaConsulta()
        {
            _controlador.PesquiseVendedor();
        }

        public EFiltrosPesquisa FiltroPesquisa
        {
            // Computed on each read, so it reflects the filter chosen at the moment it is read.
            get { return TipoFiltro(); }
        }

        public string ValorPesquisa
        {
            // Read from the base form each time, so it returns the text as typed when read.
            get { return ValorFiltro(); }
        }

        public object FonteDados
        {
            // Write-only: assigning binds the value to the base grid.
            set { ObtenhaGrade().DataSource = value; }
        }
    }
}
