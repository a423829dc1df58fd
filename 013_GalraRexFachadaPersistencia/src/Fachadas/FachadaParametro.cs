/*
 * Loads the Parametro record through a new MapeadorParametro. Here ObterRegistro takes no key,
 * unlike the cadastro lookups.
 */
using GalraRex.DominioProblema;
using GalraRex.FachadaPersistencia.Mapeadores;
using System.Runtime.Remoting.Lifetime;

namespace GalraRex.FachadaPersistencia.Fachadas
{
    public class FachadaParametro
    {
        public Parametro ObterParametros()
        {
            return new MapeadorParametro().ObterRegistro();
        }
    }
}
