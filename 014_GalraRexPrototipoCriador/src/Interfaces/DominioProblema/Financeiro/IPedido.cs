using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Seguranca.Interfaces;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro
{
    /// <summary>
    /// Order header; clones must be marked through IsCloned so copies can be told apart from stored
    /// orders.
    /// </summary>
    public interface IPedido : ICloneable
    {
        long Identificador { get; set; }
        /// <summary>
        /// Order this one was derived from, such as the source of a transfer; null when there is
        /// none.
        /// </summary>
        IPedido Origem { get; set; }
        string Numero { get; set; }
        IEmpresa Empresa { get; set; }
        DateTime DataCadastro { get; set; }
        ETipoPedido Tipo { get; set; }

        /// <summary>
        /// Credencial do cliente responsável pelo acompanhamento do pedido
        /// </summary>
        ICredencial ResponsavelAcompanhamento { get; set; }
        /// <summary>
        /// Current order state; DataUltimaMudancaSituacao should change along with it.
        /// </summary>
        ESituacaoPedido Situacao { get; set; }
        DateTime DataUltimaMudancaSituacao { get; set; }
        /// <summary>
        /// Credencial funcionário responsável pela a venda na mão do vendedor
        /// </summary>
        ICredencial ResponsavelFaturamento { get; set; }
        /// <summary>
        /// Data em que o pedido foi feito
        /// </summary>
        DateTime DataPedido { get; set; }
        /// <summary>
        /// Data em que o pedido esta programado para ser entregue
        /// </summary>
        DateTime DataPrevisaoEntrega { get; set; }
        /// <summary>
        /// Data em que o pedido foi colhido pelo vendedor
        /// </summary>
        DateTime DataColeta { get; set; }
        /// <summary>
        /// Numero da coleta que o pedido foi colhido
        /// </summary>
        long NumeroOrdemColeta { get; set; }
        /// <summary>
        /// Data de saída do pedido
        /// </summary>
        DateTime DataSaida { get; set; }
        /// <summary>
        /// Cliente legado - direciona para uma empresa
        /// </summary>
        IClienteLegado Cliente { get; set; }
        /// <summary>
        /// Funcionario do Cliente legado -  vendedor
        /// </summary>
        IFuncionario Vendedor { get; set; }
        string Observacoes { get; set; }
        /// <summary>
        /// Sized items of the order; totals and prices below are computed from this list.
        /// </summary>
        IList<IItemPedido> Itens { get; set; }

        /// <summary>
        /// Surcharge applied on the order's sale total, on top of any item-level surcharges.
        /// </summary>
        IDescontoAcrescimo AcrescimoPrecoVenda { get; set; }
        IDescontoAcrescimo DescontoPrecoVenda { get; set; }

        decimal PrecoCompra();
        decimal PrecoVenda();
        /// <summary>
        /// Sale price after the order-level discount and surcharge are applied.
        /// </summary>
        decimal PrecoVendaLiquido();

        bool Enviado { get; set; }
        DateTime DataUltimoEnvio { get; set; }
        DateTime DataUltimaAtualizacao { get; set; }

        /// <summary>
        /// Sum of the boxes over all items.
        /// </summary>
        decimal TotalCaixas();
        decimal TotalPares();
        /// <summary>
        /// Difference between totals, computed by the implementation.
        /// </summary>
        decimal Diferenca();

        /// <summary>
        /// Checks the order and returns its warnings; an empty list means no warnings were found.
        /// </summary>
        IList<EAvisoPedido> Verificar();
        IList<IItemPedido> ItensComAviso();

        /// <summary>
        /// Set on copies produced through Clone.
        /// </summary>
        bool IsCloned { get; set; }

        /// <summary>
        /// Marks orders created by moving items between orders.
        /// </summary>
        bool PedidoDeTransferencia { get; set; }
    }
}
