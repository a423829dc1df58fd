using System;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Seguranca.Interfaces;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro {
    /// <summary>
    /// Define as operações comuns utilizadas em um ContaReceber
    /// </summary>
    public interface IContaReceber : IConta
    {
        #region Propriedades

        /// <summary>
        /// Name printed on the bill, which may differ from the customer's name.
        /// </summary>
        string NomeEmitido { get; set; }

        /// <summary>
        /// Saldo
        /// </summary>
        decimal Saldo { get; set; }

        /// <summary>
        /// Vendedor
        /// </summary>
        IFuncionario Vendedor { get; set; }

        /// <summary>
        /// Obtém ou define o valor do DataRemessa
        /// </summary>
        DateTime DataRemessa { get; set; }

        /// <summary>
        /// Obtém ou define o valor da LiquidacaoTitulos
        /// </summary>
        long LiquidacaoTitulos { get; set; }

        /// <summary>
        /// Obtém ou define o valor do CnpjTerceiro
        /// </summary>
        string CnpjTerceiro { get; set; }

        /// <summary>
        /// Obtém ou define o valor do CodigoConveniado
        /// </summary>
        long CodigoConveniado { get; set; }

        /// <summary>
        /// Obtém ou define o valor do Comissao
        /// </summary>
        string Comissao { get; set; }

        /// <summary>
        /// Obtém ou define o valor do DataPagamentoComissao
        /// </summary>
        DateTime DataPagamentoComissao { get; set; }

        /// <summary>
        /// Obtém ou define o valor do Impresso
        /// </summary>
        string Impresso { get; set; }

        /// <summary>
        /// Obtém ou define o valor do NumeroPedido
        /// </summary>
        long NumeroPedido { get; set; }

        /// <summary>
        /// Obtém ou define o valor do NossoNumero
        /// </summary>
        string NossoNumero { get; set; }

        /// <summary>
        /// Obtém ou define o valor do Cliente
        /// </summary>
        IClienteLegado Cliente { get; set; }

        /// <summary>
        /// Obtém ou define o valor do NumeroOrdemColeta
        /// </summary>
        long NumeroOrdemColeta { get; set; }

        /// <summary>
        /// Obtém ou define o valor da Sequencia
        /// </summary>
        new long Sequencia { get; set; }

        /// <summary>
        /// Obtém ou define o valor da NumeroDuplicata
        /// </summary>
        new string NumeroDuplicata { get; set; }

        /// <summary>
        /// Obtém ou define o valor da DataVencimento
        /// </summary>
        new DateTime DataVencimento { get; set; }

        /// <summary>
        /// Obtém ou define o valor da Observacoes
        /// </summary>
        new string Observacoes { get; set; }

        /// <summary>
        /// Obtém ou define o valor da Valor
        /// </summary>
        new decimal Valor { get; set; }

        /// <summary>
        /// Obtém ou define o valor da NumeroNotaFiscal
        /// </summary>
        new string NumeroNotaFiscal { get; set; }

        #endregion
    }
}
