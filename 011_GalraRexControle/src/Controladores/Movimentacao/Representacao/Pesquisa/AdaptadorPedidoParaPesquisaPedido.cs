/*
 * Wraps an order so it can be shown as a row in the order search results. Every value except
 * Selecionado is read from the wrapped order each time it is accessed, so the row reflects later
 * changes to that order. Selecionado is a flag kept by the adapter itself and is not written back
 * to the order. Pedido hands back the wrapped order so a chosen row can be turned back into the
 * order it represents.
 */
using System;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Seguranca.Interfaces;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.Controle.Controladores.Movimentacao.Representacao.Pesquisa
{
    public class AdaptadorPedidoParaPesquisaPedido : IRepresentacaoPedidoNaPesquisaPedido
    {
        /// <summary>
        /// Fixed at construction; all read-only properties forward to this order.
        /// </summary>
        private readonly IPedido _pedido;
        /// <summary>
        /// Row selection state, false until set; independent of the wrapped order.
        /// </summary>
        private Boolean _selecionado;
        
        public AdaptadorPedidoParaPesquisaPedido(IPedido pedido)
        {
            _pedido = pedido;
        }

        public Boolean Selecionado
        {
            get { return _selecionado; }
            set { _selecionado = value; }
        }

        public long Identificador
        {
            get { return _pedido.Identificador; }
        }

        public string Numero
        {
            get { return _pedido.Numero; }
        }

        public DateTime DataCadastro
        {
            get { return _pedido.DataCadastro; }
        }

        public ETipoPedido Tipo
        {
            get { return _pedido.Tipo; }
        }

        public ICredencial ResponsavelAcompanhamento
        {
            get { return _pedido.ResponsavelAcompanhamento; }
        }

        public ESituacaoPedido Situacao
        {
            get { return _pedido.Situacao; }
        }

        public DateTime DataPedido
        {
            get { return _pedido.DataPedido; }
        }

        public DateTime DataPrevisaoEntrega
        {
            get { return _pedido.DataPrevisaoEntrega; }
        }

        public DateTime DataColeta
        {
            get { return _pedido.DataColeta; }
        }

        public long NumeroOrdemColeta
        {
            get { return _pedido.NumeroOrdemColeta; }
        }

        public DateTime DataSaida
        {
            get { return _pedido.DataSaida; }
        }

        public IClienteLegado Cliente
        {
            get { return _pedido.Cliente; }
        }

        public IFuncionario Vendedor
        {
            get { return _pedido.Vendedor; }
        }

        public string Observacoes
        {
            get { return _pedido.Observacoes; }
        }

        /// <summary>
        /// Returns the same value as DataUltimaMudancaSituacao, the date of the order's last
        /// situation change.
        /// </summary>
        public DateTime DataUltimaAtualizacao
        {
            get { return _pedido.DataUltimaMudancaSituacao; }
        }

        public ICredencial ResponsavelFaturamento
        {
            get { return _pedido.ResponsavelFaturamento; }
        }

        public DateTime DataUltimaMudancaSituacao
        {
            get { return _pedido.DataUltimaMudancaSituacao; }
        }

        public IPedido Pedido
        {
            get { return _pedido; }
        }
    }
}
