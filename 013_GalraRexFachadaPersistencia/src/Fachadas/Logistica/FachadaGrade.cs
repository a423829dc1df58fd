/*
 * Serves read-only queries for grades and their sizes by passing each call, with its arguments
 * unchanged, to a mapper from CriadorMapeadoresGrade. No mapper is kept in a field: each public
 * method asks the factory again, so the class holds no state of its own and its calls need no
 * particular order.
 */
using System.Collections.Generic;
using JalteTia.Anotadores.Criacao;
using JalteTia.Anotadores.DominioProblema;
using JalteTia.DominioProblema;
using JalteTia.Utilitarios.Criadores;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Distribuicao;
using System.Data.SqlClient;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Logistica;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Logisitica;

namespace GalraRex.FachadaPersistencia.Fachadas.Logistica
{
    public class FachadaGrade : ObjetoRemotoAbstrato, IFachadaGrade
    {
        /// <summary>
        /// This runs on every query rather than being cached, so each call works with whatever
        /// instance CriadorMapeadoresGrade.CrieMapeadorGrade returns at that moment.
        /// </summary>
        private GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica.IMapeadorGrade MapeadorGrade()
        {
            return CriadorMapeadoresGrade.CrieMapeadorGrade();
        }

        private GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica.IMapeadorTamanho MapeadorTamanho()
        {
            return CriadorMapeadoresGrade.CrieMapeadorTamanho();
        }

        public IGrade ObtenhaGrade(long codigo)
        {
            return MapeadorGrade().ObtenhaGrade(codigo);
        }

        public IList<IGrade> ObtenhaGradePorPedido(long identificadorPedido, long identificadorFornecedor, long identificadorNotaFiscal)
        {
            return MapeadorGrade().ObtenhaGradesPorPedido(identificadorPedido, identificadorFornecedor, identificadorNotaFiscal);
        }

        /// <summary>
        /// Sizes come from a separate size mapper and are looked up by the grade identifier alone.
        /// </summary>
        public IList<ITamanho> ObtenhaTamanhos(long idGrade)
        {
            return MapeadorTamanho().ObtenhaTamanhos(idGrade);
        }
    }
}
