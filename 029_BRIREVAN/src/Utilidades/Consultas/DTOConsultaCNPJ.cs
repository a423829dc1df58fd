/*
 * Defines the shape of a company registration result, plus a plain implementation with automatic
 * properties and no checks.
 */
namespace BRIREVAN.Utilidades.Consultas
{
    /// <summary>
    /// A company's registration as the CNPJ lookup returns it; every field is text, empty when
    /// the lookup found nothing.
    /// </summary>
    public interface IDTOConsultaCNPJ
    {
        /// <summary>
        /// Every field is text, so CNPJ and CEP keep any leading zeros and punctuation as received,
        /// and DataAbertura stays an unparsed date string.
        /// </summary>
        string Cnpj { get; set; }
        string RazaoSocial { get; set; }
        string NomeFantasia { get; set; }
        string SituacaoCadastral { get; set; }
        string DataAbertura { get; set; }
        string NaturezaJuridica { get; set; }
        string NumeroDaInscricao { get; set; }
        string Endereco { get; set; }
        string Numero { get; set; }
        string Complemento { get; set; }
        string Bairro { get; set; }
        string CEP { get; set; }
        string Cidade { get; set; }
        string UF { get; set; }
        string AtividadeEconomicaPrimaria { get; set; }
        string Cnae { get; set; }
        /// <summary>
        /// Telefones holds all numbers in one string rather than a list.
        /// </summary>
        string Telefones { get; set; }
    }

    /// <summary>
    /// A new instance has every property null; nothing here turns missing values into empty
    /// strings.
    /// </summary>
    public class DTOConsultaCNPJ : IDTOConsultaCNPJ
    {
        public string Cnpj { get; set; }
        public string RazaoSocial { get; set; }
        public string NomeFantasia { get; set; }
        public string SituacaoCadastral { get; set; }
        public string DataAbertura { get; set; }
        public string NaturezaJuridica { get; set; }
        public string NumeroDaInscricao { get; set; }
        public string Endereco { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string CEP { get; set; }
        public string Cidade { get; set; }
        public string UF { get; set; }
        public string AtividadeEconomicaPrimaria { get; set; }
        public string Cnae { get; set; }
        public string Telefones { get; set; }
    }
}
