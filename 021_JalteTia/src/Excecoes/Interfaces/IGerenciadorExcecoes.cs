/*
 * Exception manager contract that exposes an instance and starts its publishers.
 */
namespace JalteTia.Excecoes.Interfaces
{
    public interface IGerenciadorExcecoes
    {
        IGerenciadorExcecoes Instancia { get; }
        void IniciaPublicadores();
    }
}
