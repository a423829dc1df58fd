/*
 * Offers two factories: IMapeadorTributacao through a method named Crie, and
 * IMapeadorRetencaoServico. Both defer to the inherited generic CriadorAbstrato.Crie.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tributacao;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores.ManutencaoImpostos
{
    public class CriadorMapeadorTributacao : CriadorAbstrato
    {
        /// <summary>
        /// The type argument binds this call to the inherited generic Crie, so this method does not
        /// call itself.
        /// </summary>
        public static IMapeadorTributacao Crie()
        {
            return Crie<IMapeadorTributacao>();
        }

        public static IMapeadorRetencaoServico CrieMapeadorRetencaoServico()
        {
            return Crie<IMapeadorRetencaoServico>();
        }

    }


}
