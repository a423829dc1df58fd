/*
 * Cash-movement record. It carries flat codes and names for company, bearer, account, customer and
 * counterpart instead of object references, along with dates, amounts and reconciliation flags.
 * There is no constructor, so until the caller fills them every string is null, every number zero
 * and every date DateTime.MinValue. Amounts use double rather than decimal.
 */
using System;

namespace GalraRex.DominioProblema.Financeiro
{
    public class MovimentoCaixa
    {
        public long CodigoEmpresa { get; set; }
        public string NomeEmpresa { get; set; }
        public long Identificador { get; set; }
        public long CodigoResponsavel { get; set; }
        public long Caixa { get; set; }
        public long CodigoPortador { get; set; }
        public string NomePortador { get; set; }
        public long NumeroMovimento { get; set; }
        public string NumeroConta { get; set; }
        public long NumeroContaReduzida { get; set; }
        public string DigitoConta { get; set; }
        /// <summary>
        /// The credit/debit indicator, and below it the conciliation and closed-cash flags, are
        /// held as strings. No accepted values are checked in this class.
        /// </summary>
        public string CreditoDebito { get; set; }
        public long Especie { get; set; }
        public long CodigoHistorico { get; set; }
        public string ComplementoHistorico { get; set; }
        public DateTime Data { get; set; }
        public DateTime DataEmissao { get; set; }
        public DateTime DataVencimento { get; set; }
        public DateTime DataMovimentacao { get; set; }
        public long CodigoCliente { get; set; }
        public string NomeCliente { get; set; }
        public long CodigoEmitido { get; set; }
        public string NomeEmitido { get; set; }
        public long TipoDocumento { get; set; }
        public long FormaContas { get; set; }
        public string NumeroDuplicata { get; set; }
        /// <summary>
        /// Valor, ValorVencimento and Saldo are double, so arithmetic on them carries binary
        /// rounding. The payable and receivable records use decimal amounts instead.
        /// </summary>
        public double Valor { get; set; }
        public double ValorVencimento { get; set; }
        public double Saldo { get; set; }
        public long TipoLancamento { get; set; }
        public string TipoConta { get; set; }
        public string SerieNota { get; set; }
        public string Observacoes { get; set; }
        public long SeqCarteira { get; set; }
        public long ContraPartida { get; set; }
        public string NomeContraPartida { get; set; }
        public string Conciliado { get; set; }
        public long CentroCusto { get; set; }
        public string CaixaFechado { get; set; }
        public long RelacaoPagarReceber { get; set; }
        public long CodigoAberturaCaixa { get; set; }
        public ETipoCaixa TipoCaixa { get; set; }
    }
}
