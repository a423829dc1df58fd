/*
 * Maps cost centers from cadastro_centro_custo, and the constructor registers that table and its
 * key column with the generic CRUD base. ObtenhaTodos builds an optional descricao filter.
 * ConsulteTodos then loads the company list, keeps it in the empresas field, and maps each row
 * with Mapeie, which attaches the matching company. PreencherDominioProblema is the base's lighter
 * mapping and fills only code and name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalraRex.DominioProblema.Logistica;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces;
using JalteTia.Persistencia;
using JalteTia.Persistencia.Interfaces;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Criadores.Metadados.Logistica;
using JalteTia.Utilitarios.Criadores;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Criadores.Metadados;

namespace GalraRex.FachadaPersistencia.Mapeadores.Logistica
{
    public class MapeadorCentroCusto : MapeadorCRUD<CentroCusto>, IMapeadorCentroCusto
    {
        public MapeadorCentroCusto()
        {
            this.Tabela = "cadastro_centro_custo";
            this.CampoIdentificador = "codigo";
        }

        private IList<IEmpresa> empresas = new List<IEmpresa>();

        public IList<ICentroCusto> ObtenhaTodos(String Iniciais)
        {
            String parte1 = String.Empty;
            if (!String.IsNullOrEmpty(Iniciais))
                parte1 = String.Format("where descricao like '%{0}%'", Iniciais.Replace("'", "''"));
            return ConsulteTodos(parte1);
        }

        private IList<ICentroCusto> ConsulteTodos(String Filtro)
        {
            string sql = "select * from cadastro_centro_custo " + Filtro;
            IList<ICentroCusto> retorno = new List<ICentroCusto>();
            // Companies are fetched once per call before the loop, so each row is matched in
            // memory instead of with a query per row.
            empresas = CriadorGenerico.ObtenhaInstancia<IFachadaEmpresa>().ObtenhaEmpresas();

            using (ICursor cursor = ObtenhaComando(sql).ObtenhaCursor(500))
                while (cursor.Proximo())
                {
                    retorno.Add(Mapeie(cursor, empresas));
                }
            return retorno;
        }

        public ICentroCusto Mapeie(ICursor cursor, IList<IEmpresa> empresas)
        {
            ICentroCusto centroCusto = CriadorGenerico.ObtenhaInstancia<ICentroCusto>();

            centroCusto.Codigo = cursor.ObtenhaInteiro("codigo");
            centroCusto.Nome = cursor.ObtenhaString("descricao");
            // Only a padrao value of 1 marks the main cost center; any other value gives false.
            centroCusto.EhCustoPrincipal = cursor.ObtenhaInteiro("padrao") == 1;
            // The empresa column is read as text and converted to Int64. When no loaded company
            // has that code, IEmpresa stays null.
            centroCusto.IEmpresa = empresas.FirstOrDefault(e => e.Codigo == Convert.ToInt64(cursor.ObtenhaString("empresa")));
            return centroCusto;
        }

        #region MapeadorAbstrato

        protected override void iniciar()
        {
        }

        protected override CentroCusto PreencherDominioProblema(ICursor cursor)
        {
            CentroCusto centroCusto = new CentroCusto();
            centroCusto.Codigo = cursor.ObtenhaLongo("codigo");
            centroCusto.Nome = cursor.ObtenhaString("descricao");
            return centroCusto;
        }

        #endregion
    }
}
