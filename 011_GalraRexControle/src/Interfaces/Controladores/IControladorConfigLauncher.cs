/*
 * Declares getters and bool-returning update calls for the last company and last user logged in,
 * both as strings.
 */
namespace GalraRex.Controle.Interfaces.Controladores
{
    public interface IControladorConfigLauncher
    {
        string ObterUltimaEmpresaLogada();
        bool AtualizarUltimaEmpresaLogada(string empresa);

        string ObterUltimoUsuarioLogado();
        bool AtualizarUltimoUsuarioLogado(string usuario);
    }
}
