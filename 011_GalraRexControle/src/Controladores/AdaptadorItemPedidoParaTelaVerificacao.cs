using System.Collections.Generic;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using IAssunto = GalraRex.PrototipoCriador.Interfaces.DominioProblema.Uteis.IAssunto;
using IObservador = GalraRex.PrototipoCriador.Interfaces.DominioProblema.Uteis.IObservador;
using GalraRex.Controle.Criadores;

namespace GalraRex.Controle.Controladores
{
    /// <summary>
    /// Classe adaptador entre a classe da Tela Pedidos e a Classe do Dominio ItemPedido
    /// </summary>
    public class AdaptadorItemPedidoParaTelaVerificacao : IRepresentacaoItemPedidoNaTelaVerificacao, IAssunto
    {
        private readonly IItemPedido _item;

        private IList<IObservador> _observadores;

        /// <summary>
        /// Constrói o adaptador para o item do pedido
        /// </summary>
        public AdaptadorItemPedidoParaTelaVerificacao(IItemPedido item)
        {
            _item = item;
            _observadores = new List<IObservador>();
        }

        /// <summary>
        ///	Obtém um valor booleano indicando verificação
        /// </summary>
        public bool Alerta
        {
            // Verification runs again on every read, so the alert always reflects the item's
            // current state.
            get { return _item.Verificar().Count > 0; }
        }

        /// <summary>
        /// Obtém a coleção de avisos do item do pedido
        /// </summary>
        public List<IRepresentacaoAviso> Avisos
        {
            // A new list is built on each read; adding to the returned list does not change the
            // item.
            get
            {
                var verificacoes = _item.Verificar();
                var avisos = new List<IRepresentacaoAviso>();
                // Each verification result is cast to EAvisoItemPedido, so Verificar must return
                // values of that enum.
                foreach (EAvisoItemPedido e in verificacoes)
                {
                    IRepresentacaoAviso representacaoAviso = CriadorControladorTela.CrieAdaptadorAviso(e);
                    avisos.Add(representacaoAviso);
                }
                return avisos;
            }
        }

        /// <summary>
        /// Obtém a referência do produto
        /// </summary>
        public string Referencia
        {
            get
            {
                return _item.Produto.Referencia;
            }
        }
        /// <summary>
        /// Obtém o Código do produto
        /// </summary>
        public string Codigo
        {
            get
            {
                return _item.Produto.Codigo;
            }
        }

        /// <summary>
        /// Obtém a descrição do produto
        /// </summary>
        public string Descricao
        {
            get
            {
                return _item.Produto.Nome;
            }
        }

        /// <summary>
        /// Returns the item's color object itself, not a copy.
        /// </summary>
        public ICor Cor
        {
            get
            {
                return _item.Cor;
            }
        }

        /// <summary>
        /// 	Obtém e atribui o valor do acréscimo do preço de compra
        /// </summary>
        public decimal AcrescimoPrecoUnitarioCompra
        {
            get
            {
                return _item.AcrescimoCompra.Valor;
            }
            // Every setter below writes straight into the domain item and then notifies observers,
            // so listeners can recompute net prices.
            set
            {
                _item.AcrescimoCompra.Valor = value;
                Notificar();
            }
        }

        /// <summary>
        /// 	Obtém e atribui o valor do acréscimo do preço de venda
        /// </summary>
        public decimal AcrescimoPrecoUnitarioVenda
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
        /// 	Obtém e atribui o tipo de acréscimo do preço de compra
        /// </summary>
        public ETipoDesconto TipoAcrescimoPrecoUnitarioCompra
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
        /// 	Obtém e atribui o tipo de acréscimo do preço de venda
        /// </summary>
        public ETipoDesconto TipoAcrescimoPrecoUnitarioVenda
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
        /// 	Obtém e atribui o valor do desconto do preço de compra
        /// </summary>
        public decimal DescontoPrecoUnitarioCompra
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

        /// <summary>
        /// 	Obtém e atribui o valor do desconto do preço de venda
        /// </summary>
        public decimal DescontoPrecoUnitarioVenda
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

        /// <summary>
        /// 	Obtém e atribui o tipo de desconto do preço de compra
        /// </summary>
        public ETipoDesconto TipoDescontoPrecoUnitarioCompra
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

        /// <summary>
        /// 	Obtém e atribui o tipo de desconto do preço de venda
        /// </summary>
        public ETipoDesconto TipoDescontoPrecoUnitarioVenda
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

        /// <summary>
        /// Obtém e atribui o Preço Unitário de Venda
        /// </summary>
        public decimal PrecoUnitarioVenda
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


        /// <summary>
        /// Obtém e atribui o Preço Unitário de Compra
        /// </summary>
        public decimal PrecoUnitarioCompra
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


        /// <summary>
        /// Obtém o Preço Unitário de Venda Líquido
        /// </summary>
        public decimal PrecoUnitarioVendaLiquido
        {
            // Net price is computed by the domain item from price, surcharge and discount; it is
            // not cached here.
            get
            {
                return _item.PrecoUnitarioVendaLiquido();
            }
        }


        /// <summary>
        /// Obtém o Preço Unitário de Compra Líquido
        /// </summary>
        public decimal PrecoUnitarioCompraLiquido
        {
            get
            {
                return _item.PrecoUnitarioCompraLiquido();
            }
        }

        /// <summary>
        /// Obtém o Custo do Produto
        /// </summary>
        public decimal CustoProduto
        {
            get
            {
                return _item.Produto.Custo;
            }
        }

        /// <summary>
        /// 	Executa a operação para inscrição de um observador
        /// </summary>
        public void Inscrever(IObservador observador)
        {
            // Duplicates are not checked, so an observer added twice is notified twice per change.
            _observadores.Add(observador);
        }

        /// <summary>
        /// 	Executa a operação para cancelamento de inscrição de um observador	
        /// </summary>
        public void CancelarInscricao(IObservador observador)
        {
            _observadores.Remove(observador);
        }

        /// <summary>
        /// Executa opeção que notifica os observadores
        /// </summary>
        public void Notificar()
        {
            // Observers must not subscribe or unsubscribe inside Atualizar, since changing the
            // list during foreach throws.
            foreach (IObservador o in _observadores)
                o.Atualizar();
        }
    }
}
