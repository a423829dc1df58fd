/*
 * Rate contract with a long code, a name and a decimal value; dtoProduto holds one.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IAliquota
    {
        long Codigo { get; set; }

        string Nome { get; set; }

        decimal ValorAliquota { get; set; }
    }
}
