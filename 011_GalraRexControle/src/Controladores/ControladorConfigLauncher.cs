/*
 * Reads and updates the last company and user recorded for the launcher, creating a new
 * persistence facade for each call. Company identifiers are strings here and numbers on the facade
 * side.
 */
using GalraRex.Controle.Interfaces.Controladores;
using GalraRex.FachadaPersistencia.Fachadas;

namespace GalraRex.Controle.Controladores
{
    public class ControladorConfigLauncher : IControladorConfigLauncher
    {
        public string ObterUltimaEmpresaLogada()
        {
            return new FachadaConfigLauncher().ObterUltimaEmpresaLogada().ToString();
        }

        public bool AtualizarUltimaEmpresaLogada(string empresa)
        {
            // long.Parse throws on null, empty or non-numeric text before the facade is reached.
            return new FachadaConfigLauncher().AtualizarUltimaEmpresaLogada(long.Parse(empresa));
        }

        public string ObterUltimoUsuarioLogado()
        {
            return new FachadaConfigLauncher().ObterUltimoUsuarioLogado();
        }

        public bool AtualizarUltimoUsuarioLogado(string usuario)
        {
            return new FachadaConfigLauncher().AtualizarUltimoUsuarioLogado(usuario);
        }
    }
}
