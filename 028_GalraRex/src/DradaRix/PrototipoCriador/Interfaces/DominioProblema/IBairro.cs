/*
 * Coded neighbourhood record that links up to its ICidade.
 */
namespace DradaRix.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IBairro
    {
        long Codigo { get; set; }
        string Descricao { get; set; }
        ICidade Cidade { get; set; }
    }
}
