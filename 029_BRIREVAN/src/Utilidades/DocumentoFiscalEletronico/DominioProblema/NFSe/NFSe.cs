/*
 * Models a service invoice as a tree of plain data objects. NfSe holds a model, a version and one
 * Rps. The Rps holds the provider with its address, the items, the service with its values and
 * place of service, the taker, an intermediary, civil-construction data with materials,
 * deductions, instalments and a carrier. No class has a constructor or logic, so every nested
 * object and list starts null, and whoever builds the tree must create each part it uses.
 */
using System;
using System.Collections.Generic;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces.NFSe;

namespace BRIREVAN.Utilidades.DocumentoFiscalEletronico.DominioProblema.NFSe
{
    /// <summary>
    /// The service invoice (NFS-e) and the blocks of its RPS, as GalraRex's MapeadorNfse fills them
    /// and UtilitarioNfSe writes them.
    /// </summary>
    public class NfSe : INFSe
    {
        public string ModeloDocumento { get; set; }
        public short Versao { get; set; }
        public IRps Rps { get; set; }
    }

    /// <summary>
    /// The int fields RpsTipo, NatOp, RegEspTrib, IncCult, Status and TpAmb hold numeric codes
    /// whose meaning is set outside these classes, while OptSn and EmpreitadaGlobal are text
    /// instead.
    /// </summary>
    public class Rps : IRps
    {
        public long RpsNumero { get; set; }
        public string RpsSerie { get; set; }
        public int RpsTipo { get; set; }
        /// <summary>
        /// DEmis and DCompetencia are non-nullable, so a missing date shows up as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime DEmis { get; set; }
        public DateTime DCompetencia { get; set; }
        public int LocalPrestServ { get; set; }
        public int NatOp { get; set; }
        public string Operacao { get; set; }
        public string NumProcesso { get; set; }
        public int RegEspTrib { get; set; }
        public string OptSn { get; set; }
        public int IncCult { get; set; }
        public int Status { get; set; }
        public string CVerificaRps { get; set; }
        public string EmpreitadaGlobal { get; set; }
        public int TpAmb { get; set; }
        public IRpsSubs RpsSubs { get; set; }
        public IPrestador Prestador { get; set; }
        /// <summary>
        /// ListaItens, ListaParcelas and ListaDed are null on a new Rps; assign a list before
        /// adding entries.
        /// </summary>
        public List<IItem> ListaItens { get; set; }
        public List<IParcela> ListaParcelas { get; set; }
        public IServico Servico { get; set; }
        public ITomador Tomador { get; set; }
        public IIntermServico IntermServico { get; set; }
        public IConstCivil ConstCivil { get; set; }
        public List<IDed> ListaDed { get; set; }
        public ITransportadora Transportadora { get; set; }
        public string NfsOutrasinformacoes { get; set; }
        public string RpsCanhoto { get; set; }
        public string Arquivo { get; set; }
        public string ExtensaoArquivo { get; set; }
    }

    public class RpsSubs : IRpsSubs
    {
        public string SubsNumero { get; set; }
        public string SubsSerie { get; set; }
        public string SubsTipo { get; set; }
        public string SubsNfSeNumero { get; set; }
    }

    /// <summary>
    /// Cmc is a long while Im and Ie are text, so a registration with leading zeros or letters fits
    /// only in the text fields.
    /// </summary>
    public class Prestador : IPrestador
    {
        public string CnpjPrest { get; set; }
        public string CpfPrest { get; set; }
        public string XNome { get; set; }
        public string XFant { get; set; }
        public string Im { get; set; }
        public string Ie { get; set; }
        public long Cmc { get; set; }
        public IEnderPrest EnderPrest { get; set; }
    }

    /// <summary>
    /// CMun, Cep and Fone are longs, so leading zeros are lost: CEP 01001000 is held as 1001000.
    /// Text output must pad Cep back to the eight digits a CEP has.
    /// </summary>
    public class EnderPrest : IEnderPrest
    {
        public string TpEnd { get; set; }
        public string XLgr { get; set; }
        public string Nro { get; set; }
        public string XCpl { get; set; }
        public string XBairro { get; set; }
        public long CMun { get; set; }
        public string Uf { get; set; }
        public long Cep { get; set; }
        public long Fone { get; set; }
        public string Email { get; set; }
    }

    /// <summary>
    /// Each Item repeats at line level amounts that Valores holds for the whole RPS, such as ISS,
    /// PIS, COFINS, INSS, IR and CSLL and their rates. Nothing in these classes adds the lines up
    /// or keeps them in step with Valores.
    /// </summary>
    public class Item : IItem
    {
        public int ItemSeq { get; set; }
        public string ItemCod { get; set; }
        public string ItemDesc { get; set; }
        /// <summary>
        /// Quantities, prices and amounts are doubles, so 3 × 0.1 comes out as 0.30000000000000004
        /// and needs rounding before it is compared or written.
        /// </summary>
        public double ItemQtde { get; set; }
        public double ItemvUnIt { get; set; }
        public string ItemuMed { get; set; }
        public double ItemvlDed { get; set; }
        public string ItemTrIbutavel { get; set; }
        public long ItemcCnae { get; set; }
        public string ItemTributMunicipio { get; set; }
        public string ItemnAlvara { get; set; }
        public double ItemvIss { get; set; }
        public double ItemvDesconto { get; set; }
        public double ItemAliquota { get; set; }
        public double ItemVlrTotal { get; set; }
        public double ItemBaseCalculo { get; set; }
        public double ItemvlrIssRetido { get; set; }
        public string ItemRespRetencao { get; set; }
        /// <summary>
        /// ItemIssRetido and ItemRespRetencao are text here, while Valores declares IssRetido and
        /// RespRetencao as int, so moving them between the two needs a conversion.
        /// </summary>
        public string ItemIssRetido { get; set; }
        public string ItemIteListServico { get; set; }
        public string ItemExigibilidadeIss { get; set; }
        public string ItemcMunIncidencia { get; set; }
        public string ItemNumProcesso { get; set; }
        /// <summary>
        /// These ItemDed fields describe a deduction on the item itself, next to the separate
        /// ListaDed of the RPS.
        /// </summary>
        public string ItemDedTipo { get; set; }
        public string ItemDedCpfRef { get; set; }
        public string ItemDedCnpjRef { get; set; }
        public string ItemDedNfRef { get; set; }
        public double ItemDedvlTotRef { get; set; }
        public double ItemDedPer { get; set; }
        public double ItemDedValor { get; set; }
        public double ItemVlrLiquido { get; set; }
        public double ItemValAliqInss { get; set; }
        public double ItemValInss { get; set; }
        public double ItemValAliqIr { get; set; }
        public double ItemValIr { get; set; }
        public double ItemValAliqCofins { get; set; }
        public double ItemValCofins { get; set; }
        public double ItemValAliqCsll { get; set; }
        public double ItemValCsll { get; set; }
        public double ItemValAliqPis { get; set; }
        public double ItemValPis { get; set; }
        public double ItemRedBcRetido { get; set; }
        public double ItemBcRetido { get; set; }
        public double ItemValAliqIssRetido { get; set; }
        public string ItemPaisImpDevido { get; set; }
        public string ItemCst { get; set; }
        public string ItemJustDed { get; set; }
        public double ItemvOutrasRetencoes { get; set; }
        public double ItemDescIncondicionado { get; set; }
        public double ItemDescCondicionado { get; set; }
    }

    /// <summary>
    /// CMun, CMunIncidencia and Cnae are longs and lose leading zeros. CodigoAtividadeEconomica,
    /// IteListServico and TributMunicipio are text and keep their exact characters.
    /// </summary>
    public class Servico : IServico
    {
        public IValores Valores { get; set; }
        public ILocalPrestacao LocalPrestacao { get; set; }
        public string IteListServico { get; set; }
        public string FPagamento { get; set; }
        public string TributMunicipio { get; set; }
        public string Discriminacao { get; set; }
        public long CMun { get; set; }
        public double SerQuantidade { get; set; }
        public string SerUnidade { get; set; }
        public string SerNumAlvara { get; set; }
        public string PaiPreServico { get; set; }
        public long CMunIncidencia { get; set; }
        public string ObrigoMunic { get; set; }
        public string CodigoAtividadeEconomica { get; set; }
        public long Cnae { get; set; }
        public string TributacaoIss { get; set; }
        public double ServicoViasPublicas { get; set; }
        public int NumeroParcelas { get; set; }
        public int NroOrcamento { get; set; }
    }

    /// <summary>
    /// Holds the RPS totals, all doubles apart from the int fields IssRetido, RespRetencao and
    /// NroFatura and the text fields Tributavel, CargaTribFonte and JustDed. No member derives one
    /// value from another, so ValLiquido and ValBaseCalculo are exactly what was assigned.
    /// </summary>
    public class Valores : IValores
    {
        public double ValServicos { get; set; }
        public double ValDeducoes { get; set; }
        public double ValPis { get; set; }
        public double ValCofins { get; set; }
        public double ValInss { get; set; }
        public double ValIr { get; set; }
        public double ValCsll { get; set; }
        public string Tributavel { get; set; }
        public double ValIss { get; set; }
        public double ValIssRetido { get; set; }
        public double ValOutrasRetencoes { get; set; }
        public double ValBaseCalculo { get; set; }
        public double ValAliqIss { get; set; }
        public double ValAliqPis { get; set; }
        public double ValAliqCofins { get; set; }
        public double ValAliqIr { get; set; }
        public double ValAliqCsll { get; set; }
        public double ValAliqInss { get; set; }
        public double ValLiquido { get; set; }
        public double ValDescIncond { get; set; }
        public double ValDescCond { get; set; }
        public double ValAliqIsSoMunic { get; set; }
        public double InfValPis { get; set; }
        public double InfValCofins { get; set; }
        public double ValLiqFatura { get; set; }
        public double ValBcissRetido { get; set; }
        /// <summary>
        /// CargaTribValor and CargaTribPercentual are set independently; nothing checks that the
        /// amount matches the percentage of any base.
        /// </summary>
        public double CargaTribValor { get; set; }
        public double CargaTribPercentual { get; set; }
        public string CargaTribFonte { get; set; }
        public string JustDed { get; set; }
        public int IssRetido { get; set; }
        public int RespRetencao { get; set; }
        public int NroFatura { get; set; }
    }

    /// <summary>
    /// Like the provider's address, this block keeps the city code and CEP as longs and the state
    /// as a text abbreviation.
    /// </summary>
    public class LocalPrestacao : ILocalPrestacao
    {
        public string SerEndTpLgr { get; set; }
        public string SerEndLgr { get; set; }
        public string SerEndNumero { get; set; }
        public string SerEndComplemento { get; set; }
        public string SerEndBairro { get; set; }
        public string SerEndxMun { get; set; }
        public long SerEndcMun { get; set; }
        public long SerEndCep { get; set; }
        public string SerEndSiglaUf { get; set; }
    }

    /// <summary>
    /// TomaCnpj and TomaCpf are separate text fields, so either or both may be filled. TomacMun,
    /// TomaCep and TomaTelefone are longs and drop leading zeros.
    /// </summary>
    public class Tomador : ITomador
    {
        public string TomaNumero { get; set; }
        public string TomaPais { get; set; }
        public string TomaCnpj { get; set; }
        public string TomaCpf { get; set; }
        public string TomaIm { get; set; }
        public string TomaRazaoSocial { get; set; }
        public string TomatpLgr { get; set; }
        public string TomaEndereco { get; set; }
        public string TomaComplemento { get; set; }
        public string TomaBairro { get; set; }
        public long TomacMun { get; set; }
        public string TomaxMun { get; set; }
        public string TomaUf { get; set; }
        public long TomaCep { get; set; }
        public long TomaTelefone { get; set; }
        public string TomaTipoTelefone { get; set; }
        public string TomaEmail { get; set; }
        public string TomaSite { get; set; }
        public string TomaIe { get; set; }
        public string TomaIme { get; set; }
        public string TomaSituacaoEspecial { get; set; }
        public string DocTomadorEstrangeiro { get; set; }
    }

    /// <summary>
    /// Unlike the taker and provider, the intermediary keeps CEP, city code and phone as text, so
    /// their leading zeros survive.
    /// </summary>
    public class IntermServico : IIntermServico
    {
        public string IntermRazaoSocial { get; set; }
        public string IntermCnpj { get; set; }
        public string IntermCpf { get; set; }
        public string IntermIm { get; set; }
        public string IntermEmail { get; set; }
        public string IntermEndereco { get; set; }
        public string IntermNumero { get; set; }
        public string IntermComplemento { get; set; }
        public string IntermBairro { get; set; }
        public string IntermCep { get; set; }
        public string IntermCmun { get; set; }
        public string IntermXmun { get; set; }
        public string IntermFone { get; set; }
        public string ItermIE { get; set; }
    }

    /// <summary>
    /// ListaMaterial starts null like the other lists. ObraValRedBc is the only amount, a double,
    /// and every other field, including CEP and municipality, is text.
    /// </summary>
    public class ConstCivil : IConstCivil
    {
        public string CodObra { get; set; }
        public string Art { get; set; }
        public string ObraLog { get; set; }
        public string ObraCompl { get; set; }
        public string ObraNumero { get; set; }
        public string ObraBairro { get; set; }
        public string ObraCep { get; set; }
        public string ObraMun { get; set; }
        public string ObraUf { get; set; }
        public string ObraPais { get; set; }
        public string ObraCei { get; set; }
        public string ObraMatricula { get; set; }
        public double ObraValRedBc { get; set; }
        public string ObraTipo { get; set; }
        public List<IMaterial> ListaMaterial { get; set; }
    }

    /// <summary>
    /// MatQuantidade is text while MatVlrTotal is a double, so a quantity must be parsed before any
    /// arithmetic with the total.
    /// </summary>
    public class Material : IMaterial
    {
        public string MatCodigo { get; set; }
        public string MatDescricao { get; set; }
        public string MatUndMedCodigo { get; set; }
        public string MatUndMedSigla { get; set; }
        public string MatQuantidade { get; set; }
        public double MatVlrTotal { get; set; }
    }

    /// <summary>
    /// TraIe and TraMun are longs, TraCpfcnpj is a single text field, and TraTipoFrete is an int
    /// code.
    /// </summary>
    public class Transportadora : ITransportadora
    {
        public string TraNome { get; set; }
        public string TraCpfcnpj { get; set; }
        public long TraIe { get; set; }
        public string TraPlaca { get; set; }
        public string TraEnd { get; set; }
        public long TraMun { get; set; }
        public string TraUf { get; set; }
        public string TraPais { get; set; }
        public int TraTipoFrete { get; set; }
    }
}
