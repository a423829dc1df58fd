/*
 * Carrier search screen with six filters over names, tax registrations and location. The
 * controller created from this form runs the query when ExecutaConsulta is called. FonteDados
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
    /// <summary>Carrier search, by name, trade name, CNPJ, state registration, city or state.</summary>
    public class PesquisaTransportadora : PesquisaCadastroBase<ITransportadora>, IPesquisaTransportadora
    {
        private readonly IControladorPesquisaTransportadora _controlador;

        public PesquisaTransportadora()
            : base("Pesquisa de Transportadoras", EFiltrosPesquisa.Nome, EFiltrosPesquisa.NomeFantasia, EFiltrosPesquisa.CNPJ,
                EFiltrosPesquisa.InscricaoEstadual, EFiltrosPesquisa.Cidade, EFiltrosPesquisa.UF)
        {
            // Built after the base form is set up with all six filters, and kept for every later
            // query.
            _controlador = CriadorControladorPesquisa.CrieControladorPesquisaTransportadora(this);
        }

        public override void ExecutaConsulta()
        {
            _controlador.PesquisaTransportadora();
        }

        public object FonteDados
        {
            // Write-only: the assigned value becomes the base grid's DataSource.
            set { ObtenhaGrade().DataSource = value; }
        }
    }
}
