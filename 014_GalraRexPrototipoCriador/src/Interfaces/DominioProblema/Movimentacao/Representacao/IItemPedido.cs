using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao
{
    /// <summary>
    /// Order item, with quantities by size, its box and its own discounts and surcharges for sale
    /// and purchase.
    /// </summary>
    public interface IItemPedido : ICloneable
    {
        long Codigo { get; set; }
        /// <summary>
        /// Order key, kept beside the Pedido reference.
        /// </summary>
        long CodigoPedido { get; set; }

        IPedido Pedido { get; set; }
        IProdutoGrade Produto { get; set; }
        ICor Cor { get; set; }
        /// <summary>
        /// Situação do pedido;
        /// </summary>
        ESituacaoPedido Situacao { get; set; }
        /// <summary>
        /// Informações da nota fiscal de Entrada;
        /// </summary>
        INotaFiscal NotaFiscal { get; set; }
        /// <summary>
        /// Volume de armazenagem do Produto;
        /// </summary>
        ICaixa Caixa { get; set; }
        /// <summary>
        /// Desconto aplicado em cima do preço de venda;
        /// </summary>
        IDescontoAcrescimo DescontoVenda { get; set; }
        /// <summary>
        /// Acrescimo aplicação em cima do preço de venda;
        /// </summary>
        IDescontoAcrescimo AcrescimoVenda { get; set; }
        /// <summary>
        /// Desconto aplicado em cima do preço de compra;
        /// </summary>
        IDescontoAcrescimo DescontoCompra { get; set; }
        /// <summary>
        /// Acrescimo aplicado em cima do preço de compra;
        /// </summary>
        IDescontoAcrescimo AcrescimoCompra { get; set; }

        /// <summary>
        /// One entry for each grid size; the pair totals add these up.
        /// </summary>
        IList<IQuantidadeItemPedido> Quantidades { get; set; }

        /// <summary>
        /// Observações Relacionadas ao produto;
        /// </summary>
        string Observacoes { get; set; }


        /// <summary>
        /// Preço unitário com desconto cheio
        /// </summary>
        decimal PrecoUnitarioVenda { get; set; }

        /// <summary>
        /// Preço unitário de custo com desconto
        /// </summary>
        decimal PrecoUnitarioCompra { get; set; }

        DateTime DataPrevisaoEntrega { get; set; }
        DateTime DataColeta { get; set; }
        /// <summary>
        /// Indica se o item já foi impresso na Ordem de Coleta.
        /// </summary>
        bool Impresso { get; set; }

        /// <summary>
        /// True when the state was last set by hand and not derived automatically.
        /// </summary>
        bool UltimaMudancaSituacaoManual { get; set; }

        #region Métodos que tratam do Preço do item
        /// <summary>
        /// Retorna o preço da venda do item com o desconto/acrescimo passado sendo aplicado em todas as unidades
        /// do item
        /// </summary>
        /// <returns></returns>
        decimal PrecoVendaComDescontoOuAcrescimoProporcional();
        /// <summary>
        /// Calcula a quantiade de caixas do item
        /// </summary>
        /// <returns></returns>
        decimal TotalCaixas();
        /// <summary>
        /// Calcula a quantidade total de pares do item
        /// </summary>
        decimal TotalPares();
        /// <summary>
        /// Retorna a quantidade de pares por caixa
        /// </summary>
        /// <returns></returns>
        decimal ParesPorCaixa();
        /// <summary>
        /// Unit prices after the item's discounts and surcharges.
        /// </summary>
        decimal PrecoUnitarioVendaLiquido();
        decimal PrecoUnitarioCompraLiquido();
        /// <summary>
        /// Totals are the net unit price times the pairs.
        /// </summary>
        decimal PrecoTotalVenda();
        decimal PrecoTotalCompra();
        #endregion

        #region Metodos que tratam dos Avisos relacionados ao Item
        /// <summary>
        /// Checks the item and returns its warnings; an empty list means none were found.
        /// </summary>
        IList<EAvisoItemPedido> Verificar();
        #endregion
    }
}
