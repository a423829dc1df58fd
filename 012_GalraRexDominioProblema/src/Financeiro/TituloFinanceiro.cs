/*
 * Flattened financial title. It mixes codes and display names for bearer, document type, supplier,
 * user and conveniado with dates, amounts and bank-slip details, and it is classified through the
 * Tipo and Status enums. The constructor only allocates a Cliente, so that reference is non-null
 * from the start. All other strings start null, numbers zero and dates DateTime.MinValue. No
 * member derives one amount from another: Saldo, ValorPago, ValorJuros, Taxas and Desconto are
 * each set on their own by whatever fills the title.
 */
using System;
using GalraRex.DominioProblema.Papel;

namespace GalraRex.DominioProblema.Financeiro
{
    public class TituloFinanceiro
    {
        public TituloFinanceiro()
        {
            // This Cliente is the type from the Papel namespace, not the IClienteLegado interface
            // used by the receivable record.
            this.Cliente = new Cliente();
        }

        public long CodigoEmpresa { get; set; }
        public long NumeroDocumento { get; set; }
        public long CodigoTipoDocumento { get; set; }
        public string NomeTipoDocumento { get; set; }
        public Cliente Cliente { get; set; }
        public long CodigoEmitido { get; set; }
        public string NomeEmitido { get; set; }
        public long CodigoPortador { get; set; }
        public string NomePortador { get; set; }
        public DateTime DataEntrada { get; set; }
        public DateTime DataEmissao { get; set; }
        public DateTime DataVencimento { get; set; }
        public DateTime DataProrrogado { get; set; }
        public DateTime DataPrevisao { get; set; }
        public DateTime DataRemessa { get; set; }
        public DateTime DataAtualizacao { get; set; }
        public DateTime DataPagamentoComissao { get; set; }
        public DateTime DataPagamento { get; set; }
        public string NumeroDuplicata { get; set; }
        public string Agencia { get; set; }
        public string Banco { get; set; }
        /// <summary>
        /// Amounts here are double, as in the cash-movement record, rather than decimal.
        /// </summary>
        public double ValorVencimento { get; set; }
        public double ValorPago { get; set; }
        public double Saldo { get; set; }
        public double ValorJuros { get; set; }
        public double Taxas { get; set; }
        public double Desconto { get; set; }
        public string NumeroNF { get; set; }
        public string SerieNF { get; set; }
        public long CodigoVendedor { get; set; }
        public string Perdidos { get; set; }
        public string Observacoes { get; set; }
        public long CodigoFornecedor { get; set; }
        public string NomeFornecedor { get; set; }
        public long Descontados { get; set; }
        public long CodigoUsuario { get; set; }
        public string NomeUsuario { get; set; }
        public long LiquidacaoTitulos { get; set; }
        public string CgcTerceiro { get; set; }
        public long CodigoConveniado { get; set; }
        public string NomeConveniado { get; set; }
        public string Comissao { get; set; }
        public string Impresso { get; set; }
        public long NumeroPedido { get; set; }
        public string NossoNumero { get; set; }
        public long SequenciaNF { get; set; }
        public long SequenciaDev { get; set; }
        public string ContaCorrente { get; set; }
        public long NumeroMovimentoCaixa { get; set; }
        public long SequenciaDuplicataReceber { get; set; }
        /// <summary>
        /// Tipo and Status are enums, so when left unset they hold their zero value.
        /// </summary>
        public ETipoTituloFinanceiro Tipo { get; set; }
        public EStatusTituloFinanceiro Status { get; set; }
        public string LinhaDigitavel { get; set; }
        public string CodigoConta { get; set; }
        public string NomeConta { get; set; }
        public long CodigoCusto { get; set; }
    }
}
