/*
 * Older customer shape with the whole address, contacts and registrations as plain strings,
 * including Cidade as text where ICliente uses an ICidade. It also links to a salesperson and a
 * preferred payment form.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IClienteLegado
    {
        long Codigo { get; set; }

        string RazaoSocial { get; set; }

        string NomeFantasia { get; set; }

        string Endereco { get; set; }

        string Bairro { get; set; }

        string Cidade { get; set; }

        string Uf { get; set; }

        string CpfCnpj { get; set; }

        string Cid { get; set; }

        string Telefone { get; set; }

        string Cep { get; set; }

        string Email { get; set; }

        string InscricaoEstadual { get; set; }

        IFuncionario Vendedor { get; set; }

        IFormaPagamento FormaPagamentoPreferencial { get; set; }

        string InscricaoMunicipal { get; set; }
    }
}
