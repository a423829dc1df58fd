/*
 * Order invoicing screen. The caller writes the order header (ids, type, customer, seller,
 * discount and surcharge) through set-only properties and loads item groups and items. Order
 * totals and invoicing totals are kept as preformatted strings. The title lists and the Faltas,
 * TotalTitulos and Sobras decimals cover the financial side. It does not extend ITela, so it
 * declares its own Avisar, Questionar and Fechar.
 */
using System.Collections.Generic;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.Controle.Interfaces.CIH.Financeiro
{
    public interface ITelaFaturamentoPedido
    {
        /// <summary>
        /// The header members are write-only, so a caller that needs these values later must keep
        /// them itself.
        /// </summary>
        string IdPedido { set; }

        string NumeroPedido { set; }

        ETipoPedido TipoPedido { set; }

        IDescontoAcrescimo AcrescimoPedido { set; }

        IDescontoAcrescimo DescontoPedido { set; }

        string CodigoCliente { set; }

        string NomeCliente { set; }
        
        string CodigoVendedor { set; }

        string NomeVendedor { set; }

        IList<IGrupoItensPedidoNaTelaFaturamento> GruposItens { get; set; }

        IGrupoItensPedidoNaTelaFaturamento GrupoAtual { get; }

        decimal Desconto { get; set; }

        ETipoDesconto TipoDesconto { get; set; }

        IList<IRepresentacaoItemPedidoNaTelaFaturamento> Itens { get; set; }

        string QuantidadeTotalPedido { set; }

        string CaixasTotalPedido { set; }

        string PrecoCompraTotalPedido { set; }

        string PrecoVendaTotalPedido { set; }

        /// <summary>
        /// Unlike the other totals, this one and PrecoVendaTotalFaturamento can be read back as
        /// well as written.
        /// </summary>
        string QuantidadeTotalFaturamento { get; set; }

        string CaixasTotalFaturamento { set; }

        string PrecoCompraTotalFaturamento { set; }

        string PrecoVendaTotalFaturamento { get; set; }

        /// <summary>
        /// Typed as object, so a reader must cast it to the type of the current cell's column.
        /// </summary>
        object ConteudoCelulaAtualGridGrupos { get; set; }

        IList<dtoTituloFaturamento> TitulosDisponives { get; set; }

        IList<IConta> TitulosAssociados { get; set; }

        decimal Faltas { get; set; }

        decimal TotalTitulos { get; set; }

        decimal Sobras { get; set; }

        void HabilitarBotaoProximo(bool habilitar);

        void HabilitarControlesFaturamento(bool habilitar);

        void AjustarParaTipoDePedido(ETipoPedido pedido);

        /// <summary>
        /// Returns a bool answer to the given question text.
        /// </summary>
        bool Questionar(string questao);

        void Avisar(string aviso);

        void AtualizarGridItens();

        void AtualizarGrupoAtualGridGrupos();

        void Fechar();
    }
}
