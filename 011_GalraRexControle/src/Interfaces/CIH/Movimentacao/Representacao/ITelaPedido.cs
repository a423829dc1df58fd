/*
 * Order entry screen contract on ITela. A presenter writes and reads header, customer, seller,
 * item summary and total fields, mostly as strings. Items live in ListaItens with a current item
 * and its grid row; the grid editor exposes current and previous values, and write-only lists feed
 * its color, box and product choices. Methods lock, unlock, clear, refresh and show the form, warn
 * or question the user, check permissions and turn buttons and events on or off.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Interfaces;
using System;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;


namespace GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao
{
    public interface ITelaPedido:
        ITela
    {
        void ExibaInconsistencias(IList<string> inconsistencias);
        void ExibaAlertaCaixasInvalidas(IList<ICaixa> caixas);

        string Identificador { get; set; }
                string Numero { get; set;}
                ETipoPedido TipoPedido { get; set;}
                /// <summary>
                /// Read-only previous type beside the settable TipoPedido, letting a caller compare
                /// old and new after the user changes the type.
                /// </summary>
                ETipoPedido TipoAnteriorPedido { get; }

                DateTime DataCadastro { get; set;}
                string NomeResponsavel { get; set;}
                        void HabilitarMudancaResponsavel(bool valor);

                DateTime DataUltimaMudancaSituacao { get; set; }
                        string NomeResponsavelFaturamento { get; set; }

                DateTime DataPedido { get; set;}
                DateTime DataPrevisaoEntrega { get; set;}
                DateTime DataColeta { get; set;}
                string NumeroColeta { get; set; }
                DateTime DataSaida { get; set; }

            /// <summary>
            /// Customer block, all strings, including the code.
            /// </summary>
            string CodigoCliente { get; set; }
            string NomeCliente { get; set; }
            string EnderecoCliente { get; set; }
            string BairroCliente { get; set; }
            string CidadeCliente { get; set; }
            string UfCliente { get; set; }

        string CodigoVendedor { get; set; }
            string NomeVendedor { get; set; }

            string Observacao { get; set; }

        /// <summary>
        /// Summary fields for the selected item and grand totals, held as strings rather than
        /// numbers.
        /// </summary>
        string NumeroPedidoItem { get; set; }
        string ClienteItem { get; set; }
        string CodigoProdutoItem { get; set; }
        string MarcaProdutoItem { get; set; }
              string FornecedorProdutoItem { get; set; }
        string ValorUnitarioItem { get; set; }
        string TotalCaixas { get; set; }
        string TotalPares { get; set; }

        string TotalCompra { get; set; }
        string TotalVenda { get; set; }
        /// <summary>
        /// Write-only: the difference is pushed to the screen and never read back.
        /// </summary>
        decimal Diferenca { set; }
        /// <summary>
        /// Order-level surcharge and discount, each a decimal paired with an ETipoDesconto.
        /// </summary>
        decimal Acrescimos { get; set; }
        ETipoDesconto TipoAcrescimos { get; set; }
        decimal Descontos { get; set; }
        ETipoDesconto TipoDescontos { get; set; }
        string TotalVendaLiquido { get; set; }


        ESituacaoPedido SituacaoPedido { get; set; }
        /// <summary>
        /// Read-only prior status, paired with SituacaoPedido like the type pair above.
        /// </summary>
        ESituacaoPedido SituacaoAnteriorPedido { get; }


        IList<IItemPedido> ListaItens { get; set; }
        IItemPedido ItemAtual { get;  }
        IRepresentacaoItemPedidoNaTelaPedido RepresentacaoItemAtual { get; }




        /// <summary>
        /// Value of the grid cell editor now in use, with the value it held before in
        /// ValorAnteriorEditorAtualGridItens; both are object, so callers cast them to the column's
        /// type.
        /// </summary>
        object ValorEditorAtualGridItens { get; set; }
        object ValorAnteriorEditorAtualGridItens { get; }


        string ConteudoCelulaAtualGridItens { get; set; }
        /// <summary>
        /// Write-only lookup lists for the item grid's color, box and product data.
        /// </summary>
        IList<ICor> ListaCoresGridItens { set; }
        IList<ICaixa> ListaCaixaGridItens { set; }
        IList<IProdutoGradeSimples> DadosBasicosProdutos { set; }

        /// <summary>
        /// Two refresh calls: this one for the current item, AtualizarGridItens for the grid.
        /// </summary>
        void AtualizarItemAtualGridItens();
        void LimparCampos();
        void TravarEdicaoCampos();
        void LiberarEdicaoCampos();
        void AtualizarGridItens();
        void Mostrar();

        void Avisar(string aviso);
        bool Questionar(string questao);
        /// <summary>
        /// Takes the permission to check and a text for the log; ObterPermissaoParaSalvar instead
        /// decides on a given IPedido.
        /// </summary>
        bool ObterPermissao(ETipoPermissao permissao, string mensagemLog);

        void HabilitarBotaoAlterar(bool habilitar);
        void HabilitarBotaoExcluir(bool habilitar);
        /// <summary>
        /// A separate unlock for partly billed orders, apart from LiberarEdicaoCampos.
        /// </summary>
        void LiberarEdicaoCamposParaPedidoParcialmenteFaturado();
        void HabilitarDeleteGridItens(bool habilitar);
        /// <summary>
        /// Turns the order discount and surcharge events on or off by flag.
        /// </summary>
        void HabiliteEventosDescontoAcrescimoPedido(bool habilitar);
        bool ObterPermissaoParaSalvar(IPedido pedido);
    }
}
