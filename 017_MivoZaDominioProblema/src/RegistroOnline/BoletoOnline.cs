/*
 * Plain data holder for the online registration request, with no logic of its own. The fields fall
 * into repeated groups. Twelve fields end in Pagador and twelve in SacadorAvalista, covering the
 * same items for each party. Discounts come as three numbered sets. Bonus, interest and fine each
 * carry their own percentage, amount and day-count or deadline fields. Properties are listed in
 * ordinal name order, with upper case before lower, so eNuSequenciaContrato precedes
 * endEletronicoPagador.
 */
namespace MivoZa.DominioProblema.RegistroOnline
{
    /// <summary>
    /// Payload of the signed online slip registration, sent as JSON; every field is text, empty
    /// until set, since the validator reads the length of each one.
    /// </summary>
    public class BoletoOnline
    {
        /// <summary>
        /// The Pagador and SacadorAvalista groups hold the same twelve items (bairro, cep,
        /// complementoCep, complementoLogradouro, endEletronico, logradouro, municipio, nome,
        /// nuCpfcnpj, cdIndCpfcnpj, nuLogradouro, uf). A change to one group usually has a
        /// counterpart in the other.
        /// </summary>
        public string bairroPagador { get; set; } = "";
        public string bairroSacadorAvalista { get; set; } = "";
        public string cdBanco { get; set; } = "";
        public string cdEspecieTitulo { get; set; } = "";
        public string cdIndCpfcnpjPagador { get; set; } = "";
        public string cdIndCpfcnpjSacadorAvalista { get; set; } = "";
        public string cdProduto { get; set; } = "";
        public string cdTipoAcesso { get; set; } = "";
        public string cdTipoContrato { get; set; } = "";
        public string cepPagador { get; set; } = "";
        public string cepSacadorAvalista { get; set; } = "";
        public string clubBanco { get; set; } = "";
        public string complementoCepPagador { get; set; } = "";
        public string complementoCepSacadorAvalista { get; set; } = "";
        public string complementoLogradouroPagador { get; set; } = "";
        public string complementoLogradouroSacadorAvalista { get; set; } = "";
        public string controleParticipante { get; set; } = "";
        public string ctrlCPFCNPJ { get; set; } = "";
        /// <summary>
        /// Each discount number n has a matching dataLimiteDescontoN, percentualDescontoN and
        /// vlDescontoN; the three sets are independent fields.
        /// </summary>
        public string dataLimiteDesconto1 { get; set; } = "";
        public string dataLimiteDesconto2 { get; set; } = "";
        public string dataLimiteDesconto3 { get; set; } = "";
        /// <summary>
        /// Dates are text, so their format is whatever the code filling this object writes.
        /// </summary>
        public string dtEmissaoTitulo { get; set; } = "";
        public string dtLimiteBonificacao { get; set; } = "";
        public string dtVencimentoTitulo { get; set; } = "";
        /// <summary>
        /// eNuSequenciaContrato and nuSequenciaContrato are separate properties and are both sent.
        /// </summary>
        public string eNuSequenciaContrato { get; set; } = "";
        public string endEletronicoPagador { get; set; } = "";
        public string endEletronicoSacadorAvalista { get; set; } = "";
        public string filialCPFCNPJ { get; set; } = "";
        public string idProduto { get; set; } = "";
        public string logradouroPagador { get; set; } = "";
        public string logradouroSacadorAvalista { get; set; } = "";
        public string municipioPagador { get; set; } = "";
        public string municipioSacadorAvalista { get; set; } = "";
        public string nomePagador { get; set; } = "";
        public string nomeSacadorAvalista { get; set; } = "";
        public string nuCPFCNPJ { get; set; } = "";
        public string nuCliente { get; set; } = "";
        public string nuCpfcnpjPagador { get; set; } = "";
        public string nuCpfcnpjSacadorAvalista { get; set; } = "";
        public string nuLogradouroPagador { get; set; } = "";
        public string nuLogradouroSacadorAvalista { get; set; } = "";
        public string nuNegociacao { get; set; } = "";
        public string nuSequenciaContrato { get; set; } = "";
        public string nuTitulo { get; set; } = "";
        /// <summary>
        /// The bonus fields (dtLimiteBonificacao, percentualBonificacao, prazoBonificacao,
        /// vlBonificacao) are spread through the list by name order.
        /// </summary>
        public string percentualBonificacao { get; set; } = "";
        public string percentualDesconto1 { get; set; } = "";
        public string percentualDesconto2 { get; set; } = "";
        public string percentualDesconto3 { get; set; } = "";
        /// <summary>
        /// Interest and fine each have a percentual, a qtdeDias and a vl field.
        /// </summary>
        public string percentualJuros { get; set; } = "";
        public string percentualMulta { get; set; } = "";
        public string prazoBonificacao { get; set; } = "";
        public string prazoProtestoAutomaticoNegativacao { get; set; } = "";
        public string qtdeDiasJuros { get; set; } = "";
        public string qtdeDiasMulta { get; set; } = "";
        public string qtdePagamentoParcial { get; set; } = "";
        public string tpProtestoAutomaticoNegativacao { get; set; } = "";
        public string tpRegistro { get; set; } = "";
        public string tpVencimento { get; set; } = "";
        public string ufPagador { get; set; } = "";
        public string ufSacadorAvalista { get; set; } = "";
        public string vlAbatimento { get; set; } = "";
        public string vlBonificacao { get; set; } = "";
        public string vlDesconto1 { get; set; } = "";
        public string vlDesconto2 { get; set; } = "";
        public string vlDesconto3 { get; set; } = "";
        public string vlIOF { get; set; } = "";
        public string vlJuros { get; set; } = "";
        public string vlMulta { get; set; } = "";
        /// <summary>
        /// Amounts are text as well, so decimal separators and padding are decided where the object
        /// is filled.
        /// </summary>
        public string vlNominalTitulo { get; set; } = "";
    }
}
