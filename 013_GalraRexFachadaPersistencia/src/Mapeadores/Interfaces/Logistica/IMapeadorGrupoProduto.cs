using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica
{
    /// <summary>
    /// Interface para métodos específicos para Grupo de Produtos
    /// </summary>
    public interface IMapeadorGrupoProduto
    {
        /// <summary>
        /// Busca no banco o grupo indicado para retornar seus valores.
        /// </summary>
        /// <param name="grupo">Grupo contendo um Código válido</param>
        /// <returns>Grupo preenchido com os dados do banco de dados</returns>
        IGrupoProduto Consultar(IGrupoProduto grupo);
    }
}
