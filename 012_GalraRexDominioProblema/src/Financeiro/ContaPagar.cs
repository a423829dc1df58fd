/*
 * Serializable payable record implementing IContaPagar. It is a plain property bag whose only
 * behavior is the defaults set at construction and a short text form. The constructor gives most
 * text fields empty strings or fixed codes so that readers do not see null. The object-typed
 * members (company, document type, bearer, user, supplier) stay null until they are assigned.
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
    public class ContaPagar : IContaPagar
    {
        /// <summary>
        /// NumeroDuplicata and NumeroNotaFiscal are not set here, so they start null, unlike the
        /// other text fields. DataPrevisao is set explicitly to DateTime.MinValue.
        /// </summary>
        public ContaPagar()
        {
            DataPrevisao = DateTime.MinValue;
            SerieNotaFiscal = "NF";
            OrigemTitulo = EOrigemTitulo.Nenhum;
            Observacoes = string.Empty;
            Banco = string.Empty;
            Agencia = string.Empty;
            ContaCorrente = string.Empty;
            Status = "PE";
            TipoPessoa = "FO";                        
        }
        #region Atributos
        public IEmpresa Empresa { get; set; }
        public long Sequencia { get; set; }
        public string NumeroDuplicata { get; set; }
        public ITipoDocumento TipoDocumento { get; set; }
        public DateTime DataEntrada { get; set; }
        public DateTime DataEmissao { get; set; }
        public DateTime DataVencimento { get; set; }
        public DateTime DataProrrogacao { get; set; }
        public DateTime DataPrevisao { get; set; }
        public decimal Valor { get; set; }
        /// <summary>
        /// Outstanding amount, held apart from Valor; nothing in this class keeps the two in step.
        /// </summary>
        public decimal ValorRestante { get; set; }
        public IBanco Portador { get; set; }
        public EOrigemTitulo OrigemTitulo { get; set; }
        public string Observacoes { get; set; }
        public string NumeroNotaFiscal { get; set; }
        public ICredencial Usuario { get; set; }
        public DateTime DataHora { get; set; }
        public string Banco { get; set; }
        public string Agencia { get; set; }
        public string ContaCorrente { get; set; }
        public string Status { get; set; }
        public string TipoPessoa { get; set; }
        public IFornecedor Fornecedor { get; set; }
        public string SerieNotaFiscal { get; set; }
        #endregion

        /// <summary>
        /// Example: Sequencia 12 and NumeroDuplicata "A1" give "Conta a pagar: 12 - Duplicata: A1".
        /// A null duplicate number adds nothing after the label.
        /// </summary>
        public override string ToString()
        {
            return "Conta a pagar: " + Sequencia.ToString() + " - Duplicata: " + NumeroDuplicata;
        }
    }
}
