/*
 * Serializable receivable record implementing IContaReceber. It holds the title's dates, amounts,
 * bank data, seller, customer and commission details. As in the payable record, the constructor
 * gives text fields empty or fixed values and counters zero. It also builds a supplier through
 * CriadorFornecedor.Crie, so Fornecedor is populated from the start. Empresa, TipoDocumento,
 * Portador, Vendedor, Usuario and Cliente remain null until set, and NumeroDuplicata and
 * NumeroNotaFiscal start null.
 */
using System;
using GalraRex.PrototipoCriador.Criadores.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Seguranca.Interfaces;

namespace GalraRex.DominioProblema.Financeiro
{
    [Serializable]
    public class ContaReceber : IContaReceber
    {
        public ContaReceber()
        {
            NomeEmitido = string.Empty;
            Agencia = string.Empty;
            Banco = string.Empty;
            DataPrevisao = DateTime.MinValue;
            SerieNotaFiscal = "NF";
            OrigemTitulo = EOrigemTitulo.Nenhum;
            Observacoes = string.Empty;
            // The supplier comes from the factory instead of staying null, so a read of Fornecedor
            // right after construction returns an object. What that object contains depends on
            // CriadorFornecedor.
            Fornecedor = CriadorFornecedor.Crie();
            DataRemessa = DateTime.MinValue;
            LiquidacaoTitulos = 0;
            CnpjTerceiro = string.Empty;
            CodigoConveniado = 0;
            // The commission is kept as text, so this default "0" is a string, not a number.
            Comissao = "0";
            DataPagamentoComissao = DateTime.MinValue;
            Impresso = string.Empty;
            NumeroPedido = 0;
            NossoNumero = string.Empty;
            ContaCorrente = string.Empty;
            // Status and TipoPessoa start as the fixed codes "PE" and "CL"; the payable record
            // uses "FO" for TipoPessoa.
            Status = "PE";
            TipoPessoa = "CL";
            NumeroOrdemColeta = 0;
        }

        #region Atributos
        public IEmpresa Empresa { get; set; }
        public long Sequencia { get; set; }
        public ITipoDocumento TipoDocumento { get; set; }
        public string NomeEmitido { get; set; }
        public IBanco Portador { get; set; }
        public DateTime DataEntrada { get; set; }
        public DateTime DataEmissao { get; set; }
        public string NumeroDuplicata { get; set; }
        public string Agencia { get; set; }
        public string Banco { get; set; }
        public DateTime DataVencimento { get; set; }
        public DateTime DataProrrogacao { get; set; }
        public DateTime DataPrevisao { get; set; }
        public decimal Valor { get; set; }
        public decimal Saldo { get; set; }
        public string NumeroNotaFiscal { get; set; }
        public string SerieNotaFiscal { get; set; }
        public IFuncionario Vendedor { get; set; }
        public EOrigemTitulo OrigemTitulo { get; set; }
        public string Observacoes { get; set; }
        public IFornecedor Fornecedor { get; set; }
        public DateTime DataRemessa { get; set; }
        public ICredencial Usuario { get; set; }
        public DateTime DataHora { get; set; }
        public long LiquidacaoTitulos { get; set; }
        public string CnpjTerceiro { get; set; }
        public long CodigoConveniado { get; set; }
        public string Comissao { get; set; }
        public DateTime DataPagamentoComissao { get; set; }
        public string Impresso { get; set; }
        public long NumeroPedido { get; set; }
        public string NossoNumero { get; set; }
        public string ContaCorrente { get; set; }
        public string Status { get; set; }
        public string TipoPessoa { get; set; }
        public IClienteLegado Cliente { get; set; }
        public long NumeroOrdemColeta { get; set; }
        #endregion

        /// <summary>
        /// Same layout as the payable text under the label "Conta a receber". For example,
        /// Sequencia 5 and duplicate "B2" give "Conta a receber: 5 - Duplicata: B2".
        /// </summary>
        public override string ToString()
        {
            return "Conta a receber: " + Sequencia.ToString() + " - Duplicata: " + NumeroDuplicata;
        }
    }
}
