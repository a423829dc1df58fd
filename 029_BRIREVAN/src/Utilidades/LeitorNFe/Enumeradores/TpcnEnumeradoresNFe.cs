namespace BRIREVAN.Utilidades.LeitorNFe.Enumeradores
{
    /// <summary>Freight mode of the invoice (modFrete), valued by the layout's code.</summary>
    public enum TpcnModalidadeFrete
    {
        mfContaEmitente = 0,
        mfContaDestinatario = 1,
        mfContaTerceiros = 2,
        mfProprioRemetente = 3,
        mfProprioDestinatario = 4,
        mfSemFrete = 9
    }

    /// <summary>
    /// Form of payment (tPag), valued by the layout's code; the last four kinds have no code of
    /// their own in the layout.
    /// </summary>
    public enum TpcnFormaPagamento
    {
        fpDinheiro = 1,
        fpCheque = 2,
        fpCartaoCredito = 3,
        fpCartaoDebito = 4,
        fpCrediarioLoja = 5,
        fpValeAlimentacao = 10,
        fpValeRefeicao = 11,
        fpValePresente = 12,
        fpValeCombustivel = 13,
        fpDuplicataMercantil = 14,
        fpBoletoBancario = 15,
        fpSemPagamento = 90,
        fpOutro = 99,
        fpValeGasolina = 6,
        fpValeCompras = 7,
        fpValeAlimentacao_1 = 8,
        fpValeRefeicao_2 = 9
    }

    /// <summary>Card brand (tBand), valued by the layout's code.</summary>
    public enum TpcnBandeiraCartao
    {
        bcVisa = 1,
        bcMasterCard = 2,
        bcAmericanExpress = 3,
        bcSorocred = 4,
        bcOutros = 99
    }

    /// <summary>ISS due indicator of a service item (indISS), valued by the layout's code 1 to 7.</summary>
    public enum TpcnindISS
    {
        tiIsentoNaoRetidoPorIsencao = 1,
        tiNaoIncidenciaNoPorExigibilidade = 2,
        tiNaoTributavel = 3,
        tiException = 4,
        tiImunidade = 5,
        tiSuspensaPorExcecao = 6,
        tiSuspensaPorJudicial = 7
    }

    /// <summary>Form of the import of a DI (tpIntermedio), valued by the layout's code.</summary>
    public enum TpcnTipoIntermedio
    {
        tiContaPropria = 1,
        tiPorContaEOrdem = 2,
        tiPorEncomenda = 3
    }
}
