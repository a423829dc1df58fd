/*
 * One order as a row in the order search results: a Selecionado flag the user can set, read-only
 * header data with dates, status, type, collection number, customer, seller, notes and two
 * responsible credentials, and the IPedido the row stands for.
 */
using System;
using System.Windows.Forms;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Seguranca.Interfaces;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao
{
    public interface IRepresentacaoPedidoNaPesquisaPedido
    {
        bool Selecionado { get; set; }

        long Identificador { get; }
        string Numero { get; }
        DateTime DataCadastro { get; }
        ETipoPedido Tipo { get; }
        /// <summary>
        /// Two ICredencial members: this one for follow-up and ResponsavelFaturamento for billing.
        /// </summary>
        ICredencial ResponsavelAcompanhamento { get; }
        ESituacaoPedido Situacao { get; }
        DateTime DataPedido { get; }
        DateTime DataPrevisaoEntrega { get; }
        DateTime DataColeta { get; }
        long NumeroOrdemColeta { get; }
        DateTime DataSaida { get; }
        IClienteLegado Cliente { get; }
        IFuncionario Vendedor { get; }
        string Observacoes { get; }
        DateTime DataUltimaAtualizacao { get; }
        ICredencial ResponsavelFaturamento { get; }
        DateTime DataUltimaMudancaSituacao { get; }
        /// <summary>
        /// The domain order behind the row, returned whole alongside the flattened fields above.
        /// </summary>
        IPedido Pedido { get; }   
    }
}
