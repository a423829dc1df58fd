using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao
{
    /// <summary>
    /// Interface para mapeadores que oferecem métodos de salgamento em banco de dados relacionados a frete.
    /// </summary>
    public interface IMapeadorFrete
    {
        /// <summary>
        /// Método para obtenção de um frete de acordo com um identificador.
        /// </summary>
        /// <param name="codigo">Identificador de um frete.</param>
        /// <returns>Frete referente ao identificador informado.</returns>
        IFrete ObtenhaFrete(long codigo);
        /// <summary>
        /// Salvar do frete de uma transação na base de dados.
        /// </summary>
        /// <param name="frete">Frete que será salvo.</param>
        /// <returns>Código do frete salvo na base de dados.</returns>
        long Salve(IFrete frete);

        /// <summary>
        /// Alterar do frete de uma transação na base de dados.
        /// </summary>
        /// <param name="frete">Frete que será alterado.</param>
        /// <returns>Verdadeiro se alterado com sucesso.</returns>
        bool Altere(IFrete frete);

        /// <summary>
        /// Exclusão do frete de uma transação da base de dados.
        /// </summary>
        /// <param name="frete">Frete que será excluído.</param>
        /// <returns>Verdadeiro se excluído com sucesso.</returns>
        bool Exclua(IFrete frete);
    }
}
