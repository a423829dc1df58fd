// DradaRix person search (namespace DradaRix.CIH_WinForms, missing from the given code; written
// here for the JalreDex screens that open it): by name, CPF or CNPJ, optionally of one kind.
using DradaRix.Controle.Controladores;
using DradaRix.Controle.Interfaces.CIH;
using DradaRix.Controle.Interfaces.Controladores;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalreDex.CIH_WinForms;

namespace DradaRix.CIH_WinForms
{
    public class PesquisaPessoa : PesquisaCadastroBase<IPessoa>, IPesquisaPessoa
    {
        private readonly IControladorPesquisaPessoa _ctrl;

        public PesquisaPessoa(ETipoPessoa tipo)
            : base("Pesquisa de Pessoas", EFiltrosPesquisa.Nome, EFiltrosPesquisa.CPF, EFiltrosPesquisa.CNPJ)
        {
            _ctrl = new ControladorPesquisaPessoa(this, tipo);
        }

        public override void ExecutaConsulta()
        {
            _ctrl.PesquisaPessoa();
        }

        public string ValorFiltroNome()
        {
            return TipoFiltro().Equals(EFiltrosPesquisa.Nome) ? ValorFiltro() : string.Empty;
        }

        public string ValorFiltroCPF()
        {
            return TipoFiltro().Equals(EFiltrosPesquisa.CPF) ? ValorFiltro() : string.Empty;
        }

        public string ValorFiltroCNPJ()
        {
            return TipoFiltro().Equals(EFiltrosPesquisa.CNPJ) ? ValorFiltro() : string.Empty;
        }

        /// <summary>
        /// One value box serves the three filters, so showing the one chosen needs no change.
        /// </summary>
        public void ExibaControleValorPesquisaNome()
        {
        }

        public void ExibaControleValorPesquisaCPF()
        {
        }

        public void ExibaControleValorPesquisaCNPJ()
        {
        }
    }
}
