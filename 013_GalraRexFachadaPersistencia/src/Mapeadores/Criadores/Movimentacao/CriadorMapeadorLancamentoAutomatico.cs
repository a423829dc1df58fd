namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao
{
    using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;

    using JalteTia.Utilitarios.Criadores;

    /// <summary>
    /// Criador do mapeador de lançamento automático
    /// </summary>
    public class CriadorMapeadorLancamentoAutomatico : CriadorAbstrato
    {
        /// <summary>
        /// Cria o mapeador de lançamento automático
        /// </summary>
        /// <returns>Retorna o mapeador de lançamento automático criado</returns>
        public static IMapeadorLancamentoAutomatico Crie()
        {
            // The explicit type argument selects the inherited generic Crie. Dropping it would
            // make this method call itself and recurse endlessly.
            return Crie<IMapeadorLancamentoAutomatico>();
        }
    }
}
