/*
 * Declares analytic title-settlement queries, each returning a System.Data DataSet for a long lot
 * code, with extra keys per kind: supplier and date for financial entries, document type for
 * deposits, and bank and species for cash.
 */
using System;
using System.Data;

namespace GalraRex.Controle.Interfaces.Controladores.Financeiro.Relatorios
{
    public interface IControladorAcertoDeTitulosAnaliticos
    {
        DataSet ObtemLancamentosFinanceiros(long codigoLote, long codigoFornecedor, DateTime dataConsulta);

        DataSet ObtemCheques(long codigoLote);

        DataSet ObtemOutros(long codigoLote);

        DataSet ObtemDeposito(long codigoLote, long tipoDocumento);

        DataSet ObtemDinheiro(long codigoLote, long codigoBanco, long codigoEspecie);
    }
}
