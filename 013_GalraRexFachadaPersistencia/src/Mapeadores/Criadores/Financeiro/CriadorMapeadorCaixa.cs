/*
 * Returns an IMapeadorCaixa. The explicit type argument makes Crie<IMapeadorCaixa>() bind to the
 * inherited generic Crie, so it does not recurse into this parameterless Crie.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tesouraria;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores.Financeiro
{
    public class CriadorMapeadorCaixa: CriadorAbstrato
    {
        public static IMapeadorCaixa Crie()
        {
            return Crie<IMapeadorCaixa>();
        }
    }
}
