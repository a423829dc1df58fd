// Stand-in for the enumerations of the Zeus NFe library (NFe.Classes.*.Tipos and the like): the
// codes of the NF-e 4.00 layout, written in the XML as the layout's values.
using System.Xml.Serialization;

namespace NFe.Classes.Servicos.Tipos
{
    public enum VersaoServico { Versao100, Versao200, Versao310, Versao400 }

    public enum IndicadorSincronizacao { [XmlEnum("0")] Assincrono = 0, [XmlEnum("1")] Sincrono = 1 }
}

namespace NFe.Classes.Informacoes.Identificacao.Tipos
{
    public enum TipoAmbiente { [XmlEnum("1")] Producao = 1, [XmlEnum("2")] Homologacao = 2 }

    public enum TipoEmissao
    {
        [XmlEnum("1")] teNormal = 1, [XmlEnum("2")] teFSIA = 2, [XmlEnum("3")] teSCAN = 3, [XmlEnum("4")] teEPEC = 4,
        [XmlEnum("5")] teFSDA = 5, [XmlEnum("6")] teSVCAN = 6, [XmlEnum("7")] teSVCRS = 7, [XmlEnum("9")] teOffLine = 9
    }

    public enum TipoImpressao
    {
        [XmlEnum("0")] tiSemGeracao = 0, [XmlEnum("1")] tiRetrato = 1, [XmlEnum("2")] tiPaisagem = 2,
        [XmlEnum("3")] tiSimplificado = 3, [XmlEnum("4")] tiNFCe = 4, [XmlEnum("5")] tiMsgEletronica = 5
    }

    public enum ProcessoEmissao
    {
        [XmlEnum("0")] peAplicativoContribuinte = 0, [XmlEnum("1")] peAvulsaFisco = 1,
        [XmlEnum("2")] peAvulsaContribuinte = 2, [XmlEnum("3")] peContribuinteAplicativoFisco = 3
    }

    public enum DestinoOperacao { [XmlEnum("1")] doInterna = 1, [XmlEnum("2")] doInterestadual = 2, [XmlEnum("3")] doExterior = 3 }

    public enum ConsumidorFinal { [XmlEnum("0")] cfNao = 0, [XmlEnum("1")] cfConsumidorFinal = 1 }

    public enum PresencaComprador
    {
        [XmlEnum("0")] pcNao = 0, [XmlEnum("1")] pcPresencial = 1, [XmlEnum("2")] pcInternet = 2,
        [XmlEnum("3")] pcTeleatendimento = 3, [XmlEnum("4")] pcEntregaDomicilio = 4,
        [XmlEnum("5")] pcPresencialForaEstabelecimento = 5, [XmlEnum("9")] pcOutros = 9
    }

    public enum refMod { [XmlEnum("01")] Modelo1_1A = 1, [XmlEnum("02")] Modelo2 = 2 }
}

namespace NFe.Classes.Informacoes.Emitente
{
    /// <summary>Tax regime of the issuer.</summary>
    public enum CRT { [XmlEnum("1")] SimplesNacional = 1, [XmlEnum("2")] SimplesNacionalExcessoSublimite = 2, [XmlEnum("3")] RegimeNormal = 3 }
}

namespace NFe.Classes.Informacoes.Destinatario
{
    public enum indIEDest { [XmlEnum("1")] ContribuinteICMS = 1, [XmlEnum("2")] Isento = 2, [XmlEnum("9")] NaoContribuinte = 9 }
}

namespace NFe.Classes.Informacoes.Transporte
{
    public enum ModalidadeFrete
    {
        [XmlEnum("0")] PorContaEmitente = 0, [XmlEnum("1")] PorContaDestinatario = 1, [XmlEnum("2")] PorContaTerceiros = 2,
        [XmlEnum("3")] ProprioPorContaRemetente = 3, [XmlEnum("4")] ProprioPorContaDestinatario = 4, [XmlEnum("9")] Sem_Frete = 9
    }
}

namespace NFe.Classes.Informacoes.Pagamento
{
    public enum FormaPagamento
    {
        [XmlEnum("01")] fpDinheiro = 1, [XmlEnum("02")] fpCheque = 2, [XmlEnum("03")] fpCartaoCredito = 3,
        [XmlEnum("04")] fpCartaoDebito = 4, [XmlEnum("05")] fpCreditoLoja = 5, [XmlEnum("10")] fpValeAlimentacao = 10,
        [XmlEnum("11")] fpValeRefeicao = 11, [XmlEnum("12")] fpValePresente = 12, [XmlEnum("13")] fpValeCombustivel = 13,
        [XmlEnum("14")] fpDuplicataMercantil = 14, [XmlEnum("15")] fpBoletoBancario = 15,
        [XmlEnum("90")] fpSemPagamento = 90, [XmlEnum("99")] fpOutro = 99
    }

    public enum TipoIntegracaoPagamento { [XmlEnum("1")] PagamentoIntegrado = 1, [XmlEnum("2")] PagamentoNaoIntegrado = 2 }

    public enum BandeiraCartao
    {
        /// <summary>
        /// Only these five brand codes exist here. The library's enumeration also has the codes 05
        /// to 09 for other card brands, and this stub can neither write nor read those codes.
        /// </summary>
        [XmlEnum("01")] Visa = 1, [XmlEnum("02")] MasterCard = 2, [XmlEnum("03")] AmericanExpress = 3,
        [XmlEnum("04")] Sorocred = 4, [XmlEnum("99")] Outros = 99
    }
}

namespace NFe.Classes.Informacoes.Detalhe.DeclaracaoImportacao
{
    /// <summary>International transport of the import declaration (tpViaTransp).</summary>
    public enum TipoTransporteInternacional
    {
        [XmlEnum("1")] Maritima = 1, [XmlEnum("2")] Fluvial = 2, [XmlEnum("3")] Lacustre = 3, [XmlEnum("4")] Aerea = 4,
        [XmlEnum("5")] Postal = 5, [XmlEnum("6")] Ferroviaria = 6, [XmlEnum("7")] Rodoviaria = 7,
        [XmlEnum("8")] CondutoRedeTransmissao = 8, [XmlEnum("9")] MeiosProprios = 9, [XmlEnum("10")] EntradaSaidaFicta = 10,
        [XmlEnum("11")] Courier = 11, [XmlEnum("12")] Handcarry = 12
    }

    /// <summary>Form of the import (tpIntermedio).</summary>
    public enum TipoIntermediacao { [XmlEnum("1")] ContaPropria = 1, [XmlEnum("2")] ContaeOrdem = 2, [XmlEnum("3")] PorEncomenda = 3 }
}

namespace NFe.Classes.Informacoes.Detalhe.Tributacao.Estadual.Tipos
{
    public enum Csticms
    {
        [XmlEnum("00")] Cst00 = 0, [XmlEnum("10")] Cst10 = 10, [XmlEnum("20")] Cst20 = 20, [XmlEnum("30")] Cst30 = 30,
        [XmlEnum("40")] Cst40 = 40, [XmlEnum("41")] Cst41 = 41, [XmlEnum("50")] Cst50 = 50, [XmlEnum("51")] Cst51 = 51,
        [XmlEnum("60")] Cst60 = 60, [XmlEnum("70")] Cst70 = 70, [XmlEnum("90")] Cst90 = 90
    }

    public enum Csosnicms
    {
        [XmlEnum("101")] Csosn101 = 101, [XmlEnum("102")] Csosn102 = 102, [XmlEnum("103")] Csosn103 = 103,
        [XmlEnum("201")] Csosn201 = 201, [XmlEnum("202")] Csosn202 = 202, [XmlEnum("203")] Csosn203 = 203,
        [XmlEnum("300")] Csosn300 = 300, [XmlEnum("400")] Csosn400 = 400, [XmlEnum("500")] Csosn500 = 500,
        [XmlEnum("900")] Csosn900 = 900
    }

    /// <summary>How the ICMS base is found (modBC).</summary>
    public enum DeterminacaoBaseIcms
    {
        [XmlEnum("0")] DbiMargemValorAgregado = 0, [XmlEnum("1")] DbiPauta = 1, [XmlEnum("2")] DbiPrecoTabelado = 2,
        [XmlEnum("3")] DbiValorOperacao = 3
    }

    /// <summary>How the ICMS ST base is found (modBCST).</summary>
    public enum DeterminacaoBaseIcmsSt
    {
        [XmlEnum("0")] DbisPrecoTabelado = 0, [XmlEnum("1")] DbisListaNegativa = 1, [XmlEnum("2")] DbisListaPositiva = 2,
        [XmlEnum("3")] DbisListaNeutra = 3, [XmlEnum("4")] DbisMargemValorAgregado = 4, [XmlEnum("5")] DbisPauta = 5
    }
}

namespace NFe.Classes.Informacoes.Detalhe.Tributacao.Federal.Tipos
{
    public enum CSTIPI
    {
        [XmlEnum("00")] ipi00 = 0, [XmlEnum("01")] ipi01 = 1, [XmlEnum("02")] ipi02 = 2, [XmlEnum("03")] ipi03 = 3,
        [XmlEnum("04")] ipi04 = 4, [XmlEnum("05")] ipi05 = 5, [XmlEnum("49")] ipi49 = 49, [XmlEnum("50")] ipi50 = 50,
        [XmlEnum("51")] ipi51 = 51, [XmlEnum("52")] ipi52 = 52, [XmlEnum("53")] ipi53 = 53, [XmlEnum("54")] ipi54 = 54,
        [XmlEnum("55")] ipi55 = 55, [XmlEnum("99")] ipi99 = 99
    }

    /// <summary>CST of PIS, valued by its code (01 to 99).</summary>
    public enum CSTPIS
    {
        [XmlEnum("01")] pis01 = 1, [XmlEnum("02")] pis02 = 2, [XmlEnum("03")] pis03 = 3, [XmlEnum("04")] pis04 = 4,
        [XmlEnum("05")] pis05 = 5, [XmlEnum("06")] pis06 = 6, [XmlEnum("07")] pis07 = 7, [XmlEnum("08")] pis08 = 8,
        [XmlEnum("09")] pis09 = 9, [XmlEnum("49")] pis49 = 49, [XmlEnum("50")] pis50 = 50, [XmlEnum("51")] pis51 = 51,
        [XmlEnum("52")] pis52 = 52, [XmlEnum("53")] pis53 = 53, [XmlEnum("54")] pis54 = 54, [XmlEnum("55")] pis55 = 55,
        [XmlEnum("56")] pis56 = 56, [XmlEnum("60")] pis60 = 60, [XmlEnum("61")] pis61 = 61, [XmlEnum("62")] pis62 = 62,
        [XmlEnum("63")] pis63 = 63, [XmlEnum("64")] pis64 = 64, [XmlEnum("65")] pis65 = 65, [XmlEnum("66")] pis66 = 66,
        [XmlEnum("67")] pis67 = 67, [XmlEnum("70")] pis70 = 70, [XmlEnum("71")] pis71 = 71, [XmlEnum("72")] pis72 = 72,
        [XmlEnum("73")] pis73 = 73, [XmlEnum("74")] pis74 = 74, [XmlEnum("75")] pis75 = 75, [XmlEnum("98")] pis98 = 98,
        [XmlEnum("99")] pis99 = 99
    }

    /// <summary>CST of COFINS, valued by its code (01 to 99).</summary>
    public enum CSTCOFINS
    {
        [XmlEnum("01")] cofins01 = 1, [XmlEnum("02")] cofins02 = 2, [XmlEnum("03")] cofins03 = 3, [XmlEnum("04")] cofins04 = 4,
        [XmlEnum("05")] cofins05 = 5, [XmlEnum("06")] cofins06 = 6, [XmlEnum("07")] cofins07 = 7, [XmlEnum("08")] cofins08 = 8,
        [XmlEnum("09")] cofins09 = 9, [XmlEnum("49")] cofins49 = 49, [XmlEnum("50")] cofins50 = 50, [XmlEnum("51")] cofins51 = 51,
        [XmlEnum("52")] cofins52 = 52, [XmlEnum("53")] cofins53 = 53, [XmlEnum("54")] cofins54 = 54, [XmlEnum("55")] cofins55 = 55,
        [XmlEnum("56")] cofins56 = 56, [XmlEnum("60")] cofins60 = 60, [XmlEnum("61")] cofins61 = 61, [XmlEnum("62")] cofins62 = 62,
        [XmlEnum("63")] cofins63 = 63, [XmlEnum("64")] cofins64 = 64, [XmlEnum("65")] cofins65 = 65, [XmlEnum("66")] cofins66 = 66,
        [XmlEnum("67")] cofins67 = 67, [XmlEnum("70")] cofins70 = 70, [XmlEnum("71")] cofins71 = 71, [XmlEnum("72")] cofins72 = 72,
        [XmlEnum("73")] cofins73 = 73, [XmlEnum("74")] cofins74 = 74, [XmlEnum("75")] cofins75 = 75, [XmlEnum("98")] cofins98 = 98,
        [XmlEnum("99")] cofins99 = 99
    }
}

namespace NFe.Classes.Informacoes.Detalhe.Tributacao.Municipal
{
    public enum IndicadorISS
    {
        [XmlEnum("1")] Exigivel = 1, [XmlEnum("2")] NaoIncidencia = 2, [XmlEnum("3")] Isencao = 3,
        [XmlEnum("4")] ExportacaoDeServicos = 4, [XmlEnum("5")] ImunidadeDeImpostoISSQN = 5,
        [XmlEnum("6")] ExigibilidadeSuspensaPorDecisaoJudicial = 6,
        [XmlEnum("7")] ExigibilidadeSuspensaPorProcessoAdministrativo = 7
    }

    public enum indIncentivo { [XmlEnum("1")] Sim = 1, [XmlEnum("2")] Nao = 2 }
}
