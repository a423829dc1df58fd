/*
 * Reads one named parameter value as a string by passing the name to a new MapeadorConexaoMDB.
 */
using GalraRex.FachadaPersistencia.Mapeadores;
using System.Runtime.Remoting.Lifetime;

namespace GalraRex.FachadaPersistencia.Fachadas
{
    public class FachadaConexaoMDB
    {
        public string ObterParametroMDB(string parametro)
        {
            return new MapeadorConexaoMDB().ObterParametroMDB(parametro);
        }
    }
}
