/*
 * Order search criteria held in three parallel slots, numbered 1 to 3. Each slot has its own
 * filter choice, text, date range, order status and order type. IPesquisaPedido and
 * IPesquisaPedido_UC both extend this interface, so every order search screen carries the same
 * three slots.
 */
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using System;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao
{
    public interface ICriterioPesquisaPedido
    {
        EFiltrosPesquisa FiltroSelecionado1 { get; set; }
        string CriterioTexto1 { get; set; }
        DateTime CriterioDataInicial1 { get; set; }
        DateTime CriterioDataFinal1 { get; set; }
        ESituacaoPedido CriterioSituacao1 { get; set; }
        ETipoPedido CriterioTipoPedido1 { get; set; }

        /// <summary>
        /// Slot 2 mirrors slot 1 member for member, as slot 3 does below; a criterion added to one
        /// slot needs adding to all three to keep them parallel.
        /// </summary>
        EFiltrosPesquisa FiltroSelecionado2 { get; set; }
        string CriterioTexto2 { get; set; }
        DateTime CriterioDataInicial2 { get; set; }
        DateTime CriterioDataFinal2 { get; set; }
        ESituacaoPedido CriterioSituacao2 { get; set; }
        ETipoPedido CriterioTipoPedido2 { get; set; }

        EFiltrosPesquisa FiltroSelecionado3 { get; set; }
        string CriterioTexto3 { get; set; }
        DateTime CriterioDataInicial3 { get; set; }
        DateTime CriterioDataFinal3 { get; set; }
        ESituacaoPedido CriterioSituacao3 { get; set; }
        ETipoPedido CriterioTipoPedido3 { get; set; }
    }
}
