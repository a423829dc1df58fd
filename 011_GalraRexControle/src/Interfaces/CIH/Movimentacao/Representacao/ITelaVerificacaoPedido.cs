/*
 * Order verification screen on ITela: the caller writes order warnings and the items that carry
 * warnings, reads and writes totals and the surcharge and discount as IDescontoAcrescimo, shows it
 * as a sub-screen, refreshes the grid and closes it.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao
{
    public interface ITelaVerificacaoPedido:
        ITela
    {
        /// <summary>
        /// Takes no argument, unlike ObterPermissaoParaSalvar on ITelaPedido, which takes the
        /// order.
        /// </summary>
        bool ObterPermissaoParaSalvar();
        IList<IRepresentacaoAviso> AvisosPedido { set; }
        IList<IRepresentacaoItemPedidoNaTelaVerificacao> ItensComAviso { set; }
        decimal TotalCompra { get; set; }
        decimal TotalVenda { get; set; }
        /// <summary>
        /// Write-only, like Diferenca on ITelaPedido.
        /// </summary>
        decimal Diferenca { set; }
        IDescontoAcrescimo Acrescimos { get; set; }
        IDescontoAcrescimo Descontos { get; set; }
        decimal TotalVendaLiquido { get; set; }
        void MostrarComoSubTela();

        void AtualizarGridItens();
        void HabiliteDescontoAcrescimoPedido(bool habilitar);
        void Fechar();
    }
}
