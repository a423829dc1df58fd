/*
 * Looks up one state in tb_estado by its sigla, doubling single quotes before placing the value in
 * the SQL literal. It then maps pk_codigo, nome_estado and sigla_estado onto a new IEstado,
 * leaving Pais unset.
 */
using System;
using JalteTia.Persistencia.ConexaoBancoDados;
using DradaRix.FachadaPersistencia.Mapeadores.Interfaces;
using JalteTia.Persistencia.Interfaces;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;

namespace DradaRix.FachadaPersistencia.Mapeadores
{
    public class MapeadorEstado : MapeadorAbstrato, IMapeadorEstado
    {
        #region Heranca Métodos Abstratos

        protected override void iniciar()
        {
        }

        #endregion

        #region Métodos Implementados

        /// <summary>
        /// A null uf becomes an empty literal, so the query compares sigla_estado with ''.
        /// </summary>
        public IEstado ObtenhaEstado(string uf)
        {
            string _sqlcmd = "SELECT pk_codigo,sigla_estado,nome_estado " +
                    " FROM tb_estado " +
                    " WHERE sigla_estado = '" + (uf == null ? null : uf.Replace("'", "''")) + "'";

            return ObtenhaObjetoEstado(ObtenhaComando(_sqlcmd).ObtenhaCursor());
        }
        #endregion

        #region Métodos Privados

        private IEstado ObtenhaObjetoEstado(ICursor dr)
        {
            IEstado bmo = CriadorConceitosPessoa.CrieEstado();

            bmo.Codigo = dr.ObtenhaLongo("pk_codigo");
            bmo.Descricao = dr.ObtenhaString("nome_estado");
            bmo.Sigla = dr.ObtenhaString("sigla_estado");

            return bmo;
        }

        #endregion
    }
}
