/*
 * Presents one supplier's group of order items as data for an order report. Supplier, seller,
 * order, customer, carrier and payment fields are read live from the group, its order and its
 * invoice. The constructor stamps the group's order on every item and wraps each item in a report
 * adapter; Itens exposes that list and ValorTotal sums it. QuantidadeTotal and TotalCaixas instead
 * sum the group's raw items on every read. Fields that come from the invoice fall back to an empty
 * string, false or 0 when the group has no invoice.
 */
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.Controle.Criadores;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;

namespace GalraRex.Controle.Controladores.Movimentacao.Representacao.Relatorios
{
    /// <summary>
    /// Essa classe faz a adaptação da interface de um grupo de itens para
    /// exibição como um relatório do pedido do cliente.
    /// </summary>
    public class AdaptadorGrupoItensPedidoParaRelatorioPedido : IGrupoItensPedidoRelatorioPedido
    {
        #region Atributos

        /// <summary>
        /// The source group. Its Fornecedor, Pedido and Itens must be set, because most properties
        /// read through them without null checks.
        /// </summary>
        private IGrupoItensPedidoFornecedor _grupoItens;
        /// <summary>
        /// Report adapters built once in the constructor. Items added to the group later do not
        /// appear here.
        /// </summary>
        private IList<IItemPedidoRelatorioPedido> _itensRelatorio; 

        #endregion

        #region Construtores

        /// <summary>
        /// Sets each item's Pedido to the group's order before wrapping it, so every report line
        /// reads the same order. This changes the items in the caller's group.
        /// </summary>
        public AdaptadorGrupoItensPedidoParaRelatorioPedido(IGrupoItensPedidoFornecedor grupo)
        {
            _grupoItens = grupo;

            IList<IItemPedidoRelatorioPedido> temp = new List<IItemPedidoRelatorioPedido>();

            foreach (var item in _grupoItens.Itens)
            {
                item.Pedido = _grupoItens.Pedido;
                IItemPedidoRelatorioPedido itemRelatorio = CriadorControladorRelatorios.CrieAdaptadorItemPedido(item);
                temp.Add(itemRelatorio);
            }

            // The list is kept as a List, which the cast in Itens depends on.
            _itensRelatorio = temp;
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Sums ValorTotal over the wrapped report items rather than the raw items. For example,
        /// two lines worth 100 and 50 give 150.
        /// </summary>
        private decimal CalcularValorTotal()
        {
            decimal temp = 0;
            foreach (IItemPedidoRelatorioPedido itemRelatorio in _itensRelatorio)
            {
                temp += itemRelatorio.ValorTotal;
            }
            return temp;
        }

        /// <summary>
        /// Reads the group's current items on every call, so the result can differ from the wrapped
        /// list if the group changed after construction.
        /// </summary>
        private decimal CalcularTotalCaixas()
        {
            decimal total = 0;
            foreach (var item in this._grupoItens.Itens)
            {
                total += item.TotalCaixas();
            }
            return total;
        }

        /// <summary>
        /// Sums TotalPares over the group's current items. For example, items with 12 and 6 pairs
        /// give 18.
        /// </summary>
        private decimal CalcularQuantidadeTotal()
        {
            decimal total = 0;
            foreach (var item in this._grupoItens.Itens)
            {
                total += item.TotalPares();
            }
            return total;
        }

        #endregion

        #region IGrupoItensPedidoRelatorioPedido Members

        /// <summary>
        /// The supplier fields below all read the group's Fornecedor, which must not be null.
        /// </summary>
        public long CodigoFornecedor
        {
            get { return this._grupoItens.Fornecedor.Codigo; }
        }

        public string RazaoSocialFornecedor
        {
            get { return this._grupoItens.Fornecedor.RazaoSocial; }
        }

        public string EnderecoFornecedor
        {
            get { return this._grupoItens.Fornecedor.Endereco; }
        }

        public string BairroFornecedor
        {
            get { return this._grupoItens.Fornecedor.Bairro; }
        }

        public string FoneFornecedor
        {
            get { return this._grupoItens.Fornecedor.Telefone; }
        }

        public string CidadeFornecedor
        {
            get { return this._grupoItens.Fornecedor.Cidade; }
        }

        public string FantasiaFornecedor
        {
            get { return this._grupoItens.Fornecedor.NomeFantasia; }
        }

        public string UfFornecedor
        {
            get { return this._grupoItens.Fornecedor.Uf; }
        }

        public string CepFornecedor
        {
            get { return this._grupoItens.Fornecedor.Cep; }
        }

        public string EmailFornecedor
        {
            get { return this._grupoItens.Fornecedor.Email; }
        }

        public string CnpjFornecedor
        {
            get { return this._grupoItens.Fornecedor.CpfCnpj; }
        }


        /// <summary>
        /// Follows Pedido to Vendedor, so both must be set.
        /// </summary>
        public long CodigoVendedor
        {
            get { return this._grupoItens.Pedido.Vendedor.Codigo; }
        }

        public string Observacao
        {
            get { return this._grupoItens.Pedido.Observacoes; }
        }

        public long IdentificadorPedido
        {
            get { return this._grupoItens.Pedido.Identificador; }
        }

        public string NumeroPedido
        {
            get { return this._grupoItens.Pedido.Numero; }
        }

        public DateTime DataPedido
        {
            get { return this._grupoItens.Pedido.DataPedido; }
        }

        public DateTime DataColetaPedido
        {
            get { return this._grupoItens.Pedido.DataColeta; }
        }

        public long NumeroColetaPedido
        {
            get { return this._grupoItens.Pedido.NumeroOrdemColeta; }
        }

        /// <summary>
        /// The customer fields read Pedido.Cliente directly, with no null check.
        /// </summary>
        public string RazaoSocialCliente
        {
            get { return this._grupoItens.Pedido.Cliente.RazaoSocial; }
        }

        public string EnderecoCliente
        {
            get { return this._grupoItens.Pedido.Cliente.Endereco; }
        }

        public string BairroCliente
        {
            get { return this._grupoItens.Pedido.Cliente.Bairro; }
        }

        public string CidadeCliente
        {
            get { return this._grupoItens.Pedido.Cliente.Cidade; }
        }

        public string UfCliente
        {
            get { return this._grupoItens.Pedido.Cliente.Uf; }
        }

        public string CepCliente
        {
            get { return this._grupoItens.Pedido.Cliente.Cep; }
        }

        public string EmailCliente
        {
            get { return this._grupoItens.Pedido.Cliente.Email; }
        }

        public string CpfCnpjCliente
        {
            get { return this._grupoItens.Pedido.Cliente.CpfCnpj; }
        }

        public string InscricaoEstadualCliente
        {
            get { return this._grupoItens.Pedido.Cliente.InscricaoEstadual; }
        }

        /// <summary>
        /// Falls through to an empty string when there is no invoice or no carrier. Frete itself is
        /// read without a check.
        /// </summary>
        public string NomeTransportadora
        {
            get { if (_grupoItens.NotaFiscal != null)
                    if (_grupoItens.NotaFiscal.Frete.Transportadora != null)
                        return _grupoItens.NotaFiscal.Frete.Transportadora.Nome;
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns an empty string when there is no invoice or it has no payment method.
        /// </summary>
        public string FormaPagamento
        {
            get { if (_grupoItens.NotaFiscal != null)
                    if (_grupoItens.NotaFiscal.FormaPagamento != null)
                        return _grupoItens.NotaFiscal.FormaPagamento.Descricao;
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns false when there is no invoice. Otherwise it reports the invoice's
        /// PorContaDoEmitente flag.
        /// </summary>
        public bool FretePorContaEmitente
        {
            get
            {
                if (_grupoItens.NotaFiscal != null)
                    return _grupoItens.NotaFiscal.Frete.PorContaDoEmitente;
                return false;
            }
        }

        /// <summary>
        /// Without an invoice, this and FretePorContaEmitente are both false. With an invoice,
        /// exactly one of the two is true.
        /// </summary>
        public bool FretePorContaDestinatario
        {
            get
            {
                if (_grupoItens.NotaFiscal != null)
                    return !_grupoItens.NotaFiscal.Frete.PorContaDoEmitente;
                return false;
            }
        }

        /// <summary>
        /// Returns the internal list itself, so a caller that adds or removes entries changes what
        /// ValorTotal sums.
        /// </summary>
        public List<IItemPedidoRelatorioPedido> Itens
        {
            get { return (List<IItemPedidoRelatorioPedido>)this._itensRelatorio; }
        }

        public decimal QuantidadeTotal
        {
            get { return this.CalcularQuantidadeTotal(); }
        }

        public decimal ValorTotal
        {
            get { return this.CalcularValorTotal(); }
        }

        /// <summary>
        /// Returns 0 when the group has no invoice.
        /// </summary>
        public long IdentificadorNotaFiscal
        {
            get
            {
                if (_grupoItens.NotaFiscal != null)
                {
                    return _grupoItens.NotaFiscal.Identificador;
                }
                return 0;
            }
        }

        public decimal TotalCaixas
        {
            get { return this.CalcularTotalCaixas(); }
        }

        #endregion
    }
}
