/*
 * Declares the read-write contract for an order header that also gathers its lines and
 * installments. Items arrive one at a time through AdicionarItem, and installments through
 * AdicionarParcelamento. These sit alongside company, customer, employee, payment condition,
 * totals and print settings.
 */
using GalraRex.DominioProblema.Cadastros;
using GalraRex.DominioProblema.DTO;
using GalraRex.DominioProblema.Papel;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using System;

namespace GalraRex.DominioProblema.Movimentacao
{
    public interface IDTOPedido
    {
        ConfiguracaoImpressao ConfiguracaoImpressao { get; set; }
        IEmpresa Empresa { get; set; }
        string Numero { get; set; }
        string NumeroNFCe { get; set; }
        DateTime Data { get; set; }
        string Hora { get; set; }
        Funcionario Funcionario { get; set; }
        IDTOClientePedido Cliente { get; set; }
        CondicaoPagamento CondicaoPagamento { get; set; }
        double QtdeItens { get; set; }
        double DescontoTotal { get; set; }
        double ValorTotal { get; set; }
        string Observacoes { get; set; }
        string Titulo { get; set; }
        string Via { get; set; }
        /// <summary>
        /// Decimal-place settings for sale and stock are typed as string, not as an integer.
        /// </summary>
        string CasasDecimaisVenda { get; set; }
        string CasasDecimaisEstoque { get; set; }

        /// <summary>
        /// The interface exposes no item or installment collection, so added entries can only be
        /// read back through the implementing type.
        /// </summary>
        void AdicionarItem(IDTOItemPedido itemPedido);
        void AdicionarParcelamento(IDTOParcelamentoPedido itemParcelamento);
    }
}
