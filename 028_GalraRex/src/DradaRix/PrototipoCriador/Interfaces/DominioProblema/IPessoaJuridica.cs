/*
 * Company variant of IPessoa, adding a trade name and a numeric CNPJ.
 */
namespace DradaRix.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IPessoaJuridica : IPessoa
    {
        string NomeFantasia { get; set; }
        long CNPJ { get; set; }
    }
}
