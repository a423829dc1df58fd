/*
 * Read-only data for one order group in the order report: supplier details, order header, customer
 * details, the linked invoice id, carrier, payment form and freight flags, the item lines and
 * group totals.
 */
using System;
using System.Collections.Generic;

namespace GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao
{
    public interface IGrupoItensPedidoRelatorioPedido
    {
        long CodigoFornecedor { get; }
        string RazaoSocialFornecedor { get; }
        string FantasiaFornecedor { get; }
        string UfFornecedor { get; }
        string CepFornecedor { get; }
        string EmailFornecedor { get; }
        string CnpjFornecedor { get; }
        string EnderecoFornecedor { get; }
        string BairroFornecedor { get; }
        string FoneFornecedor { get; }
        string CidadeFornecedor { get; }

        /// <summary>
        /// Order header block: identifiers, order and collection dates, collection number, seller
        /// code and notes.
        /// </summary>
        long IdentificadorPedido { get; }
        string NumeroPedido { get; }
        DateTime DataPedido { get; }
        DateTime DataColetaPedido { get; }
        long NumeroColetaPedido { get; }
        long CodigoVendedor { get; }
        string Observacao { get; }
     
        string RazaoSocialCliente { get; }
        string EnderecoCliente { get; }
        string BairroCliente { get; }
        string CidadeCliente { get; }
        string UfCliente { get; }
        string CepCliente { get; }
        string EmailCliente { get; }
        string CpfCnpjCliente { get; }
        string InscricaoEstadualCliente { get; }

        /// <summary>
        /// Only the invoice identifier is exposed here, as a number, not the invoice's printed
        /// number.
        /// </summary>
        long IdentificadorNotaFiscal { get; }


        string NomeTransportadora { get; }
        string FormaPagamento { get; }
        /// <summary>
        /// Two separate freight flags, one for the emitter and one for the recipient; the contract
        /// does not link their values.
        /// </summary>
        bool FretePorContaEmitente { get; }
        bool FretePorContaDestinatario { get; }

        /// <summary>
        /// A concrete List, where most collections in this folder use IList.
        /// </summary>
        List<IItemPedidoRelatorioPedido> Itens { get; }

        /// <summary>
        /// Group totals sit beside Itens; the contract itself does not tie them to the sum of the
        /// item lines.
        /// </summary>
        decimal QuantidadeTotal { get; }
        decimal ValorTotal { get; }

        decimal TotalCaixas { get; }


    }
}
