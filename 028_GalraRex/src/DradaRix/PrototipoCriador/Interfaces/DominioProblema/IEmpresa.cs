/*
 * Company record that combines identity, address, contact and tax data, including the
 * service-invoice number and series. The city is an ICidade, but the neighbourhood and state are
 * plain strings.
 */
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using SabreNFSe.Adapter.Enumeradores;

namespace DradaRix.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IEmpresa
    {
        long Codigo { get; set; }
        string Nome { get; set; }
        string NomeFantasia { get; set; }
        string Telefone { get; set; }
        string Logomarca { get; set; }
        string Endereco { get; set; }
        string NumeroEndereco { get; set; }
        string Complemento { get; set; }
        string InscricaoEstadual { get; set; }
        string InscricaoMunicipal { get; set; }
        string CodigoVb6 { get; set; }
        string Cnpj { get; set; }
        string Bairro { get; set; }
        string Contato { get; set; }
        ICidade Cidade { get; set; }
        string UF { get; set; }
        string Cep { get; set; }
        string Fax { get; set; }
        string Email { get; set; }
        EIncidenciaTributaria IncidenciaTributaria { get; set; }
        long NumeroNotaFiscalServico { get; set; }
        string SerieNotaFiscalServico { get; set; }
        string CodigoCnae { get; set; }

        /// <summary>
        /// These two properties are get-only, unlike the stored Cnpj and Cep. Callers can read the
        /// formatted forms but cannot assign them.
        /// </summary>
        string CNPJFormatado { get; }
        string CEPFormatado { get; }

        /// <summary>
        /// This enumeration comes from the NFS-e adapter namespace, not from this project's own
        /// enumerations.
        /// </summary>
        ERegimeEspecialTributacao RegimeEspecialTributacao { get; set; }

        string Versao { get; set; }

    }
}
