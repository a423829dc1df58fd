namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao
{
    using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;

    using JalteTia.Utilitarios.Criadores;

    /// <summary>
    /// Criador do mapeador de nota fiscal
    /// </summary>
    public class CriadorMapeadorNotaFiscal : CriadorAbstrato
    {
        /// <summary>
        /// Cria o mapeador de nota fiscal
        /// </summary>
        /// <returns>Retorna o mapeador de nota fiscal criado</returns>
        public static IMapeadorNotaFiscal Crie()
        {
            // The explicit type argument selects the inherited generic Crie. Without it, this
            // static Crie would recurse.
            return Crie<IMapeadorNotaFiscal>();
        }

        /// <summary>
        /// Cria o mapeador de nota fiscal eletrônica
        /// </summary>
        /// <returns>Retorna o mapeador de nota fiscal eletrônica criado</returns>
        public static IMapeadorNotaFiscalEletronica CrieNotaFiscalEletronica()
        {
            // Electronic invoices use their own interface, separate from IMapeadorNotaFiscal.
            return Crie<IMapeadorNotaFiscalEletronica>();
        }
    }
}
