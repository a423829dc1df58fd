using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel
{
    /// <summary>
    /// Read contract for customers.
    /// </summary>
    public interface IMapeadorCliente
    {
        /// <summary>
        /// Retorna o cliente que possui o código informado.
        /// </summary>
        /// <param name="codigo">Código do cliente</param>
        /// <returns>O cliente encontrado</returns>
        ICliente Consultar(long codigo);
    }
}
