/*
 * Reads company data from the database with SQL built per call, reading rows through a cursor that
 * is disposed before each method returns. One query fetches only name and code, another joins the
 * city and additional-data tables to obtain the tax incidence regime, and a third lists every
 * company with regime, code and name. Rows become domain objects made by the domain-problem
 * creator, and a query with no row yields null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using SPED.FachadaPersistencia.Mapeadores.Interfaces;
using SPED.PrototipoCriador.Criadores.DominioProblema;
using SPED.PrototipoCriador.Interfaces.DominioProblema;
using SPED.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Enumeradores;

namespace SPED.FachadaPersistencia.Mapeadores
{
    public class MapeadorEmpresaExtendida : MapeadorAbstrato, IMapeadorEmpresaExtendida
    {
        protected override void iniciar()
        {
        }

        /// <summary>
        /// Only Codigo of the argument is used; the result is a new object, not the one passed in.
        /// </summary>
        public IEmpresaExtendida ConsultarEmpresaExtendida(IEmpresaExtendida empresaExtendida)
        {
            return ConsultarEmpresaExtendida(empresaExtendida.Codigo);
        }

        public IEmpresaExtendida ObtenhaEmpresaExtendidaNomeCod(long codEmpresa)
        {
            StringBuilder select = new StringBuilder();
            select.Append(" select emp.nome, emp.codigo from empresas emp where emp.codigo = " + codEmpresa);

            ICursor cursor = this.ObtenhaComando(select.ToString()).ObtenhaCursor();
            IEmpresaExtendida empresa = null;

            try
            {
                // Only the first row is mapped; with no row the method returns null.
                if (cursor.Proximo())
                {
                    empresa = PreenchaEmpresa(cursor);
                    return empresa;
                }
            }
            finally
            {
                // The finally block disposes the cursor even on the early return inside the try.
                if (cursor != null)
                    cursor.Dispose();
            }
            return empresa;
        }

        public IEmpresaExtendida ConsultarEmpresaExtendida(long codempresaExtendida)
        {
            StringBuilder select = new StringBuilder();
            select.Append(" SELECT EMP.nome,  cod_incidencia_tributaria as CODINCTRIB,cod_apropriacao_credito as codapropriacaocredito ");
            select.Append(" FROM empresas EMP ");
            // Both joins are inner, so a company lacking a matching city or additional-data row is
            // not found and the method returns null.
            select.Append(" INNER JOIN cadastro_cidades CC ON CC.codigo = EMP.cod_cidade ");
            select.Append(" INNER JOIN empresa_adicional EA on EA.id_empresa=EMP.codigo ");
            select.Append(" WHERE EMP.codigo = " + codempresaExtendida);

            ICursor cursor = this.ObtenhaComando(select.ToString()).ObtenhaCursor();
            IEmpresaExtendida empresa = null;
            try
            {
                if (cursor.Proximo())
                {
                    // The returned object carries only the incidence regime; the selected name is
                    // not copied onto it.
                    empresa = ObtenhaEmpresaExtendida(cursor);
                    return empresa;
                }
            }
            finally
            {
                if (cursor != null)
                    cursor.Dispose();
            }
            return empresa;
        }

        /// <summary>
        /// Maps the short CODINCTRIB column to an ERegimeIncidencia item; callers set any other
        /// fields themselves.
        /// </summary>
        private IEmpresaExtendida ObtenhaEmpresaExtendida(ICursor dr)
        {
            IEmpresaExtendida empresa = CriadorConceitosDominioProblema.CrieEmpresaExtendida();
            empresa.TipoIncidencia = EnumeradorAbstrato<ERegimeIncidencia>.ObtenhaItem(dr.ObtenhaShort("CODINCTRIB"));
            return empresa;
        }



        public IList<IEmpresaExtendida> ObtenhaEmpresas()
        {
            StringBuilder select = new StringBuilder();
            select.Append(" SELECT EMP.nome, EMP.codigo,  cod_incidencia_tributaria as CODINCTRIB,cod_apropriacao_credito as codapropriacaocredito ");
            select.Append(" FROM empresas EMP ");
            select.Append(" INNER JOIN cadastro_cidades CC ON CC.codigo = EMP.cod_cidade ");
            select.Append(" INNER JOIN empresa_adicional EA on EA.id_empresa=EMP.codigo ");
            // An empty result gives an empty list, never null.
            IList<IEmpresaExtendida> lista = new List<IEmpresaExtendida>();
            ICursor cursor = null;
            try
            {
                cursor = this.ObtenhaComando(select.ToString()).ObtenhaCursor();
                IEmpresaExtendida empresa = null;
                while (cursor.Proximo())
                {
                    empresa = ObtenhaEmpresaExtendida(cursor);
                    // Code and name are set here because ObtenhaEmpresaExtendida maps only the
                    // regime.
                    empresa.Codigo = cursor.ObtenhaLongo("codigo");
                    empresa.Nome = cursor.ObtenhaString("nome");

                    lista.Add(empresa);
                }
            }
            catch (Exception ew)
            {
                // The cursor is disposed and cleared here so the finally block does not dispose it
                // a second time before the exception propagates.
                if (cursor != null)
                    cursor.Dispose();
                cursor = null;
                throw ew;
            }
            finally
            {
                if (cursor != null)
                    cursor.Dispose();
            }
            return lista;
        }
        /// <summary>
        /// Used by the name-and-code query and expects codigo and nome columns in the cursor.
        /// </summary>
        private IEmpresaExtendida PreenchaEmpresa(JalteTia.Persistencia.Interfaces.ICursor dr)
        {
            IEmpresaExtendida empresa = CriadorConceitosDominioProblema.CrieEmpresaExtendida();
            empresa.Codigo = dr.ObtenhaLongo("codigo");
            empresa.Nome = dr.ObtenhaString("nome");
            return empresa;
        }

    }
}
