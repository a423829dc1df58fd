/*
 * Reads user credentials and menu permissions from the database by building SQL text and walking
 * the returned cursor. Every credential query starts from ConsultaBase, which limits rows to the
 * company the session holds as the logged one. The Monta helpers then append one extra condition
 * and an ordering. VerifiquePermissao builds its own EXISTS query instead. Each public method
 * opens a cursor, turns rows into objects and disposes the cursor in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Persistencia.ConexaoBancoDados;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using JalteTia.Seguranca.Interfaces;
using JalteTia.Seguranca.Contexto;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.DominioProblema.Constantes;
using JalteTia.Persistencia.Interfaces;
using DradaRix.FachadaPersistencia.Mapeadores.Interfaces;

namespace DradaRix.FachadaPersistencia.Mapeadores
{
    public class MapeadorUsuario : MapeadorAbstrato, IMapeadorUsuario
    {
        protected override void iniciar()
        {
        }

        public IList<ICredencial> ObtenhaCredenciais(string valor, EFiltrosPesquisa filtro)
        {
            string sql = null;
            // valor must not be null, since Trim is called on it; blank or whitespace-only text
            // lists every user of the company, whatever the filter.
            if (string.IsNullOrEmpty(valor.Trim()))
            {
                sql = MontaConsultaTodos();
            }
            else if (filtro.Equals(EFiltrosPesquisa.Nome))
            {
                sql = MontaConsultaPorNome(valor);
            }
            else if (filtro.Equals(EFiltrosPesquisa.Codigo))
            {
                sql = MontaConsultaPorCodigo(valor);
            }
            else
            {
                // Any filter other than Nome or Codigo falls back to the full list ordered by
                // codigo.
                sql = MontaConsultaTodos();
            }

            var cursor = ObtenhaComando(sql).ObtenhaCursor();
            IList<ICredencial> credenciais = new List<ICredencial>();
            ICredencial credencial = null;
            try
            {

                while (cursor.Proximo())
                {
                    // Produces one credential per row, in the order set by the chosen ORDER BY
                    // clause.
                    credencial = CriadorConceitosPessoa.CrieCredencial(cursor.ObtenhaString("nome"), cursor.ObtenhaString("senha"));
                    credencial.Codigo = (long)cursor.ObtenhaInteiro("codigo");
                    credenciais.Add(credencial);
                }
            }
            finally
            {
                if (cursor != null)
                    cursor.Dispose();
            }
            return credenciais;
        }


        public ICredencial ObtenhaCredencial(long codigo)

        {

            var sqlBuilder = new StringBuilder();
            sqlBuilder.Append(ConsultaBase());
            // ConsultaBase ends in a WHERE clause, so the code is added as an AND condition; for
            // codigo 7 the tail becomes AND codigo = 7.
            sqlBuilder.Append(String.Format(" AND codigo = {0} ", codigo));

            var cursor = ObtenhaComando(sqlBuilder.ToString()).ObtenhaCursor();
            ICredencial credencial = null;
            try
            {
                // Only the first row is read; when no row matches, the method returns null.
                if (cursor.Proximo()) 
                {
                    credencial = CriadorConceitosPessoa.CrieCredencial(cursor.ObtenhaString("nome"), cursor.ObtenhaString("senha"));
                    credencial.Codigo = (long)cursor.ObtenhaInteiro("codigo");
                    return credencial;
                    
            }
            }
            finally
            {
                if (cursor!=null) cursor.Dispose();
            }
            return credencial;
        }


        public bool VerifiquePermissao(long codigoUsuario, ETipoPermissao permissao)
        {
            var sqlBuilder = new StringBuilder();
            sqlBuilder.Append(" SELECT (EXISTS ( SELECT * ");
            sqlBuilder.Append(" 		          FROM menu ");
            // Matches the menu row by the permission's Descricao text, so that text must equal the
            // nome stored in menu; only rows with status 1 count.
            sqlBuilder.Append(String.Format("    WHERE nome = '{0}' ", permissao.Descricao));
            sqlBuilder.Append(" 		          AND status = 1 ");
            sqlBuilder.Append(String.Format("    AND usuario = {0} )) AS permissao ", codigoUsuario));

            var cursor = ObtenhaComando(sqlBuilder.ToString()).ObtenhaCursor();

            bool permitido = false;

            try
            {

                if (cursor.Proximo())
                {
                    // The EXISTS result is read as text and parsed with Boolean.Parse; permitido
                    // stays false if no row comes back.
                    permitido = Boolean.Parse(cursor.ObtenhaString("permissao"));
                }

            }
            finally
            {
                if(cursor!=null)
                cursor.Dispose();
            }

            return permitido;

        }

        private string ConsultaBase()
        {

            var sqlBuilder = new StringBuilder();

            sqlBuilder.Append(" SELECT codigo, nome, senha ");
            sqlBuilder.Append(" FROM usuario ");
            // Every credential query depends on the session holding the logged company under the
            // EmpresaLogada key, and its code is embedded in quotes.
            sqlBuilder.Append(String.Format(" WHERE empresa = '{0}' ", ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(ConstantesSessao.ObtenhaInstancia().EmpresaLogada).Codigo));


            return sqlBuilder.ToString();
        }

        private string MontaConsultaTodos()
        {
            var sqlBuilder = new StringBuilder();

            sqlBuilder.Append(" ORDER BY codigo ");

            return ConsultaBase() + sqlBuilder;

        }

        private string MontaConsultaPorNome(string valor)
        {
            var sqlBuilder = new StringBuilder();

            // Upper-casing both sides makes this a case-insensitive contains match, and single
            // quotes are doubled; for example, ab'c becomes LIKE '%AB''C%'.
            sqlBuilder.Append(String.Format(" AND UPPER(nome) LIKE '%{0}%' ", valor.ToUpper().Replace("'", "''")));
            sqlBuilder.Append(" ORDER BY nome ");

            return ConsultaBase() + sqlBuilder;
        }

        private string MontaConsultaPorCodigo(string valor)
        {
            var sqlBuilder = new StringBuilder();

            long codigo;
            // The result of TryParse is ignored, so non-numeric text such as abc leaves codigo at
            // 0 and the query asks for codigo = 0.
            long.TryParse(valor.Trim(), out codigo);
            sqlBuilder.Append(string.Format(" AND codigo = {0}", codigo));
            sqlBuilder.Append(" ORDER BY nome ");

            return ConsultaBase() + sqlBuilder;
        }
    }	
}
