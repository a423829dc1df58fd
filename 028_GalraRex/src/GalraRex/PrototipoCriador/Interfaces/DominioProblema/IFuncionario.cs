/*
 * Employee contract with a code, a name and a role; CriadorFrete uses one as a freight's
 * Motorista.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IFuncionario
    {
        long Codigo { get; set; }

        string Nome { get; set; }

        string Cargo { get; set; }
    }
}
