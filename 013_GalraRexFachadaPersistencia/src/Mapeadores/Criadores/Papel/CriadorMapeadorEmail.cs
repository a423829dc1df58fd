/*
 * Provides separate factories for the client and supplier e-mail mappers. Each one passes its own
 * interface to the inherited CriadorAbstrato.Crie and returns the result unchanged.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores.Papel
{
    public class CriadorMapeadorEmail : CriadorAbstrato
    {
        public static IMapeadorEmailCliente CrieMapeadorEmailCliente()
        {
            return Crie<IMapeadorEmailCliente>();
        }

        public static IMapeadorEmailFornecedor CrieMapeadorEmailFornecedor()
        {
            return Crie<IMapeadorEmailFornecedor>();
        }
    }
}
