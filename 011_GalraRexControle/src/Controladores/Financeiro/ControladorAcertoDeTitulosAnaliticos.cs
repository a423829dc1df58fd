/*
 * Passes report queries for the detailed settlement of titles straight to a facade and returns its
 * DataSets unchanged. The queries cover financial entries by batch, supplier and date, and
 * cheques, other items, deposits and cash by batch.
 */
using System;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Financeiro.Relatorios;
using System.Data;
using GalraRex.Controle.Interfaces.Controladores.Financeiro.Relatorios;
using GalraRex.PrototipoCriador.Criadores.Fachada;

namespace GalraRex.Controle.Controladores.Financeiro
{
    public class ControladorAcertoDeTitulosAnaliticos : IControladorAcertoDeTitulosAnaliticos
    {
        /// <summary>
        /// One facade instance is created with each controller and shared by every query method.
        /// </summary>
        private IFachadaAcertoDeTitulos fachada = CriadorFachadaAcertoDeTitulosAnaliticos.CrieFachadaAcertoDeTitulosAnaliticos();

        public DataSet ObtemLancamentosFinanceiros(long codigoLote, long codigoFornecedor, DateTime dataConsulta)
        {
            return fachada.ObtemLancamentosFinanceiros(codigoLote, codigoFornecedor, dataConsulta);
        }


        public DataSet ObtemCheques(long codigoLote)
        {
            return fachada.ObtemCheques(codigoLote);
        }

        public DataSet ObtemOutros(long codigoLote)
        {
            return fachada.ObtemOutros(codigoLote);

        }

        public DataSet ObtemDeposito(long codigoLote, long tipoDocumento)
        {
            return fachada.ObtemDeposito(codigoLote, tipoDocumento);
        }

        public DataSet ObtemDinheiro(long codigoLote, long codigoBanco, long codigoEspecie)
        {
            return fachada.ObtemDinheiro(codigoLote,codigoBanco,codigoEspecie);
        }
    }
}
