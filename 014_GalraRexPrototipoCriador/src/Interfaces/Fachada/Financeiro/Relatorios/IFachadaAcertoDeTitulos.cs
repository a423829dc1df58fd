/*
 * Report queries for settling titles, each returning an ADO.NET DataSet: financial entries by lot,
 * supplier and date, plus cheques, others, deposits and cash by lot.
 */
namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Financeiro.Relatorios
{
    using System;
    using System.Data;

    public interface IFachadaAcertoDeTitulos
    {
        DataSet ObtemLancamentosFinanceiros(long codigoLote, long codigoFornecedor, DateTime dataConsulta);
        DataSet ObtemCheques(long codigoLote);
        DataSet ObtemOutros(long codigoLote);
        DataSet ObtemDeposito(long codigoLote, long tipoDocumento);
        DataSet ObtemDinheiro(long codigoLote, long codigoBanco, long codigoEspecie);
    }
}
