/*
 * Supplier contract with address and contacts as strings, an IPlanoConta as its accounting account
 * and an IFormaPagamento as the preferred payment form; CriadorFornecedor creates it.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IFornecedor
    {
        long Codigo { get; set; }

        string RazaoSocial { get; set; }

        string NomeFantasia { get; set; }

        string CpfCnpj { get; set; }

        IPlanoConta ContaContabil { get; set; }

        string Endereco { get; set; }

        string Bairro { get; set; }

        string Cidade { get; set; }

        string Cep { get; set; }

        string Email { get; set; }

        string Uf { get; set; }

        string Telefone { get; set; }

        IFormaPagamento FormaPagamentoPreferencial { get; set; }
    }
}
