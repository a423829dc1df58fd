/*
 * Order search dialog contract joining IPesquisa with the three criteria slots of
 * ICriterioPesquisaPedido. It returns one IPedido or a list in multi-select mode, fills its status
 * choices, limits what is shown by EFiltroPedidos for status and type, clears the query, and hands
 * back the active criteria as a dictionary.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using System.Collections;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Valorados;

namespace GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.Pesquisa
{
    public interface IPesquisaPedido:
        IPesquisa, ICriterioPesquisaPedido
    {        
        IPedido ObtemResultado();
        IList<IPedido> ObtemResultados();
        void SelecionarPedido();
        void PreencherSituacoes();
        void ModoSelecaoMultipla(bool ativar);
        object FonteDados { get; set; }
        string BarraStatus { get; set; }
        void MostrarSomente(EFiltroPedidos situacoes, EFiltroPedidos tiposPedido);


        /// <summary>
        /// Keyed by EFiltrosPesquisa, so each filter type appears at most once in the result.
        /// </summary>
        IDictionary<EFiltrosPesquisa,ValoresPesquisa> ObtenhaCriteriosDaConsulta();
        void LimparConsultaPedido();
    }
}
