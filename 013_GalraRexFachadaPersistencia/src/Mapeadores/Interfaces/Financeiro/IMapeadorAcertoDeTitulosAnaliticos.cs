/*
 * Contract returning DataSet results for a lot code: financial entries, cheques, other items,
 * deposits filtered by document type, and cash filtered by bank and codigoEspecie.
 */
using System.Data;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Financeiro
{
    public interface IMapeadorAcertoDeTitulosAnaliticos
    {
        DataSet ObtemLancamentosFinanceiros(long codigoLote);
        DataSet ObtemCheques(long codigoLote);
        DataSet ObtemOutros(long codigoLote);
        DataSet ObtemDeposito(long codigoLote, long tipoDocumento);
        DataSet ObtemDinheiro(long codigoLote, long codigoBanco, long codigoEspecie);
    }
}
