/*
 * Get-only contracts describe a service invoice as a tree with INFSe.Rps at its root. The RPS
 * holds the identification fields and a set of nested blocks: provider and address, service with
 * its values and place, customer, intermediary, construction with its materials, and carrier. It
 * also holds lists of items, instalments and deductions. Implementing classes supply the data, and
 * consumers only read it. The same kind of datum can have a different type in different blocks.
 * For example, IEnderPrest.Cep is a long while IIntermServico.IntermCep and IConstCivil.ObraCep
 * are strings, so formatting code must handle each one separately.
 */
using System;
using System.Collections.Generic;

namespace BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces.NFSe
{
    /// <summary>
    /// A service invoice (NFS-e), sent as its RPS (recibo provisório de serviços).
    /// </summary>
    public interface INFSe
    {
        /// <summary>
        /// Only a getter is exposed, so a consumer cannot replace the RPS. It can only walk down
        /// from it.
        /// </summary>
        IRps Rps { get; }
    }

    /// <summary>
    /// The RPS: its identification and the blocks of provider, items, instalments, service,
    /// customer, intermediary, construction, deductions and carrier (each optional block may be
    /// null).
    /// </summary>
    public interface IRps
    {
        /// <summary>
        /// The number is a long, while the series and the replaced RPS's SubsNumero are strings.
        /// Matching an RPS against the one it replaces therefore needs a conversion.
        /// </summary>
        long RpsNumero { get; }
        string RpsSerie { get; }
        int RpsTipo { get; }
        DateTime DEmis { get; }
        DateTime DCompetencia { get; }
        int LocalPrestServ { get; }
        int NatOp { get; }
        string Operacao { get; }
        string NumProcesso { get; }
        int RegEspTrib { get; }
        string OptSn { get; }
        int IncCult { get; }
        int Status { get; }
        string CVerificaRps { get; }
        string EmpreitadaGlobal { get; }
        int TpAmb { get; }
        IRpsSubs RpsSubs { get; }
        IPrestador Prestador { get; }
        /// <summary>
        /// The three lists are exposed as List&lt;T&gt; behind get-only properties. A caller cannot
        /// swap a list, but it can still add or remove elements in the list it gets back.
        /// </summary>
        List<IItem> ListaItens { get; }
        List<IParcela> ListaParcelas { get; }
        IServico Servico { get; }
        ITomador Tomador { get; }
        IIntermServico IntermServico { get; }
        IConstCivil ConstCivil { get; }
        List<IDed> ListaDed { get; }
        ITransportadora Transportadora { get; }
        string NfsOutrasinformacoes { get; }
        string RpsCanhoto { get; }
        string Arquivo { get; }
        string ExtensaoArquivo { get; }
    }

    /// <summary>The RPS this one replaces.</summary>
    public interface IRpsSubs
    {
        string SubsNumero { get; }
        string SubsSerie { get; }
        string SubsTipo { get; }
        string SubsNfSeNumero { get; }
    }

    public interface IPrestador
    {
        /// <summary>
        /// CNPJ and CPF are separate members. Nothing in the interface requires that only one of
        /// them is filled.
        /// </summary>
        string CnpjPrest { get; }
        string CpfPrest { get; }
        string XNome { get; }
        string XFant { get; }
        string Im { get; }
        string Ie { get; }
        long Cmc { get; }
        IEnderPrest EnderPrest { get; }
    }

    public interface IEnderPrest
    {
        string TpEnd { get; }
        string XLgr { get; }
        string Nro { get; }
        string XCpl { get; }
        string XBairro { get; }
        /// <summary>
        /// The municipality code, CEP and phone are longs, so leading zeros are dropped. A CEP of
        /// 01310100 is held as 1310100 and must be padded back to eight digits when written out.
        /// </summary>
        long CMun { get; }
        string Uf { get; }
        long Cep { get; }
        long Fone { get; }
        string Email { get; }
    }

    /// <summary>One service item with its values, retentions and deduction.</summary>
    public interface IItem
    {
        /// <summary>
        /// Each item repeats, per line, the taxes and retentions that IValores holds for the whole
        /// service. Nothing here links the two, so item sums and service totals stay consistent
        /// only if the implementer keeps them so.
        /// </summary>
        int ItemSeq { get; }
        string ItemCod { get; }
        string ItemDesc { get; }
        double ItemQtde { get; }
        double ItemvUnIt { get; }
        string ItemuMed { get; }
        double ItemvlDed { get; }
        string ItemTrIbutavel { get; }
        long ItemcCnae { get; }
        string ItemTributMunicipio { get; }
        string ItemnAlvara { get; }
        double ItemvIss { get; }
        double ItemvDesconto { get; }
        double ItemAliquota { get; }
        double ItemVlrTotal { get; }
        double ItemBaseCalculo { get; }
        double ItemvlrIssRetido { get; }
        string ItemRespRetencao { get; }
        /// <summary>
        /// ItemIssRetido and ItemRespRetencao are strings here, while IValores.IssRetido and
        /// RespRetencao are ints. Code that moves between item and total level must convert.
        /// </summary>
        string ItemIssRetido { get; }
        string ItemIteListServico { get; }
        string ItemExigibilidadeIss { get; }
        string ItemcMunIncidencia { get; }
        string ItemNumProcesso { get; }
        /// <summary>
        /// These per-item deduction fields mirror IDed, which the RPS also lists separately in
        /// ListaDed.
        /// </summary>
        string ItemDedTipo { get; }
        string ItemDedCpfRef { get; }
        string ItemDedCnpjRef { get; }
        string ItemDedNfRef { get; }
        double ItemDedvlTotRef { get; }
        double ItemDedPer { get; }
        double ItemDedValor { get; }
        double ItemVlrLiquido { get; }
        double ItemValAliqInss { get; }
        double ItemValInss { get; }
        double ItemValAliqIr { get; }
        double ItemValIr { get; }
        double ItemValAliqCofins { get; }
        double ItemValCofins { get; }
        double ItemValAliqCsll { get; }
        double ItemValCsll { get; }
        double ItemValAliqPis { get; }
        double ItemValPis { get; }
        double ItemRedBcRetido { get; }
        double ItemBcRetido { get; }
        double ItemValAliqIssRetido { get; }
        string ItemPaisImpDevido { get; }
        string ItemCst { get; }
        string ItemJustDed { get; }
        double ItemvOutrasRetencoes { get; }
        double ItemDescIncondicionado { get; }
        double ItemDescCondicionado { get; }
    }

    public interface IParcela
    {
        /// <summary>
        /// The sequence is a string, so sorting instalments by it is lexical. "10" would come
        /// before "2" unless the values are parsed or zero-padded.
        /// </summary>
        string PrcSequencial { get; }
        double PrcValor { get; }
        /// <summary>
        /// The due date is a non-nullable DateTime, so a missing date cannot be shown as null.
        /// </summary>
        DateTime PrcDtaVencimento { get; }
        string PrcNroFatura { get; }
        string PrcTipVenc { get; }
        string PrcDscTipVenc { get; }
        double PrcValLiquido { get; }
        double PrcValDesconto { get; }
    }

    public interface IServico
    {
        /// <summary>
        /// The values and the place of provision are nested blocks under the service rather than
        /// flat fields.
        /// </summary>
        IValores Valores { get; }
        ILocalPrestacao LocalPrestacao { get; }
        string IteListServico { get; }
        string FPagamento { get; }
        string TributMunicipio { get; }
        string Discriminacao { get; }
        long CMun { get; }
        double SerQuantidade { get; }
        string SerUnidade { get; }
        string SerNumAlvara { get; }
        string PaiPreServico { get; }
        /// <summary>
        /// The service municipality and the municipality where tax is due are separate longs, and
        /// they may differ.
        /// </summary>
        long CMunIncidencia { get; }
        string ObrigoMunic { get; }
        string CodigoAtividadeEconomica { get; }
        long Cnae { get; }
        string TributacaoIss { get; }
        double ServicoViasPublicas { get; }
        /// <summary>
        /// The instalment count is a plain int next to the RPS's ListaParcelas list. Nothing ties
        /// it to the list's Count.
        /// </summary>
        int NumeroParcelas { get; }
        int NroOrcamento { get; }
    }

    /// <summary>
    /// Rates (ValAliq*) and amounts (Val*) sit side by side as stored values. No member computes
    /// one from another.
    /// </summary>
    public interface IValores
    {
        double ValServicos { get; }
        double ValDeducoes { get; }
        double ValPis { get; }
        double ValCofins { get; }
        double ValInss { get; }
        double ValIr { get; }
        double ValCsll { get; }
        string Tributavel { get; }
        double ValIss { get; }
        double ValIssRetido { get; }
        double ValOutrasRetencoes { get; }
        double ValBaseCalculo { get; }
        double ValAliqIss { get; }
        double ValAliqPis { get; }
        double ValAliqCofins { get; }
        double ValAliqIr { get; }
        double ValAliqCsll { get; }
        double ValAliqInss { get; }
        double ValLiquido { get; }
        double ValDescIncond { get; }
        double ValDescCond { get; }
        double ValAliqIsSoMunic { get; }
        double InfValPis { get; }
        double InfValCofins { get; }
        double ValLiqFatura { get; }
        double ValBcissRetido { get; }
        double CargaTribValor { get; }
        double CargaTribPercentual { get; }
        string CargaTribFonte { get; }
        string JustDed { get; }
        /// <summary>
        /// IssRetido, RespRetencao and NroFatura are ints here, while the matching item fields are
        /// strings.
        /// </summary>
        int IssRetido { get; }
        int RespRetencao { get; }
        int NroFatura { get; }
    }

    public interface ILocalPrestacao
    {
        string SerEndTpLgr { get; }
        string SerEndLgr { get; }
        string SerEndNumero { get; }
        string SerEndComplemento { get; }
        string SerEndBairro { get; }
        string SerEndxMun { get; }
        /// <summary>
        /// The municipality code and CEP are longs, but the municipality name and the state are
        /// strings.
        /// </summary>
        long SerEndcMun { get; }
        long SerEndCep { get; }
        string SerEndSiglaUf { get; }
    }

    public interface ITomador
    {
        string TomaCnpj { get; }
        string TomaCpf { get; }
        string TomaIm { get; }
        string TomaRazaoSocial { get; }
        string TomatpLgr { get; }
        string TomaEndereco { get; }
        string TomaComplemento { get; }
        string TomaBairro { get; }
        long TomacMun { get; }
        string TomaxMun { get; }
        string TomaUf { get; }
        long TomaCep { get; }
        /// <summary>
        /// The customer phone is a long and drops leading zeros, while the intermediary's
        /// IntermFone is a string and keeps them.
        /// </summary>
        long TomaTelefone { get; }
        string TomaTipoTelefone { get; }
        string TomaEmail { get; }
        string TomaSite { get; }
        string TomaIe { get; }
        string TomaIme { get; }
        string TomaSituacaoEspecial { get; }
        string DocTomadorEstrangeiro { get; }
    }

    public interface IIntermServico
    {
        string IntermRazaoSocial { get; }
        string IntermCnpj { get; }
        string IntermCpf { get; }
        string IntermIm { get; }
        string IntermEmail { get; }
        string IntermEndereco { get; }
        string IntermNumero { get; }
        string IntermComplemento { get; }
        string IntermBairro { get; }
        string IntermCep { get; }
        string IntermCmun { get; }
        string IntermXmun { get; }
        string IntermFone { get; }
        /// <summary>
        /// The member is spelled ItermIE, not IntermIE, and code that references it must use this
        /// spelling.
        /// </summary>
        string ItermIE { get; }
    }

    public interface IConstCivil
    {
        string CodObra { get; }
        string Art { get; }
        string ObraLog { get; }
        string ObraCompl { get; }
        string ObraNumero { get; }
        string ObraBairro { get; }
        string ObraCep { get; }
        string ObraMun { get; }
        string ObraUf { get; }
        string ObraPais { get; }
        string ObraCei { get; }
        string ObraMatricula { get; }
        double ObraValRedBc { get; }
        string ObraTipo { get; }
        /// <summary>
        /// Construction work carries its own nested list of materials, one level below the RPS.
        /// </summary>
        List<IMaterial> ListaMaterial { get; }
    }

    public interface IMaterial
    {
        string MatCodigo { get; }
        string MatDescricao { get; }
        string MatUndMedCodigo { get; }
        string MatUndMedSigla { get; }
        /// <summary>
        /// Quantity is a string while the total is a double, so arithmetic on quantities needs
        /// parsing first.
        /// </summary>
        string MatQuantidade { get; }
        double MatVlrTotal { get; }
    }

    public interface IDed
    {
        string DedSeq { get; }
        string DedValPer { get; }
        string DedTipo { get; }
        string DedCnpjRef { get; }
        string DedCpfRef { get; }
        string DednNfRef { get; }
        /// <summary>
        /// The reference total, percentage, value, quantity and unit price are doubles, while the
        /// sequence and the reference documents are strings.
        /// </summary>
        double DedvlTotRef { get; }
        double DedPer { get; }
        double DedValor { get; }
        double DedQtde { get; }
        double DedValUnit { get; }
        string DedDescricao { get; }
    }

    public interface ITransportadora
    {
        string TraNome { get; }
        string TraCpfcnpj { get; }
        /// <summary>
        /// The state registration is a long and drops leading zeros, but the tax id is a string.
        /// </summary>
        long TraIe { get; }
        string TraPlaca { get; }
        string TraEnd { get; }
        long TraMun { get; }
        string TraUf { get; }
        string TraPais { get; }
        /// <summary>
        /// The freight type is an int. Only the consumer of this interface knows what each value
        /// means.
        /// </summary>
        int TraTipoFrete { get; }
    }
}
