/*
 * Wraps one order item so a grid on the order screen can show and edit it, and forwards every read
 * and write to that item. The Grid properties and the domain properties reach the same wrapped
 * item, so a value written through one is read back through the other. Most setters then call
 * Notificar, which runs Atualizar on each subscribed observer so a view can refresh. Net prices,
 * totals and box counts are not stored here; the item computes them on each read. Clone builds a
 * new adapter over a fresh item and copies values property by property, but it does not carry over
 * observers or the quantities message.
 */
using System;
using System.Collections.Generic;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Uteis;
using GalraRex.PrototipoCriador.Criadores.Metadados;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.Controle.Controladores.Movimentacao.Representacao.Adaptadores
{
    /// <summary>
    /// Essa classe faz a adaptação da interface do item de pedido para exibição em
    /// um grid da tela do pedido.
    /// </summary>
    public class AdaptadorItemPedidoParaTelaPedido : IRepresentacaoItemPedidoNaTelaPedido, IItemPedido, ICloneable, IAssunto
    {
        #region Atributos

        /// <summary>
        /// The wrapped item. A constructor sets it once, ObtenhaItem returns it as is, and every
        /// property and method reads or writes through it.
        /// </summary>
        private IItemPedido _item;
        /// <summary>
        /// Text shown next to the pair total in QuantidadesGrid when that total is not positive. It
        /// starts empty and only MensagemQuantidades changes it.
        /// </summary>
        private string _msgQuantidadesGrid;
        /// <summary>
        /// Observers registered through Inscrever. Notificar calls them in the order they were
        /// added.
        /// </summary>
        private IList<IObservador> _observadores;

        #endregion

        #region Construtores

        /// <summary>
        /// Creates a new item through CriadorConceitosPedido, so the adapter is never empty. Clone
        /// relies on this constructor.
        /// </summary>
        public AdaptadorItemPedidoParaTelaPedido()
        {
            _msgQuantidadesGrid= string.Empty;
            _observadores = new List<IObservador>();
            _item = CriadorConceitosPedido.CrieItemPedido();
        }

        /// <summary>
        /// Stores the given item by reference, so edits made through the adapter appear in the
        /// caller's object. CodigoProdutoGrid is the only member that checks for a null item.
        /// </summary>
        public AdaptadorItemPedidoParaTelaPedido(IItemPedido item)
        {
            _msgQuantidadesGrid = string.Empty;
            _observadores = new List<IObservador>();
            _item = item;
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Returns an empty string when there is no item or no product. The setter discards its
        /// value, so the product code changes only through Produto.
        /// </summary>
        public string CodigoProdutoGrid
        {
            get
            {
                if (_item == null || _item.Produto == null)
                {
                    return string.Empty;
                }
                return _item.Produto.Codigo;
            }
            set { }
        }

        /// <summary>
        /// Returns the product name, or an empty string when no product is set. The setter is
        /// empty, like the one in CodigoProdutoGrid.
        /// </summary>
        public string DescricaoProdutoGrid
        {
            get
            {
                if (_item.Produto == null)
                {
                    return string.Empty;
                }
                return _item.Produto.Nome;
            }
            set {  }
        }

        public ICor CorGrid
        {
            get
            {
                return _item.Cor;
            }
            set
            {
                _item.Cor = value;
                Notificar();
            }
        }

        public ESituacaoPedido SituacaoGrid
        {
            get
            {
                return _item.Situacao;
            }
            set
            {
                _item.Situacao = value;
                Notificar();
            }
        }

        /// <summary>
        /// Returns an empty string when there is no invoice, and otherwise the invoice
        /// Identificador as text. The setter ignores its value.
        /// </summary>
        public string IdNotaFiscalGrid
        {
            get
            {
                if (_item.NotaFiscal == null)
                {
                    return string.Empty;
                }
                return _item.NotaFiscal.Identificador.ToString();
            }
            set { }
        }

        /// <summary>
        /// An invoice number of 0 is shown as blank, the same as having no invoice. For example,
        /// Numero 1234 gives "1234" and Numero 0 gives "". This property has no setter, so Clone
        /// does not copy it.
        /// </summary>
        public string NumeroNotaFiscalGrid
        {
            get
            {
                if (_item.NotaFiscal == null)
                    return string.Empty;
                if (_item.NotaFiscal.Numero == 0)
                    return string.Empty;
                return _item.NotaFiscal.Numero.ToString();
            }
        }

        public ICaixa CaixaGrid
        {
            get
            {
                return _item.Caixa;
            }
            set
            {
                _item.Caixa = value;
                Notificar();
            }
        }

        public string ObservacoesGrid
        {
            get
            {
                return _item.Observacoes;
            }
            set
            {
                _item.Observacoes = value;
                Notificar();
            }
        }

        public decimal PrecoUnitarioVendaGrid
        {
            get
            {
                return _item.PrecoUnitarioVenda;
            }
            set
            {
                _item.PrecoUnitarioVenda = value;
                Notificar();
            }
        }

        public decimal PrecoUnitarioCompraGrid
        {
            get
            {
                return _item.PrecoUnitarioCompra;
            }
            set
            {
                _item.PrecoUnitarioCompra = value;
                Notificar();
            }
        }

        public DateTime DataPrevisaoEntregaGrid
        {
            get
            {
                return _item.DataPrevisaoEntrega;
            }
            set
            {
                _item.DataPrevisaoEntrega = value;
                Notificar();
            }
        }

        public DateTime DataColetaGrid
        {
            get
            {
                return _item.DataColeta;
            }
            set
            {
                _item.DataColeta = value;
                Notificar();
            }
        }

        /// <summary>
        /// The item computes this on every read. It changes only when the purchase price, discount
        /// or surcharge changes.
        /// </summary>
        public decimal PrecoUnitarioCompraLiquidoGrid
        {
            get
            {
                return this._item.PrecoUnitarioCompraLiquido();
            }
        }

        public bool ImpressoGrid
        {
            get
            {
                return _item.Impresso;
            }
            set
            {
                _item.Impresso = value;
                Notificar();
            }
        }

        /// <summary>
        /// A positive total is shown alone. Any other total is followed by the stored message. For
        /// example, 12 pairs gives "12", while 0 pairs with the message "m" gives "0 (m)".
        /// </summary>
        public string QuantidadesGrid
        {
            get
            {
                if (_item.TotalPares() > 0)
                {
                    return this._item.TotalPares().ToString();
                }
                return string.Format("{0} ({1})", this._item.TotalPares(), _msgQuantidadesGrid);
            }
        }

        /// <summary>
        /// Stores the text and notifies observers so the grid reads QuantidadesGrid again. The text
        /// appears only while the pair total is 0 or less.
        /// </summary>
        public void MensagemQuantidades(string mensagem)
        {
            _msgQuantidadesGrid = mensagem;
            Notificar();
        }

        /// <summary>
        /// Returns the wrapped item itself, not a copy. Changes made to it directly skip Notificar.
        /// </summary>
        public IItemPedido ObtenhaItem()
        {
            return _item;
        }

        /// <summary>
        /// Writes Valor on the existing DescontoVenda object instead of replacing it, so
        /// DescontoVenda must already be set. The other discount and surcharge Grid properties
        /// below work the same way on their own objects.
        /// </summary>
        public decimal DescontoPrecoUnitarioVendaGrid
        {
            get
            {
                return _item.DescontoVenda.Valor;
            }
            set
            {
                _item.DescontoVenda.Valor = value;
                Notificar();
            }
        }

        public decimal AcrescimoPrecoUnitarioVendaGrid
        {
            get
            {
                return _item.AcrescimoVenda.Valor;
            }
            set
            {
                _item.AcrescimoVenda.Valor = value;
                Notificar();
            }
        }

        /// <summary>
        /// Changes only the Tipo of the existing sale discount and keeps its Valor. The net sale
        /// price reflects both fields the next time it is read.
        /// </summary>
        public ETipoDesconto TipoDescontoPrecoUnitarioVendaGrid
        {
            get
            {
                return _item.DescontoVenda.Tipo;
            }
            set
            {
                _item.DescontoVenda.Tipo = value;
                Notificar();
            }
        }

        public ETipoDesconto TipoAcrescimoPrecoUnitarioVendaGrid
        {
            get
            {
                return _item.AcrescimoVenda.Tipo;
            }
            set
            {
                _item.AcrescimoVenda.Tipo = value;
                Notificar();
            }
        }

        /// <summary>
        /// The item computes this from the unit price, discount and surcharge. It is read-only, so
        /// the grid cannot overwrite it.
        /// </summary>
        public decimal PrecoUnitarioVendaLiquidoGrid
        {
            get { return _item.PrecoUnitarioVendaLiquido(); }
        }

        public decimal DescontoPrecoUnitarioCompraGrid
        {
            get
            {
                return _item.DescontoCompra.Valor;
            }
            set
            {
                _item.DescontoCompra.Valor = value;
                Notificar();
            }
        }

        public decimal AcrescimoPrecoUnitarioCompraGrid
        {
            get
            {
                return _item.AcrescimoCompra.Valor;
            }
            set
            {
                _item.AcrescimoCompra.Valor = value;
                Notificar();
            }
        }

        public ETipoDesconto TipoDescontoPrecoUnitarioCompraGrid
        {
            get
            {
                return _item.DescontoCompra.Tipo;
            }
            set
            {
                _item.DescontoCompra.Tipo = value;
                Notificar();
            }
        }

        public ETipoDesconto TipoAcrescimoPrecoUnitarioCompraGrid
        {
            get
            {
                return _item.AcrescimoCompra.Tipo;
            }
            set
            {
                _item.AcrescimoCompra.Tipo = value;
                Notificar();
            }
        }

        /// <summary>
        /// These read-only totals are computed by the item on each read. Observers are not notified
        /// when the values behind them change.
        /// </summary>
        public decimal TotalCaixasGrid
        {
            get { return this._item.TotalCaixas(); }
        }

        public decimal ParesPorCaixaGrid
        {
            get { return _item.ParesPorCaixa(); }
        }

        public decimal ValorVendaTotalGrid
        {
            get { return this._item.PrecoTotalVenda(); }
        }

        public decimal ValorCompraTotalGrid
        {
            get { return this._item.PrecoTotalCompra(); }
        }

        /// <summary>
        /// The setter does not notify observers. Codigo also decides Equals and GetHashCode, so
        /// changing it on an adapter already in a hash set or dictionary key moves its hash.
        /// </summary>
        public long Codigo
        {
            get { return _item.Codigo; }
            set { _item.Codigo = value; }
        }

        public long CodigoPedido
        {
            get { return _item.CodigoPedido; }
            set { _item.CodigoPedido = value; }
        }

        public IPedido Pedido
        {
            get { return this._item.Pedido; }
            set { _item.Pedido = value; Notificar(); }
        }

        /// <summary>
        /// Replacing the product resets both unit prices: the sale price is taken from PrecoVarejo
        /// and the purchase price from Custo. A null product sets both prices to 0. For example, a
        /// product with PrecoVarejo 50 and Custo 30 gives PrecoUnitarioVenda 50 and
        /// PrecoUnitarioCompra 30, and any earlier price is lost.
        /// </summary>
        public IProdutoGrade Produto
        {
            get { return this._item.Produto; }
            set
            {
                _item.Produto = value;
                if (_item.Produto != null)
                {
                    this._item.PrecoUnitarioVenda = _item.Produto.PrecoVarejo;
                    this._item.PrecoUnitarioCompra = _item.Produto.Custo;
                }
                else
                {
                    this._item.PrecoUnitarioVenda = 0;
                    this._item.PrecoUnitarioCompra = 0;
                }
                 
                Notificar();
            }
        }

        /// <summary>
        /// Cor and CorGrid read and write the same value on the item. The same holds for each
        /// domain property here and its Grid twin.
        /// </summary>
        public ICor Cor
        {
            get { return _item.Cor; }
            set { _item.Cor = value; Notificar(); }
        }

        public ESituacaoPedido Situacao
        {
            get { return _item.Situacao; }
            set { _item.Situacao = value; Notificar(); }
        }

        public INotaFiscal NotaFiscal
        {
            get { return _item.NotaFiscal; }
            set { _item.NotaFiscal = value; Notificar(); }
        }

        public ICaixa Caixa
        {
            get { return _item.Caixa; }
            set { _item.Caixa = value; Notificar(); }
        }

        public string Observacoes
        {
            get { return _item.Observacoes; }
            set { _item.Observacoes = value; Notificar(); }
        }

        public decimal PrecoUnitarioVenda
        {
            get { return _item.PrecoUnitarioVenda; }
            set { _item.PrecoUnitarioVenda = value; Notificar(); }
        }

        public decimal PrecoUnitarioCompra
        {
            get { return _item.PrecoUnitarioCompra; }
            set { _item.PrecoUnitarioCompra = value; Notificar(); }
        }

        public DateTime DataPrevisaoEntrega
        {
            get { return _item.DataPrevisaoEntrega; }
            set { _item.DataPrevisaoEntrega = value; Notificar(); }
        }

        public DateTime DataColeta
        {
            get { return _item.DataColeta; }
            set { _item.DataColeta = value; Notificar(); }
        }

        public bool Impresso
        {
            get { return _item.Impresso; }
            set { _item.Impresso = value; Notificar(); }
        }

        /// <summary>
        /// Unlike most setters, this one does not call Notificar.
        /// </summary>
        public bool UltimaMudancaSituacaoManual
        {
            get { return _item.UltimaMudancaSituacaoManual; }
            set { _item.UltimaMudancaSituacaoManual = value; }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// From here down, the calculation methods forward to the item unchanged and add nothing to
        /// its results.
        /// </summary>
        public decimal PrecoVendaComDescontoOuAcrescimoProporcional()
        {
            return this._item.PrecoVendaComDescontoOuAcrescimoProporcional();
        }

        public decimal TotalCaixas()
        {
            return _item.TotalCaixas();
        }

        public decimal TotalPares()
        {
            return _item.TotalPares();
        }

        public decimal ParesPorCaixa()
        {
            return _item.ParesPorCaixa();
        }

        public decimal PrecoUnitarioVendaLiquido()
        {
            return _item.PrecoUnitarioVendaLiquido();
        }

        public decimal PrecoUnitarioCompraLiquido()
        {
            return _item.PrecoUnitarioCompraLiquido();
        }

        public decimal PrecoTotalVenda()
        {
            return _item.PrecoTotalVenda();
        }

        public decimal PrecoTotalCompra()
        {
            return _item.PrecoTotalCompra();
        }

        /// <summary>
        /// Returns the warnings exactly as the item builds them.
        /// </summary>
        public IList<EAvisoItemPedido> Verificar()
        {
            return _item.Verificar();
        }

        public IList<IQuantidadeItemPedido> Quantidades
        {
            get { return _item.Quantidades; }
            set { _item.Quantidades = value; Notificar(); }
        }

        public IDescontoAcrescimo DescontoVenda
        {
            get { return _item.DescontoVenda; }
            set { _item.DescontoVenda = value; Notificar(); }
        }

        public IDescontoAcrescimo AcrescimoVenda
        {
            get { return _item.AcrescimoVenda; }
            set { _item.AcrescimoVenda = value; Notificar(); }
        }

        public IDescontoAcrescimo DescontoCompra
        {
            get { return _item.DescontoCompra; }
            set { _item.DescontoCompra = value; Notificar(); }
        }

        public IDescontoAcrescimo AcrescimoCompra
        {
            get { return _item.AcrescimoCompra; }
            set { _item.AcrescimoCompra = value; Notificar(); }
        }

        /// <summary>
        /// Returns null when no product is set, and otherwise the product's supplier. It has no
        /// setter; the supplier follows the product.
        /// </summary>
        public IFornecedor Fornecedor
        {
            get
            {
                if (_item.Produto == null)
                    return null;
                return (_item.Produto.Fornecedor);
            }
        }

        /// <summary>
        /// Reads the product directly without a null check, so a product must be set first.
        /// </summary>
        public string Referencia
        {
            get
            {
                return _item.Produto.Referencia;
            }
        }

        /// <summary>
        /// Duplicates are not checked. An observer added twice gets Atualizar twice on each
        /// Notificar.
        /// </summary>
        public void Inscrever(IObservador observador)
        {
            this._observadores.Add(observador);
        }

        /// <summary>
        /// List.Remove drops only the first matching entry and does nothing when the observer was
        /// never added.
        /// </summary>
        public void CancelarInscricao(IObservador observador)
        {
            this._observadores.Remove(observador);
        }

        /// <summary>
        /// Calls each observer in the order it subscribed. If an observer subscribes or
        /// unsubscribes from inside Atualizar, the list changes during the loop and the enumeration
        /// throws.
        /// </summary>
        public void Notificar()
        {
            foreach (IObservador observador in _observadores)
            {
                observador.Atualizar();
            }
        }

        public override string ToString()
        {
            return _item.ToString();
        }

        #endregion

        #region GetHashCode & Equals

        /// <summary>
        /// Uses the same Codigo that Equals compares, so items that are equal also share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return _item.Codigo.GetHashCode();
        }

        /// <summary>
        /// Any IItemPedido, wrapped or not, counts as equal when its Codigo matches, even if every
        /// other field differs. Any object that is not an IItemPedido, including null, is not
        /// equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool t = false;
            if (obj is IItemPedido)
            {
                t = (obj as IItemPedido).Codigo.Equals(this.Codigo);
            }
            return t;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Returns a new adapter whose item gets the source's values through the public setters.
        /// Because it keeps the same Codigo, the copy is Equal to the original.
        /// </summary>
        public object Clone()
        {
            // The new adapter starts with no observers, so the Notificar calls made by the setters
            // below reach no one.
            AdaptadorItemPedidoParaTelaPedido clone = new AdaptadorItemPedidoParaTelaPedido();
            clone.Codigo = Codigo;
            clone.CodigoPedido = CodigoPedido;
            // This assignment, like those to DescricaoProdutoGrid and IdNotaFiscalGrid, does
            // nothing because those setters are empty. The copy gets those values from Produto and
            // NotaFiscal instead.
            clone.CodigoProdutoGrid = CodigoProdutoGrid;
            clone.Caixa = Caixa;
            clone.AcrescimoCompra = AcrescimoCompra;
            clone.AcrescimoPrecoUnitarioCompraGrid = AcrescimoPrecoUnitarioCompraGrid;
            clone.AcrescimoPrecoUnitarioVendaGrid = AcrescimoPrecoUnitarioVendaGrid;
            clone.AcrescimoVenda = AcrescimoVenda;
            clone.TipoAcrescimoPrecoUnitarioCompraGrid = TipoAcrescimoPrecoUnitarioCompraGrid;
            clone.TipoAcrescimoPrecoUnitarioVendaGrid = TipoAcrescimoPrecoUnitarioVendaGrid;
            clone.TipoDescontoPrecoUnitarioCompraGrid = TipoDescontoPrecoUnitarioCompraGrid;
            clone.TipoDescontoPrecoUnitarioVendaGrid = TipoDescontoPrecoUnitarioVendaGrid;
            clone.CaixaGrid = CaixaGrid;
            clone.Cor = Cor;
            clone.CorGrid = CorGrid;
            clone.DataColeta = DataColeta;
            clone.DataColetaGrid = DataColetaGrid;
            clone.DataPrevisaoEntrega = DataPrevisaoEntrega;
            clone.DataPrevisaoEntregaGrid = DataPrevisaoEntregaGrid;
            clone.DescontoCompra = DescontoCompra;
            clone.DescontoPrecoUnitarioCompraGrid = DescontoPrecoUnitarioCompraGrid;
            clone.DescontoPrecoUnitarioVendaGrid = DescontoPrecoUnitarioVendaGrid;
            clone.DescontoVenda = DescontoVenda;
            clone.DescricaoProdutoGrid = DescricaoProdutoGrid;
            clone.IdNotaFiscalGrid = IdNotaFiscalGrid;
            clone.Impresso = Impresso;
            clone.ImpressoGrid = ImpressoGrid;
            clone.NotaFiscal = NotaFiscal;
            clone.Observacoes = Observacoes;
            clone.ObservacoesGrid = ObservacoesGrid;
            clone.Pedido = Pedido;
            // Setting Produto overwrites both unit prices with the product's retail price and
            // cost, so it comes before the prices, and a price edited by hand is kept.
            clone.Produto = Produto;
            // Runs after Produto has reset the prices and puts the source's own prices back. For
            // example, a source with sale price 45 on a product priced at 50 keeps 45 in the copy.
            clone.PrecoUnitarioCompra = PrecoUnitarioCompra;
            clone.PrecoUnitarioCompraGrid = PrecoUnitarioCompraGrid;
            clone.PrecoUnitarioVenda = PrecoUnitarioVenda;
            clone.PrecoUnitarioVendaGrid = PrecoUnitarioVendaGrid;
            clone.Quantidades = Quantidades;
            clone.Situacao = Situacao;
            clone.SituacaoGrid = SituacaoGrid;
            clone.UltimaMudancaSituacaoManual = UltimaMudancaSituacaoManual;
            return clone;
        }

        #endregion
    }
}
