/*
 * Bank contract with a code and a name; IFormaPagamento exposes one as Rede.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IBanco
    {
        long Codigo { get; set; }

        string Nome { get; set; }
    }
}
