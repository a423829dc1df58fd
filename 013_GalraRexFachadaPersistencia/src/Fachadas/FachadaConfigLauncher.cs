/*
 * Reads and updates the last company code and last user name kept for the launcher, with each call
 * creating its own MapeadorConfigLauncher.
 */
using GalraRex.FachadaPersistencia.Mapeadores;
using System.Runtime.Remoting.Lifetime;

namespace GalraRex.FachadaPersistencia.Fachadas
{
    public class FachadaConfigLauncher
    {
        
        public long ObterUltimaEmpresaLogada()
        {
            return new MapeadorConfigLauncher().ObterUltimaEmpresaLogada();
        }

        /// <summary>
        /// The bool from the mapper comes back unchanged as the update outcome.
        /// </summary>
        public bool AtualizarUltimaEmpresaLogada(long empresa)
        {
            return new MapeadorConfigLauncher().AtualizarUltimaEmpresaLogada(empresa);
        }

        public string ObterUltimoUsuarioLogado()
        {
            return new MapeadorConfigLauncher().ObterUltimoUsuarioLogado();
        }

        public bool AtualizarUltimoUsuarioLogado(string usuario)
        {
            return new MapeadorConfigLauncher().AtualizarUltimoUsuarioLogado(usuario);
        }

    }
}
