/*
 * A group of order items as a row on the billing screen: a selection flag, read-only code, name
 * and pair count, the invoice tied to the group with its issue and dispatch dates, the underlying
 * IGrupoItensPedido and its item rows.
 */
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;

namespace GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao
{
    public interface IGrupoItensPedidoNaTelaFaturamento
    {
        bool Selecionado { get; set; }
        long Codigo { get; }
        string Nome { get; }
        decimal NumeroPares { get; }
        /// <summary>
        /// The invoice id and the two dates are settable while NumeroNotaFiscal and Nota are
        /// read-only, so the screen assigns an invoice by id and reads its number and object back.
        /// </summary>
        string IdNotaFiscal { get; set; }
        string NumeroNotaFiscal { get; }
        DateTime DataEmissao { get; set; }
        DateTime DataDespacho { get; set; }
        INotaFiscal Nota { get; }

        IGrupoItensPedido GrupoItens { get; }
        IList<IRepresentacaoItemPedidoNaTelaFaturamento> Itens { get; }

    }
}
