/*
 * Exposes one static factory that returns an IMapeadorTituloCobranca by passing that interface as
 * the type argument to the inherited CriadorAbstrato.Crie.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Cobranca;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores
{
   public class CriadorMapeador: CriadorAbstrato
    {
        public static IMapeadorTituloCobranca CrieMapeadorTituloCobranca()
        {
            return CriadorAbstrato.Crie<IMapeadorTituloCobranca>();
        }
    }
}
