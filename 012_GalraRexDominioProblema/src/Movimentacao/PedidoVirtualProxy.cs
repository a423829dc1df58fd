/*
 * Wraps an IPedido and defers loading its related data (client, seller, follow-up and billing
 * credentials, and items) until first read, fetching each through a facade. Each lazy part has a
 * loaded flag. A getter fetches once and stores the result in the wrapped order, a setter stores
 * the value and marks it loaded, and changing a code or the identifier clears the matching flag so
 * the next read fetches again. Plain order fields pass straight through to the wrapped instance.
 * Totals and checks make sure the items are loaded, then delegate to the wrapped order, and Clone
 * carries the flags and codes over to a proxy around a cloned order.
 */
using System;
using System.Collections.Generic;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Valorados;

namespace GalraRex.DominioProblema.Movimentacao
{
    public class PedidoVirtualProxy : IPedidoVirtualProxy
    {
        #region Atributo(s)
        /// <summary>
        /// The wrapped order, read and written by every pass-through property; lazy getters cache
        /// what they fetch in it rather than in the proxy.
        /// </summary>
        readonly IPedido _pedido;
        /// <summary>
        /// Flags start false, so the first read of each lazy property goes to its facade. A setter
        /// sets its flag to true, so an assigned value, even null, is not replaced by a later
        /// fetch.
        /// </summary>
        bool _carregouResponsavelFaturamento;
        bool _carregouResponsavelAcompanhamento;
        bool _carregouCliente;
        bool _carregouVendedor;
        bool _carregouItens;

        /// <summary>
        /// Kept in the proxy, not the wrapped order; these codes are the lookup keys for the
        /// Cliente, Vendedor and ResponsavelAcompanhamento getters.
        /// </summary>
        long _codigoCliente;
        long _codigoVendedor;
        long _codigoResponsavelAcompanhamento;

        /// <summary>
        /// Search filters passed to the item query, null until set through FiltrosValores. They are
        /// read only when items load, so changing them after loading does not refetch the items.
        /// </summary>
        IDictionary<EFiltrosPesquisa, ValoresPesquisa> _filtrosValores;

        #endregion

        #region Construtor(es)
        /// <summary>
        /// No facade call happens here; all lookups wait for first access, and the codes start at
        /// zero until set.
        /// </summary>
        public PedidoVirtualProxy(IPedido pedido)
        {
            _pedido = pedido;
        }
        #endregion

        #region Método(s)
        /// <summary>
        /// The facade is requested from its creator on each call rather than kept in a field.
        /// </summary>
        private IFachadaPedido FachadaPedido()
        {
            return CriadorFachadaPedido.Crie();
        }

        private IFachadaCliente FachadaCliente()
        {
            return CriadorFachadaCliente.Crie();
        }

        IFachadaFuncionario FachadaFuncionario()
        {
            return CriadorFachadaFuncionario.Crie();
        }
        #endregion

        #region Implementação de IPedido

        public long CodigoCliente
        {
            get
            {
                return _codigoCliente;
            }
            set
            {
                _codigoCliente = value;
                // Changing the code invalidates the cached client. For example, after client 7 was
                // loaded, setting 10 and then reading Cliente loads client 10.
                _carregouCliente = false;
            }
        }

        public long CodigoVendedor
        {
            get
            {
                return _codigoVendedor;
            }
            set
            {
                _codigoVendedor = value;
                // Same invalidation as the client code: the next read of Vendedor fetches by the
                // new code.
                _carregouVendedor = false;
            }
        }

        public long CodigoResponsavelAcompanhamento
        {
            get
            {
                return _codigoResponsavelAcompanhamento;
            }
            set
            {
                _codigoResponsavelAcompanhamento = value;
                // Clears the flag so the next read of ResponsavelAcompanhamento looks up the
                // credential for the new code.
                _carregouResponsavelAcompanhamento = false;
            }
        }

        public long Identificador
        {
            get
            {
                return _pedido.Identificador;
            }
            set
            {
                _pedido.Identificador = value;

                // Items are reloaded by identifier only when the wrapped order is not a clone, so
                // a clone keeps its copied items after receiving a new identifier. The billing
                // responsible is always reset, because its lookup is keyed by identifier.
                if (!_pedido.IsCloned)
                    _carregouItens = false;

                _carregouResponsavelFaturamento = false;
            }
        }

        /// <summary>
        /// Writes zero directly to the wrapped order, bypassing the Identificador setter, so no
        /// flag is cleared and any cached items and billing responsible remain.
        /// </summary>
        public void ZerarID()
        {
            _pedido.Identificador = 0;
        }

        public bool IsCloned
        {
            get
            {
                return _pedido.IsCloned;
            }
            set
            {
                _pedido.IsCloned = value;
            }
        }

        public bool PedidoDeTransferencia
        {
            get
            {
                return _pedido.PedidoDeTransferencia;
            }
            set
            {
                _pedido.PedidoDeTransferencia = value;
            }
        }

        public IPedido Origem
        {
            get
            {
                return _pedido.Origem;
            }
            set
            {
                _pedido.Origem = value;
            }
        }

        public string Numero
        {
            get
            {
                return _pedido.Numero;
            }
            set
            {
                _pedido.Numero = value;
            }
        }

        public IEmpresa Empresa
        {
            get
            {
                return _pedido.Empresa;
            }
            set
            {
                _pedido.Empresa = value;
            }
        }

        public DateTime DataCadastro
        {
            get
            {
                return _pedido.DataCadastro;
            }
            set
            {
                _pedido.DataCadastro = value;
            }
        }

        public ETipoPedido Tipo
        {
            get
            {
                return _pedido.Tipo;
            }
            set
            {
                _pedido.Tipo = value;
            }
        }

        public JalteTia.Seguranca.Interfaces.ICredencial ResponsavelAcompanhamento
        {
            get
            {
                if (!_carregouResponsavelAcompanhamento)
                {
                    // Fetched through the credential facade by CodigoResponsavelAcompanhamento and
                    // cached in the wrapped order; a zero code still triggers the lookup.
                    _pedido.ResponsavelAcompanhamento = DradaRix.PrototipoCriador.Criadores.Fachada.CriadorFachadaCredencial.Crie().ObtenhaCredencial(CodigoResponsavelAcompanhamento);
                    _carregouResponsavelAcompanhamento = true;
                }

                return _pedido.ResponsavelAcompanhamento;
            }
            set
            {
                _pedido.ResponsavelAcompanhamento = value;
                _carregouResponsavelAcompanhamento = true;
            }
        }

        public ESituacaoPedido Situacao
        {
            get
            {
                return _pedido.Situacao;
            }
            set
            {
                _pedido.Situacao = value;
            }
        }

        public DateTime DataUltimaMudancaSituacao
        {
            get
            {
                return _pedido.DataUltimaMudancaSituacao;
            }
            set
            {
                _pedido.DataUltimaMudancaSituacao = value;
            }
        }

        public JalteTia.Seguranca.Interfaces.ICredencial ResponsavelFaturamento
        {
            get
            {
                if (!_carregouResponsavelFaturamento)
                {
                    // Looked up as the user of the order's last billing, keyed by the wrapped
                    // order's identifier rather than by a code held in the proxy.
                    _pedido.ResponsavelFaturamento = FachadaPedido().ObtenhaUsuarioUltimoFaturamentoPedido(_pedido.Identificador);
                    _carregouResponsavelFaturamento = true;
                }
                return _pedido.ResponsavelFaturamento;
            }
            set
            {
                _pedido.ResponsavelFaturamento = value;
                _carregouResponsavelFaturamento = true;
            }
        }

        public DateTime DataPedido
        {
            get
            {
                return _pedido.DataPedido;
            }
            set
            {
                _pedido.DataPedido = value;
            }
        }

        public DateTime DataPrevisaoEntrega
        {
            get
            {
                return _pedido.DataPrevisaoEntrega;
            }
            set
            {
                _pedido.DataPrevisaoEntrega = value;
            }
        }

        public DateTime DataColeta
        {
            get
            {
                return _pedido.DataColeta;
            }
            set
            {
                _pedido.DataColeta = value;
            }
        }

        public long NumeroOrdemColeta
        {
            get
            {
                return _pedido.NumeroOrdemColeta;
            }
            set
            {
                _pedido.NumeroOrdemColeta = value;
            }
        }

        public DateTime DataSaida
        {
            get
            {
                return _pedido.DataSaida;
            }
            set
            {
                _pedido.DataSaida = value;
            }
        }

        public IClienteLegado Cliente
        {
            get
            {
                if (!_carregouCliente)
                {
                    // Fetched as a legacy client by CodigoCliente and stored in the wrapped order,
                    // so later reads skip the facade until the code changes.
                    _pedido.Cliente = FachadaCliente().ObtenhaClienteLegado(CodigoCliente);
                    _carregouCliente = true;
                }

                return _pedido.Cliente;
            }
            set
            {
                _pedido.Cliente = value;
                _carregouCliente = true;
            }
        }

        public IFuncionario Vendedor
        {
            get
            {
                if (!_carregouVendedor)
                {
                    // Fetched as an employee by CodigoVendedor and cached like the client.
                    _pedido.Vendedor = FachadaFuncionario().ObtenhaFuncionario(CodigoVendedor);
                    _carregouVendedor = true;
                }
                
                return _pedido.Vendedor;
            }
            set
            {
                _pedido.Vendedor = value;
                _carregouVendedor = true;
            }
        }

        public string Observacoes
        {
            get
            {
                return _pedido.Observacoes;
            }
            set
            {
                _pedido.Observacoes = value;
            }
        }

        public IList<IItemPedido> Itens
        {
            get
            {
                // Reading Itens triggers the load itself, so callers get fetched items even if no
                // total was computed first.
                CarregarItensPedido();
                return _pedido.Itens;
            }
            set
            {
                _pedido.Itens = value;
                // Assigning items marks them loaded, so a later read or total never replaces them
                // with a query result.
                _carregouItens = true;
            }
        }

        private void CarregarItensPedido()
        {
            if (!_carregouItens)
            {
                // Items are queried by the wrapped order's identifier and the current filters. The
                // flag prevents a second query and is cleared only by setting Identificador on a
                // non-cloned order.
                _pedido.Itens = FachadaPedido().ObterItens(_pedido.Identificador, _filtrosValores);
                _carregouItens = true;
            }
        }

        public IDescontoAcrescimo AcrescimoPrecoVenda
        {
            get
            {
                return _pedido.AcrescimoPrecoVenda;
            }
            set
            {
                _pedido.AcrescimoPrecoVenda = value;
            }
        }

        public IDescontoAcrescimo DescontoPrecoVenda
        {
            get
            {
                return _pedido.DescontoPrecoVenda;
            }
            set
            {
                _pedido.DescontoPrecoVenda = value;
            }
        }

        public decimal PrecoCompra()
        {
            // Prices, totals and checks all depend on the items, so each method makes sure they
            // are loaded before delegating to the wrapped order's own calculation.
            CarregarItensPedido();
            return _pedido.PrecoCompra();
        }

        public decimal PrecoVenda()
        {
            CarregarItensPedido();
            return _pedido.PrecoVenda();
        }

        public decimal PrecoVendaLiquido()
        {
            CarregarItensPedido();
            return _pedido.PrecoVendaLiquido();
        }

        public bool Enviado
        {
            get
            {
                return _pedido.Enviado;
            }
            set
            {
                _pedido.Enviado = value;
            }
        }

        public DateTime DataUltimoEnvio
        {
            get
            {
                return _pedido.DataUltimoEnvio;
            }
            set
            {
                _pedido.DataUltimoEnvio = value;
            }
        }

        public DateTime DataUltimaAtualizacao
        {
            get
            {
                return _pedido.DataUltimaAtualizacao;
            }
            set
            {
                _pedido.DataUltimaAtualizacao = value;
            }
        }

        public IDictionary<EFiltrosPesquisa, ValoresPesquisa> FiltrosValores
        {
            get { return _filtrosValores; }
            set { _filtrosValores = value; }
        }

        public decimal TotalCaixas()
        {
            CarregarItensPedido();
            return _pedido.TotalCaixas();
        }

        public decimal TotalPares()
        {
            CarregarItensPedido();
            return _pedido.TotalPares();
        }

        public decimal Diferenca()
        {
            CarregarItensPedido();
            return _pedido.Diferenca();
        }

        public IList<EAvisoPedido> Verificar()
        {
            CarregarItensPedido();
            // Warnings are computed by the wrapped order over the items loaded just before.
            return _pedido.Verificar();
        }

        public IList<IItemPedido> ItensComAviso()
        {
            CarregarItensPedido();
            return _pedido.ItensComAviso();
        }

        #region Implementação de ICloneable
        /// <summary>
        /// Clona os dados para um novo objeto.
        /// </summary>
        /// <returns>Objeto clonado.</returns>
        public object Clone()
        {
            // The wrapped order must implement ICloneable, or the cast throws
            // InvalidCastException. Flags and codes are copied so the clone does not fetch what is
            // already loaded, while the filter dictionary is shared by reference between both
            // proxies.
            return new PedidoVirtualProxy((IPedido)((ICloneable)_pedido).Clone())
            {
                _codigoVendedor = _codigoVendedor,
                _carregouCliente = _carregouCliente,
                _carregouResponsavelAcompanhamento = _carregouResponsavelAcompanhamento,
                _carregouVendedor = _carregouVendedor,
                _codigoCliente = _codigoCliente,
                _carregouItens = _carregouItens,
                _carregouResponsavelFaturamento = _carregouResponsavelFaturamento,
                _codigoResponsavelAcompanhamento = _codigoResponsavelAcompanhamento,
                _filtrosValores = _filtrosValores
            };
        }
        #endregion

        #endregion
    }
}
