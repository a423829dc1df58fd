/*
 * Invoice header with a number, series, issue date, freight and two payment-form slots.
 * PreencherFormaPagamento takes a supplier and PreencherFormaRecebimento takes a customer, in
 * parallel with the two slots.
 */
using System;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface INotaFiscal
    {
        long Identificador { get; set; }
        long Numero { get; set; }
        string SerieNotaFiscal { get; set; }
        
        DateTime DataEmissao { get; set; }

        IFormaPagamento FormaPagamento { get; set; }
        IFormaPagamento FormaRecebimento { get; set; }
    
        IFrete Frete { get; set; }

        void PreencherFormaPagamento(IFornecedor fornecedor);
        void PreencherFormaRecebimento(IClienteLegado cliente);
    }
}
