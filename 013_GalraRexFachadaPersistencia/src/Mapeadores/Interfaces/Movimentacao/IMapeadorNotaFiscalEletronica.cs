using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao
{
    /// <summary>
    /// Read contract for electronic invoices. These are keyed by a string id, unlike the long ids
    /// used by IMapeadorNotaFiscal.
    /// </summary>
    public interface IMapeadorNotaFiscalEletronica
    {
        /// <summary>
        /// Método para a obtenção de uma nota fiscal eletrônica.
        /// </summary>
        /// <param name="id">Identificador da nota fiscal eletrônica.</param>
        /// <returns>Nota fiscal eletrônica referente ao identificador informado.</returns>
        INotaFiscalEletronica ObtenhaNotaFiscal(string id);
    }
}
