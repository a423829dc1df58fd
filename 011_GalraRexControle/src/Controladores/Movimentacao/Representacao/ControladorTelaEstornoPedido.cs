/*
 * Prepares and performs the reversal of receivable titles tied to orders. ObtenhaSituacaoPedidos
 * loads the titles for a batch of orders into a dictionary keyed by order identifier. It returns
 * only the orders that are invoiced or partially invoiced and whose titles all have status "PE".
 * Estornar reads that same dictionary to collect the titles of the chosen orders and passes them,
 * with the orders, to the financial facade, then reports the outcome as a message.
 * ObtenhaSituacaoPedidos must therefore run first, or Estornar finds no titles; each load replaces
 * the whole dictionary.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using JalteTia.Apresentacao;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Enumeradores.Apresentacao;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;

using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Financeiro;


namespace GalraRex.Controle.Controladores.Movimentacao.Representacao
{
    public class ControladorTelaEstornoPedido : IControladorTelaEstornoPedido
    {
        private ITelaEstornoPedidos _tela;

        /// <summary>
        /// Maps order identifier to its titles; every CarrgarTitulosPedidos call replaces it, so it
        /// only reflects the most recently loaded batch of orders.
        /// </summary>
        private IDictionary<long, IList<IConta>> _dicionario = new Dictionary<long, IList<IConta>>();

        public ControladorTelaEstornoPedido(ITela tela)
        {
            // A screen that does not implement ITelaEstornoPedidos makes this cast throw
            // InvalidCastException during construction.
            _tela = (ITelaEstornoPedidos)tela;
        }

        public void Estornar(IList<dtoPedidoEstorno> pedidos)
        {
            IFachadaFinanceiro fachada = CriadorFachadaFinanceiro.Crie();

            IList<IConta> titulosPedido = new List<IConta>();

            // Orders with no dictionary entry add nothing; for example, orders holding 2 and 3
            // titles yield a combined list of 5.
            foreach (var pedido in pedidos)
            {
                if (_dicionario.ContainsKey(pedido.Identificador))
                {
                    titulosPedido = titulosPedido.Concat(_dicionario[pedido.Identificador]).ToList();
                }
            }

            try
            {
                // A false result and any exception thrown inside the try both become a failure
                // message, so neither reaches the caller; the facade itself is created outside the
                // try.
                if (!fachada.EstornarTitulos(pedidos, titulosPedido))
                    GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção", "Erro ao estornar título(s) do(s) pedido(s)!", EnumeradorTipoMensagem.FALHA);
                else
                    GerenciadorMensagem.Instancia.PubliqueMensagem("Sucesso!", "Título(s) estornado(s) com sucesso!", EnumeradorTipoMensagem.INFORMATIVA);

            }
            catch (Exception ex)
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção!", ex.Message, EnumeradorTipoMensagem.FALHA);
            }

        }

        public IList<dtoPedidoEstorno> ObtenhaSituacaoPedidos(IList<IPedido> pedidos)
        {
            IList<dtoPedidoEstorno> dtos = new List<dtoPedidoEstorno>();

            // A null list returns an empty result without reloading, so the previously loaded
            // titles stay in place.
            if (pedidos == null)
                return dtos;

            CarrgarTitulosPedidos(pedidos);

            foreach (var pedido in pedidos)
            {
                if (_dicionario.ContainsKey(pedido.Identificador))
                {
                    var pedidoEstorno = new dtoPedidoEstorno();
                    pedidoEstorno.Pedido = pedido;

                    // Maps each title to whether its status equals "PE", then requires every value
                    // to be true; All on an empty list is true, so an order with no titles counts
                    // as open.
                    bool pedidoEmAberto = _dicionario[pedido.Identificador].Select(conta => conta.Status.Equals("PE")).All(val => val.Equals(true));

                    // For example, a Faturado order with titles in "PE" and "PE" is reversible,
                    // but one "PE" and one other status is not.
                    pedidoEstorno.Estornavel = (pedido.Situacao.Equals(ESituacaoPedido.Faturado) || pedido.Situacao.Equals(ESituacaoPedido.ParcialmenteFaturado)) && pedidoEmAberto;

                    // Only reversible orders are returned; orders missing from the dictionary are
                    // skipped silently.
                    if (pedidoEstorno.Estornavel)
                        dtos.Add(pedidoEstorno);
                }
            }

            return dtos;
        }

        public IList<IConta> ObtenhaTitulosPedido(IPedido pedido)
        {
            // The titles for this one order are loaded only when the dictionary is null; otherwise
            // the answer comes from the last loaded batch, and an order outside it gets a new
            // empty list.
            if (_dicionario == null)
                CarrgarTitulosPedidos(new List<IPedido> { pedido });

            return _dicionario.ContainsKey(pedido.Identificador) ? _dicionario[pedido.Identificador] : new List<IConta>();
        }

        private void CarrgarTitulosPedidos(IList<IPedido> pedidos)
        {
            IFachadaFinanceiro fachada = CriadorFachadaFinanceiro.Crie();

            // Empties the current dictionary instance before the reference is replaced by the
            // facade's result.
            _dicionario.Clear();

            _dicionario = fachada.ObtenhaTitulosPedidos(pedidos);
        }

    }
}
