/*
 * Tax-registration contract with a code and a description, referenced from dtoProduto.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface ICadastroTributacao
    {
        long Codigo { get; set; }
        string Descricao { get; set; }
    }
}
