/*
 * Models an order holding its items and an order-level sale discount and surcharge, and totals
 * them. Pairs and boxes are summed from the items; gross sale and purchase prices skip cancelled
 * items and, except for Entrada and Saida orders, returned ones. PrecoVendaLiquido applies the
 * order-level adjustments to the gross sale total, Diferenca sets it against the purchase total,
 * and Verificar combines item warnings with an order-level price check. The copying constructor
 * builds a new open order from an existing one with cloned, reset items, while Clone copies the
 * order with its Identificador.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Enumeradores;
using JalteTia.Seguranca.Contexto;
using JalteTia.Seguranca.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.DominioProblema.Movimentacao.Representacao
{
    [Serializable]
    public class Pedido : IPedido, ICloneable
    {
        /// <summary>
        /// Leaves Itens null, which the total methods treat as 0.
        /// </summary>
        public Pedido()
        {
            Situacao = ESituacaoPedido.EmAberto;
        }

        /// <summary>
        /// Identificador, Empresa, DataCadastro, DataUltimaAtualizacao, ResponsavelFaturamento,
        /// Enviado and DataUltimoEnvio keep their defaults. Origem points back at the source, the
        /// follow-up owner is the current principal's credential and the status clock restarts now.
        /// The adjustment objects are shared with the source rather than copied.
        /// </summary>
        public Pedido(IPedido pedido)
        {
            Numero = pedido.Numero;
            Origem = pedido;
            Tipo = pedido.Tipo;
            ResponsavelAcompanhamento = ContextoPrincipal.Principal.Credencial;
            Situacao = ESituacaoPedido.EmAberto;
            DataUltimaMudancaSituacao = DateTime.Now;
            DataPedido  = pedido.DataPedido;
            DataPrevisaoEntrega = pedido.DataPrevisaoEntrega;
            DataColeta = pedido.DataColeta;
            NumeroOrdemColeta = pedido.NumeroOrdemColeta;
            DataSaida = pedido.DataSaida;
            Cliente = pedido.Cliente;
            Vendedor = pedido.Vendedor;
            Observacoes = pedido.Observacoes;
            PedidoDeTransferencia = pedido.PedidoDeTransferencia;
            // The items are cloned, as Clone does, so resetting them below leaves the source
            // order's items as they were.
            Itens = pedido.Itens.Select(it => (IItemPedido)((ICloneable)it).Clone()).ToList();
            // After this loop every copied item has Codigo 0, so under ItemPedido.Equals they
            // compare equal to each other until codes are assigned.
            foreach (IItemPedido itemPedido in Itens)
            {
                itemPedido.Codigo = 0;
                itemPedido.Impresso = false;
                itemPedido.Pedido = null;
                itemPedido.Situacao = ESituacaoPedido.EmAberto;
                itemPedido.NotaFiscal = null;
                itemPedido.UltimaMudancaSituacaoManual = false;
            }
            AcrescimoPrecoVenda = pedido.AcrescimoPrecoVenda;
            DescontoPrecoVenda = pedido.DescontoPrecoVenda;
        }

        public bool IsCloned { get; set; }
        public bool PedidoDeTransferencia { get; set; }
        public IFuncionario Vendedor { get; set; }
        public string Observacoes { get; set; }
        public long Identificador { get; set; }
        public IPedido Origem { get; set; }
        public string Numero { get; set; }
        public IEmpresa Empresa { get; set; }
        public DateTime DataCadastro { get; set; }
        public ETipoPedido Tipo { get; set; }
        public ICredencial ResponsavelAcompanhamento { get; set; }
        public ESituacaoPedido Situacao { get; set; }
        public DateTime DataUltimaMudancaSituacao { get; set; }
        public ICredencial ResponsavelFaturamento { get; set; }
        public DateTime DataPedido { get; set; }
        public DateTime DataPrevisaoEntrega { get; set; }
        public DateTime DataColeta { get; set; }
        public long NumeroOrdemColeta { get; set; }
        public DateTime DataSaida { get; set; }
        public IClienteLegado Cliente { get; set; }
        public IList<IItemPedido> Itens { get; set; }
        public IDescontoAcrescimo AcrescimoPrecoVenda { get; set; }
        public IDescontoAcrescimo DescontoPrecoVenda { get; set; }
        public DateTime DataUltimaAtualizacao { get; set; }

        /// <summary>
        /// Both adjustments are computed on the same gross sale total: 200 with surcharge
        /// Calcular(200) = 10 and discount Calcular(200) = 20 gives 190. Both adjustment properties
        /// must be non-null.
        /// </summary>
        public decimal PrecoVendaLiquido()
        {
            decimal precoVenda = PrecoVenda();
            return precoVenda + AcrescimoPrecoVenda.Calcular(precoVenda) - DescontoPrecoVenda.Calcular(precoVenda);
        }

        public bool Enviado { get; set; }
        public DateTime DataUltimoEnvio { get; set; }

        public decimal TotalCaixas()
        {
            decimal total = 0;
            if (Itens == null)
                return total;

            foreach (IItemPedido item in Itens)
            {
                total = total + item.TotalCaixas();
            }
            return total;
        }

        public decimal TotalPares()
        {
            decimal total = 0;
            if (Itens == null)
                return total;

            foreach (IItemPedido item in Itens)
            {
                total = total + item.TotalPares();
            }
            return total;
        }

        public decimal PrecoCompra()
        {
            decimal total = 0;
            if (Itens == null)
                return total;

            // Cancelled items never count; returned (Devolvido) items count only when Tipo is set
            // and is Entrada or Saida. Example: items of 100 open, 50 returned and 30 cancelled
            // total 100 for other types and 150 for Entrada.
            bool ignorarCancelados = !EnumeradorAbstrato<ETipoPedido>.IsNull(Tipo) && (Tipo.Equals(ETipoPedido.Entrada) || Tipo.Equals(ETipoPedido.Saida));
            foreach (IItemPedido item in Itens)
            {
                if (item.Situacao != ESituacaoPedido.Cancelado && (item.Situacao != ESituacaoPedido.Devolvido || ignorarCancelados))
                    total = total + item.PrecoTotalCompra();
            }
            return total;
        }

        public decimal PrecoVenda()
        {
            decimal total = 0;
            if (Itens == null)
                return total;

            // Same item filter as PrecoCompra, so the sale and purchase totals cover the same
            // items.
            bool ignorarCancelados = !EnumeradorAbstrato<ETipoPedido>.IsNull(Tipo) && (Tipo.Equals(ETipoPedido.Entrada) || Tipo.Equals(ETipoPedido.Saida));
            foreach (IItemPedido item in Itens)
            {
                if (item.Situacao != ESituacaoPedido.Cancelado && (item.Situacao != ESituacaoPedido.Devolvido || ignorarCancelados))
                    total = total + item.PrecoTotalVenda();
            }
            return total;
        }

        /// <summary>
        /// Only the sale side gets the order-level adjustments: net sale 190 against purchase 150
        /// gives 40.
        /// </summary>
        public decimal Diferenca()
        {
            return PrecoVendaLiquido() - PrecoCompra();
        }

        /// <summary>
        /// Item warnings come from all items, cancelled and returned ones included, while the
        /// order-level check uses the filtered totals. Each item's Verificar can run twice, once
        /// per Any, and Any stops at the first match. A Faturado order gives no warnings, though
        /// the totals are computed before that check.
        /// </summary>
        public IList<EAvisoPedido> Verificar()
        {
            IList<EAvisoPedido> avisos = new List<EAvisoPedido>();
            IList<EAvisoItemPedido> avisosItens = new List<EAvisoItemPedido>();
            decimal precoVenda = PrecoVendaLiquido();
            decimal precoCompra = PrecoCompra();

            if (Situacao.Equals(ESituacaoPedido.Faturado))
                return avisos;

            if (Itens.Any(item => item.Verificar().Any(aviso => aviso.Equals(EAvisoItemPedido.PrecoVendaMenorQuePrecoCompra))))
                avisos.Add(EAvisoPedido.HaItensComPrecoVendaMenorQuePrecoCompra);

            if (Itens.Any(item => item.Verificar().Any(aviso => aviso.Equals(EAvisoItemPedido.PrecoVendaMenorQueCustoProduto))))
                avisos.Add(EAvisoPedido.HaItensComPrecoVendaMenorQueCustoProduto);

            if (precoVenda < precoCompra)
                avisos.Add(EAvisoPedido.PrecoVendaMenorQuePrecoCompra);

            return avisos;
        }

        /// <summary>
        /// Keeps, in list order, each item whose own Verificar returns any warning, so Faturado
        /// items never appear.
        /// </summary>
        public IList<IItemPedido> ItensComAviso()
        {
            IList<IItemPedido> itensComAviso = new List<IItemPedido>();

            foreach (IItemPedido item in Itens)
            {
                if(item.Verificar().Count > 0)
                    itensComAviso.Add(item);
            }
            return itensComAviso;
        }

        public override int GetHashCode()
        {
            return Identificador.GetHashCode();
        }

        /// <summary>
        /// Identity is Identificador alone, matched against any IPedido and mirrored by
        /// GetHashCode; a Clone therefore equals its source.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool equals = false;
            if (obj is IPedido)
            {
                equals = (obj as IPedido).Identificador.Equals(Identificador);
            }
            return equals;
        }

        public override string ToString()
        {
            return "Pedido: " + Numero + " - Cliente: " + Cliente.RazaoSocial;
        }

        /// <summary>
        /// Copies every property except IsCloned and PedidoDeTransferencia, which stay false,
        /// sharing references such as the adjustments, Cliente and Origem. Only the items are
        /// cloned, each through ICloneable, so every item must implement it or the cast throws.
        /// </summary>
        public object Clone()
        {
            Pedido pedido = new Pedido();
            pedido.AcrescimoPrecoVenda = AcrescimoPrecoVenda;
            pedido.Cliente = Cliente;
            pedido.DataCadastro = DataCadastro;
            pedido.DataColeta = DataColeta;
            pedido.DataPedido = DataPedido;
            pedido.DataPrevisaoEntrega = DataPrevisaoEntrega;
            pedido.DataSaida = DataSaida;
            pedido.DataUltimaAtualizacao = DataUltimaAtualizacao;
            pedido.DataUltimaMudancaSituacao = DataUltimaMudancaSituacao;
            pedido.DataUltimoEnvio = DataUltimoEnvio;
            pedido.DescontoPrecoVenda = DescontoPrecoVenda;
            pedido.Empresa = Empresa;
            pedido.Enviado = Enviado;
            pedido.Identificador = Identificador;
            pedido.Itens = Itens.Select(it => (IItemPedido)((ICloneable)it).Clone()).ToList();
            pedido.Numero = Numero;
            pedido.NumeroOrdemColeta = NumeroOrdemColeta;
            pedido.Observacoes = Observacoes;
            pedido.Origem = Origem;
            pedido.ResponsavelAcompanhamento = ResponsavelAcompanhamento;
            pedido.ResponsavelFaturamento = ResponsavelFaturamento;
            pedido.Situacao = Situacao;
            pedido.Tipo = Tipo;
            pedido.Vendedor = Vendedor;
                
            return pedido;
        }
    }
}
