using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel
{
    /// <summary>
    /// Base e-mail operations shared by the customer and supplier e-mail mappers.
    /// </summary>
    public interface IMapeadorEmail
    {
        /// <summary>
        /// Método para inserção de um e-mail no banco de dados.
        /// </summary>
        /// <param name="emailCliente">E-mail que será inserío.</param>
        /// <returns>O e-mail inserido.</returns>
        IEmail Insira(IEmail emailCliente);

        /// <summary>
        /// Método para edição de um e-mail.
        /// </summary>
        /// <param name="email">E-mail que se deseja salvar.</param>
        void Atualize(IEmail email);

        /// <summary>
        /// Método para exclusão de um e-mail.
        /// </summary>
        /// <param name="codigo">Código do E-mail que se deseja remover do banco.</param>
        void Elimine(long codigo);
    }
}
