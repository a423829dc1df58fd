namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao
{
    using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;

    using JalteTia.Utilitarios.Criadores;

    /// <summary>
    /// Criador do mapeador de motivo de não venda
    /// </summary>
    public class CriadorMapeadorMotivoNaoVenda : CriadorAbstrato
    {
        /// <summary>
        /// Cria o mapeador de motivo de não venda
        /// </summary>
        /// <returns>Retorna o mapeador de motivo de não venda criado</returns>
        public static IMapeadorMotivoNaoVenda Crie()
        {
            // The type argument routes the call to the inherited generic Crie. Without it, this
            // method would call itself forever.
            return Crie<IMapeadorMotivoNaoVenda>();
        }
    }
}
