/*
 * Declares a single operation that inserts a fiscal document from the fixed-asset domain.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao
{
    public interface IMapeadorDocumentoFiscal
    {

        void Insira(IDocumentoFiscal DocumentoFiscal);
    }
}
