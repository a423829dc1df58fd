/*
 * Order transfer screen on ITela. It shows a source order's header and items and a destination,
 * picked either by seller or by destination order through two radio-button flags, with the
 * transfer's id, date and notes. Items of both orders come as IList<IItemPedido> with a current
 * item on each side, reversal entries as DTOTransferencia, and the destination order list is bound
 * through a write-only BindingSource.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Interfaces;
using System;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao
{
    public interface ITelaTransferenciaPedido : ITela
    {
        string IdentificadorTransferencia { get; set; }
        string IdentificadorOrigem { get; set; }
        string IdentificadorDestino { get; set; }
        string NumeroOrigem { get; set; }
        string NumeroDestino { get; set; }
        string ClienteOrigem { get; set; }
        string NomeVendedorPedidoOrigem { get; set; }
        string NomeVendedorPedidoDestino { get; set; }
        
        string VendedorDestinoTransferencia { get; set; }
        string CodigoVendedor { get; set; }
        string Observacao { get; set; }
        /// <summary>
        /// Two bools stand for radio buttons; nothing in the contract keeps them exclusive.
        /// </summary>
        bool RadioBtnVendedor { get; set; }
        bool RadioBtnPedidoDestino { get; set; }

        DateTime DataCadastroOrigem { get; set; }
        /// <summary>
        /// The property name has an accented letter and must be written exactly so.
        /// </summary>
        DateTime DataTransferência { get; set; }

        ESituacaoPedido SituacaoOrigem { get; set; }
        ETipoPedido TipoPedidoOrigem { get; set; }

        IList<IItemPedido> ListaItensPedidoOrigem { get; set; }
        IList<IItemPedido> ListaItensPedidoDestino { get; set; }

        IList<DTOTransferencia> ListaItensParaEstorno { get; set; } 

        IItemPedido ItemAtualOrigem { get; }
        IItemPedido ItemAtualDestino { get; }

        /// <summary>
        /// Write-only WinForms BindingSource, which ties this contract to WinForms.
        /// </summary>
        BindingSource BindingSourcePedidoDestino { set; }

        void MensagemDeAviso(string mensagem);
    }
}
