/*
 * Groups the stock and balanco mapper factories. Each static method passes its interface as the
 * type argument to the inherited CriadorAbstrato.Crie and returns that result unchanged. The
 * methods share no state and can be called in any order.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Estoque;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores.Estoque
{
    public class CriadorMapeadorEstoque: CriadorAbstrato
    {
        public static IMapeadorProcessamentoEstoque CrieMapeadorProcessamentoEstoque()
        {
            return Crie<IMapeadorProcessamentoEstoque>();
        }
        public static IMapeadorEstoque CrieMapeadorEstoque()
        {
            return Crie<IMapeadorEstoque>();
        }

        public static IMapeadorItemBalanco CrieMapeadorItemBalanco()
        {
            return Crie<IMapeadorItemBalanco>();
        }
        public static IMapeadorBalanco CrieMapeadorBalanco()
        {
            return Crie<IMapeadorBalanco>();
        }

        /// <summary>
        /// The method name drops "Item", but the return type is IMapeadorItemBalancoCodBarras. The
        /// CriadorAbstrato prefix calls the same inherited Crie&lt;T&gt; as the unqualified calls
        /// around it.
        /// </summary>
        public static IMapeadorItemBalancoCodBarras CrieMapeadorBalancoCodBarras()
        {
           return CriadorAbstrato.Crie<IMapeadorItemBalancoCodBarras>();
        }
        public static IMapeadorContagemItemBalanco CrieMapeadorContagemItemBalanco()
        {
            return Crie<IMapeadorContagemItemBalanco>();
        }
        public static IMapeadorContagemBalanco CrieMapeadorContagemBalanco()
        {
            return Crie<IMapeadorContagemBalanco>();
        }
    }
}
