/*
 * Receivables search: it reports the typed filter value and its EFiltrosPesquisa kind, takes
 * results through the set-only object FonteDados and returns the chosen IContaReceber.
 */
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;

namespace GalraRex.Controle.Interfaces.CIH.Financeiro
{
    public interface IPesquisaContaReceber
    {
        string ValorFiltro();

        EFiltrosPesquisa TipoFiltro();

        System.Object FonteDados { set; }

        IContaReceber ObtemResultado();

        void ExecutaConsulta();

        void Apresentar();
    }
}
