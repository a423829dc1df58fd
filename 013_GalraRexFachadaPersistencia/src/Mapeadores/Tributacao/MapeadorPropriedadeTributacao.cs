/*
 * Loads tax-property rows from tb_propriedades_tributacao by billing-form code, optionally
 * narrowed by state and tax-registration code. Each query method builds its SQL as concatenated
 * text, runs it through ObtenhaComando, reads the cursor row by row and hands each row to
 * ObtenhaBMOPropriedadeTributacao. That method fills the object from columns and resolves the ICMS
 * rate, company and tax registration through other mappers and facades. State text passes through
 * ProtejaTexto before it enters the SQL.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BRIREVAN.Utilidades;
using JalteTia.Persistencia.Interfaces;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Tributacao;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tributacao;
using GalraRex.PrototipoCriador.Criadores.Metadados;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Persistencia.ConexaoBancoDados;

namespace GalraRex.FachadaPersistencia.Mapeadores.Tributacao
{
    public class MapeadorPropriedadeTributacao : MapeadorAbstrato, IMapeadorPropriedadeTributacao
    {
        /// <summary>
        /// The base hook gets an empty override, so there is no setup step.
        /// </summary>
        protected override void iniciar()
        {

        }
        /// <summary>
        /// Numeric codes are written into the SQL with ToString, so only the state value needs
        /// quoting. The result is an empty list, never null, when no row matches.
        /// </summary>
        public IList<IPropriedadeTributacao> ObtenhaPropriedadesTributacaoDaFormaFaturamento(long codFormaFaturamento)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT pk_codigo, aliquota_pis,aliquota_cofins, pk_empresa, fk_aliquotaicms, fk_cadastrotributacao, estado ").Append(
                "FROM tb_propriedades_tributacao WHERE ").Append("fk_formafaturamento = " + codFormaFaturamento.ToString());
            List<IPropriedadeTributacao> listaRetorno = new List<IPropriedadeTributacao>();
            using (ICursor dr = this.ObtenhaComando(sql.ToString()).ObtenhaCursor())
            {
                while(dr.Proximo())
                {
                    listaRetorno.Add(ObtenhaBMOPropriedadeTributacao(dr));
                }
            }
            return listaRetorno;
        }
        /// <summary>
        /// Only the first row read is used, and null means no match. Returning inside the using
        /// block still disposes the cursor.
        /// </summary>
        public IPropriedadeTributacao ObtenhaPropriedadeTributacao(long codFormaFaturamento, long codCadastroTributacao, string uf)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT pk_codigo, aliquota_pis,aliquota_cofins, pk_empresa, fk_aliquotaicms, fk_cadastrotributacao, estado ").Append(
                "FROM tb_propriedades_tributacao WHERE ").Append(
                "fk_formafaturamento = " + codFormaFaturamento.ToString()).Append(
                " AND estado = '" + ProtejaTexto(uf) + "'").Append(
                " AND fk_cadastrotributacao = " + codCadastroTributacao.ToString());
            using (ICursor dr = this.ObtenhaComando(sql.ToString()).ObtenhaCursor())
            {
                if (dr.Proximo()) return ObtenhaBMOPropriedadeTributacao(dr);      
            }
            return null;
        }

        /// <summary>
        /// This overload filters on both form and state and closes the cursor in a finally block,
        /// which matches what a using block does.
        /// </summary>
        public IList<IPropriedadeTributacao> ObtenhaPropriedadesTributacaoDaFormaFaturamento(long codFormaFaturamento, string uf)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT pk_codigo, aliquota_pis,aliquota_cofins, pk_empresa, fk_aliquotaicms, fk_cadastrotributacao, estado ").Append(
                "FROM tb_propriedades_tributacao WHERE ").Append(
                "fk_formafaturamento = " + codFormaFaturamento.ToString()).Append(
                " AND estado = '" + ProtejaTexto(uf) + "'");
            ICursor dr = this.ObtenhaComando(sql.ToString()).ObtenhaCursor();
            List<IPropriedadeTributacao> listaRetorno = new List<IPropriedadeTributacao>();
            try
            {
                while (dr.Proximo())
                {
                    listaRetorno.Add(ObtenhaBMOPropriedadeTributacao(dr));
                }
            }
            finally
            {
                if (dr != null) dr.Dispose();
            }
            return listaRetorno;
        }
        /// <summary>
        /// Each single quote is doubled so the value stays inside its SQL literal, so D'Oeste
        /// becomes D''Oeste. Null becomes an empty string, which makes the filter estado = ''.
        /// </summary>
        private static string ProtejaTexto(string valor)
        {
            return (valor ?? string.Empty).Replace("'", "''");
        }
        /// <summary>
        /// Each row triggers three more lookups for rate, company and tax registration, so reading
        /// n rows makes 3n extra calls.
        /// </summary>
        private IPropriedadeTributacao ObtenhaBMOPropriedadeTributacao(ICursor dr)
        {
            IPropriedadeTributacao retorno = CriadorConceitosTributacao.CriePropriedadeTributacao();
            retorno.AliquotaCofins = dr.ObtenhaDecimal("aliquota_cofins");
            // Only the ValorAliquota number is kept, not the rate object.
            retorno.AliquotaIcms = GetMapeadorAliquota().ObtenhaAliquota(dr.ObtenhaLongo("fk_aliquotaicms")).ValorAliquota;
            retorno.AliquotaPis = dr.ObtenhaDecimal("aliquota_pis");
            retorno.Codigo = dr.ObtenhaLongo("pk_codigo");
            retorno.Empresa = GetFachadaEmpresa().Consultar(dr.ObtenhaLongo("pk_empresa"));
            retorno.CadastroTributacao = GetMapeadorCadastroTributacao().ObtenhaCadastroTributacao(dr.ObtenhaLongo("fk_cadastrotributacao"));
            // Only Sigla is written here, so Estado must already be an object on the instance the
            // creator returns.
            retorno.Estado.Sigla = dr.ObtenhaString("estado");
            return retorno;
        }
        private IFachadaEstado GetFachadaEstado()
        {
            return CriadorFachadaEstado.CrieFachadaEstado();
        }
        /// <summary>
        /// Every call asks the creator again, so this class never keeps the mapper.
        /// </summary>
        private IMapeadorCadastroTributacao GetMapeadorCadastroTributacao()
        {
            return CriadorMapeadorConceitosTributacao.CrieMapeadorCadastroTributacao();
        }

        private IFachadaEmpresa GetFachadaEmpresa()
        {
            return CriadorFachadaEmpresa.CrieFachadaEmpresa();
        }
        private IMapeadorAliquota GetMapeadorAliquota()
        {
            return CriadorMapeadorConceitosTributacao.CrieMapeadorAliquota();
        }
    }
}
