namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao
{
    using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;

    using JalteTia.Utilitarios.Criadores;

    /// <summary>
    /// Criador do mapeador de frete
    /// </summary>
    public class CriadorMapeadorFrete : CriadorAbstrato
    {
        /// <summary>
        /// Cria o mapeador de frete
        /// </summary>
        /// <returns>Retorna o mapeador de frete criado</returns>
        public static IMapeadorFrete Crie()
        {
            // The explicit type argument picks the inherited generic Crie. Without it, this call
            // would recurse into this method.
            return Crie<IMapeadorFrete>();
        }
    }
}
