/*
 * Same shape as the receivables search but for IMediaFinanceira and without ExecutaConsulta;
 * results arrive through the set-only object FonteDados.
 */
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;

namespace GalraRex.Controle.Interfaces.CIH.Financeiro
{
    public interface IPesquisaSimulacaoMediaFinanceira
    {
        string ValorFiltro();

        EFiltrosPesquisa TipoFiltro();

        IMediaFinanceira ObtemResultado();

        void Apresentar();

        System.Object FonteDados { set; }
    }
}
