/*
 * Stores and loads clinics in the clinica table by building SQL text, running it through commands
 * from the base mapper, and turning each result row into a clinic through ObtenhaBMO. Text values
 * go through Escape before they are spliced into statements, while Excluir alone binds parameters.
 * Salvar relies on ObtenhaUltimoCodigo to read back the new key. The prescriber listing joins
 * clinicamedico, the same link table that blocks deletion.
 */
using System;
using System.Collections.Generic;
using System.Text;
using JalreDex.FachadaPersistencia.Mapeadores.Interfaces;
using JalreDex.PrototipoCriador.Criadores.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;

namespace JalreDex.FachadaPersistencia.Mapeadores
{
    public class MapeadorClinica : MapeadorAbstrato, IMapeadorClinica
    {
        protected override void iniciar()
        {
        }

        public IClinica Salvar(IClinica clinica)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("INSERT INTO clinica (nome) values ('");
            sql.Append(Escape(clinica.Nome) + "')");
            ObtenhaComando(sql.ToString()).Execute();
            // The key comes from MAX(codigo), read right after the insert, so the clinic returned
            // carries the highest code in the table at that moment.
            clinica.Codigo = ObtenhaUltimoCodigo();
            return clinica;
        }

        public IClinica Consultar(long codigoClinica)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT codigo, nome FROM clinica ");
            sql.Append("WHERE codigo = " + codigoClinica);
            using (ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor())
            {
                IClinica clinica = null;
                // Only the first row is used; when nothing matches, the cursor is disposed and
                // null is returned.
                if (cursor.Proximo())
                {
                    clinica = ObtenhaBMO(cursor);
                    return clinica;
                }
            }
            return null;
        }

        public IClinica Consultar(IClinica clinica)
        {
            // Looks up again by code alone and returns a fresh instance; a clinic with no matching
            // row yields null.
            return Consultar(clinica.Codigo);
        }

        public IClinica Alterar(IClinica clinica)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("UPDATE clinica SET nome = '" + Escape(clinica.Nome) + "' ");
            sql.Append("WHERE codigo = " + clinica.Codigo);
            ObtenhaComando(sql.ToString()).Execute();
            return clinica;
        }

        /// <summary>
        /// Refused (false) while a prescriber is linked to the clinic through clinicamedico.
        /// </summary>
        public bool Excluir(IClinica clinica)
        {
            IComando comando = ObtenhaComando("SELECT COUNT(codigoclinica) AS count FROM clinicamedico WHERE codigoclinica = :codigo");
            comando.Parametros.Adicione("codigo", clinica.Codigo);
            using (ICursor cursor = comando.ObtenhaCursor())
            {
                // Even one link makes the method return false without deleting; an empty cursor
                // falls through to the delete.
                if (cursor.Proximo() && cursor.ObtenhaLongo("count") > 0)
                    return false;
            }
            comando = ObtenhaComando("DELETE FROM clinica WHERE codigo = :codigo");
            comando.Parametros.Adicione("codigo", clinica.Codigo);
            comando.Execute();
            return true;
        }

        public IList<IClinica> ObtenhaClinicas(IPrescritor medico)
        {
            IList<IClinica> clinicas = new List<IClinica>();
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT c.codigo, c.nome, cm.codigomedico FROM clinica c ");
            sql.Append("INNER JOIN clinicamedico cm ON cm.codigoclinica = c.codigo ");
            sql.Append("WHERE cm.codigomedico = " + medico.Codigo);
            using (ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursorDesconectado(100))
            {
                while (cursor.Proximo())
                {
                    IClinica clinica = ObtenhaBMO(cursor);
                    // Rows come only from clinics linked to this prescriber, so each clinic gets
                    // the passed prescriber object rather than one loaded from cm.codigomedico.
                    clinica.Prescritor = medico;
                    clinicas.Add(clinica);
                }
            }
            return clinicas;
        }

        public IList<IClinica> ObtenhaClinicas(params object[] args)
        {
            IList<IClinica> clinicas = new List<IClinica>();
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT codigo, nome FROM clinica");
            // args[0] is the search value and args[1] the filter kind; fewer than two elements
            // throws before any SQL runs.
            if (args[1].Equals(EFiltrosPesquisa.Codigo))
            {
                // A value that does not parse leaves codigo at 0, so the query becomes WHERE
                // codigo = 0.
                long.TryParse(args[0].ToString(), out long codigo);
                sql.Append(" WHERE codigo = " + codigo);
            }
            else
            {
                string filtro = args[0].ToString();
                // Any other filter kind does a prefix match: "Sa" gives nome LIKE 'Sa%'.
                sql.Append(" WHERE nome LIKE '" + Escape(filtro) + "%'");
            }
            using (ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursorDesconectado(100))
            {
                while (cursor.Proximo())
                {
                    IClinica clinica = ObtenhaBMO(cursor);
                    clinicas.Add(clinica);
                }
            }
            return clinicas;
        }

        private IClinica ObtenhaBMO(ICursor dr)
        {
            IClinica clinica = CriadorPapeisPessoa.CrieClinica();
            clinica.Codigo = dr.ObtenhaLongo("codigo");
            clinica.Nome = dr.ObtenhaString("nome");
            return clinica;
        }

        private long ObtenhaUltimoCodigo()
        {
            string sql = "SELECT MAX(codigo) AS maxcod FROM clinica";
            using (ICursor cursor = ObtenhaComando(sql).ObtenhaCursor())
            {
                if (cursor.Proximo())
                {
                    return cursor.ObtenhaLongo("maxcod");
                }
            }
            // Returns 0 only when the cursor yields no row.
            return 0;
        }

        private static string Escape(string valor)
        {
            // Doubling single quotes keeps a name such as O'Neil as one SQL literal, written as
            // 'O''Neil'.
            return valor == null ? null : valor.Replace("'", "''");
        }
    }
}
