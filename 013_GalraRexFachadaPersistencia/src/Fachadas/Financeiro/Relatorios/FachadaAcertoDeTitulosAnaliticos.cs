/*
 * Supplies DataSets for the analytic title settlement report by lot: financial entries, cheques,
 * other items, deposits filtered by document type, and cash filtered by bank and especie code.
 * Each method gets a mapper from CriadorMapeadorAcertoDeTitulosAnaliticos and returns its DataSet
 * unchanged.
 */
using System;
using System.Data;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Financeiro;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Financeiro.Relatorios;

namespace GalraRex.FachadaPersistencia.Fachadas.Financeiro.Relatorios
{
    public class FachadaAcertoDeTitulosAnaliticos : JalteTia.Distribuicao.ObjetoRemotoAbstrato, IFachadaAcertoDeTitulos
    {
        public DataSet ObtemLancamentosFinanceiros(long codigoLote, long codigoFornecedor, DateTime dataConsulta)
        {
            return MapeadorAcertoDeTitulosAnaliticos().ObtemLancamentosFinanceiros(codigoLote);
        }

        public DataSet ObtemCheques(long codigoLote)
        {
            return MapeadorAcertoDeTitulosAnaliticos().ObtemCheques(codigoLote);
        }

        public DataSet ObtemOutros(long codigoLote)
        {
            return MapeadorAcertoDeTitulosAnaliticos().ObtemOutros(codigoLote);
        }

        public DataSet ObtemDeposito(long codigoLote, long tipoDocumento)
        {
            return MapeadorAcertoDeTitulosAnaliticos().ObtemDeposito(codigoLote, tipoDocumento);
        }

        public DataSet ObtemDinheiro(long codigoLote, long codigoBanco, long codigoEspecie)
        {
            return MapeadorAcertoDeTitulosAnaliticos().ObtemDinheiro(codigoLote, codigoBanco, codigoEspecie);
        }

        /// <summary>
        /// Each public method calls this once, so every report section triggers its own creator
        /// call; the facade keeps no mapper between sections.
        /// </summary>
        private IMapeadorAcertoDeTitulosAnaliticos MapeadorAcertoDeTitulosAnaliticos()
        {
            return CriadorMapeadorAcertoDeTitulosAnaliticos.CrieMapeadorAcertoDeTitulosAnaliticos();
        }
    }
}
