/*
 * Records SQL statements in replication tables and checks whether a name is listed in
 * replicacao_libera_cadastro, working for the logged company. iniciar reads the company from the
 * session and then loads the replication settings, first from the session cache and otherwise from
 * the empresas table, storing them back in the session. RegistreReplicacao is gated by those
 * settings, while RegistreReplicacaoCadastro is gated by the ParametroLegado item in the session.
 * Both insert the statement as a bound parameter.
 */
using System;
using System.Text;
using JalteTia.Persistencia.ConexaoBancoDados;
using DradaRix.FachadaPersistencia.Mapeadores.Interfaces;
using Npgsql;
using NpgsqlTypes;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Seguranca.Contexto;
using JalteTia.DominioProblema.Constantes;
using DradaRix.FachadaPersistencia.Uteis;
using System.Data;
using JalteTia.Persistencia.Interfaces;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace DradaRix.FachadaPersistencia.Mapeadores.Replicacao
{
	public  class MapeadorReplicacao: MapeadorAbstrato, IMapeadorReplicacao
	{
        /// <summary>
        /// Holds the logged company from the session; its code goes into every inserted row and
        /// into the settings query.
        /// </summary>
        private IEmpresa _empresa;
        /// <summary>
        /// Stays null when neither the session nor the empresas table supplies the settings.
        /// </summary>
        private DadosReplicacao _dadosReplicacao;

        public void RegistreReplicacao(String sql)
        {
            if (!UtilizaReplicacao())
                return;

            StringBuilder sqlBuilder = new StringBuilder();
            // The company code is appended as a number, and the statement goes in through the
            // :comando parameter so its quotes need no escaping; each row starts with status 'A'
            // and the time from now().
            sqlBuilder.Append("INSERT INTO replicacao (").Append(
                "empresa, descricao , status, time").Append(
                ") VALUES (").Append(_empresa.Codigo).Append(
                ",").Append(
                ":comando,").Append(
                "'A',").Append(
                "now()").Append(        
                ")");

         	var conn = GerenteConexao.ObtenhaConexao().Connection;
    	    // Takes the connection from GerenteConexao directly as an Npgsql connection, so the
    	    // cast requires that provider.
    	    NpgsqlCommand cmd = ((NpgsqlConnection)conn).CreateCommand();
			cmd.CommandText = sqlBuilder.ToString();        
			cmd.CommandType = CommandType.Text;

            cmd.Parameters.AddWithValue("comando",sql);
            
            cmd.ExecuteNonQuery();
            cmd.Dispose();
        }

        public void RegistreReplicacaoCadastro(String sql)
        {
            if(!UtilizaReplicacaoCadastros())
                return;

            StringBuilder sqlBuilder = new StringBuilder();
            // Unlike RegistreReplicacao, this table has a column named tempo, filled with
            // LOCALTIMESTAMP, which carries no time zone, whereas now() does.
            sqlBuilder.Append("INSERT INTO replicacao_cadastros (").Append(
                "empresa, descricao , status, tempo").Append(
                ") VALUES (").Append(_empresa.Codigo).Append(
                ",").Append(
                ":comando,").Append(
                "'A',").Append(
                "(SELECT LOCALTIMESTAMP)").Append(                
                ")");

            var conn = GerenteConexao.ObtenhaConexao().Connection;
            Npgsql.NpgsqlCommand cmd = ((NpgsqlConnection)conn).CreateCommand();
            cmd.CommandText = sqlBuilder.ToString();
            cmd.CommandType = CommandType.Text;
            cmd.Parameters.AddWithValue("comando", sql);

            cmd.ExecuteNonQuery();
            cmd.Dispose();
        }

        private bool UtilizaReplicacaoCadastros()
        {
            IParametroLegado param = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IParametroLegado>("ParametroLegado");
            // Without a ParametroLegado item in the session, registration of cadastros stays off.
            return param !=null ? param.UtilizaReplicacaoCadastros : false;
        }

        private bool UtilizaReplicacao()
        {
            return _dadosReplicacao.UtilizaReplicacao;
        }

        public bool VerificarBloqueioCadastro(string cadastro)
        {
            StringBuilder cmd = new StringBuilder();
            // Single quotes in the name are doubled before it is placed inside the literal.
            cmd.Append("SELECT nome FROM replicacao_libera_cadastro WHERE nome = '").Append(cadastro == null ? null : cadastro.Replace("'", "''")).Append("' ");
            ICursor csr = ObtenhaComando(cmd.ToString()).ObtenhaCursor();
            try
            {
                // Returns true when at least one row carries that name.
                return csr.ExisteProximo();
            }
            finally
            {
                csr.Dispose();
            }
        }

        public void ContextualizeDadosReplicacao()
        {
            _dadosReplicacao = ContextoPrincipal.Principal.Sessao.ObtenhaItem<DadosReplicacao>(ConstantesSessao.ObtenhaInstancia().DadosReplicacao);
            // A value cached in the session wins, so once a row has been found the empresas table
            // is not read again in that session.
            if(_dadosReplicacao !=null)
                return;

            StringBuilder consulta = new StringBuilder();
            consulta.Append("SELECT central,sequencia_central FROM empresas WHERE codigo = {0};");
            ICursor cursor = ObtenhaComando(String.Format(consulta.ToString(),_empresa.Codigo)).ObtenhaCursor();
            if(cursor.Proximo())
            {
                _dadosReplicacao = new DadosReplicacao();

                // A central value of 1 turns replication on, and any other value leaves it off;
                // sequencia_central is kept as PrepostoSequencia.
                _dadosReplicacao.UtilizaReplicacao = cursor.ObtenhaInteiro("central")==1;
                _dadosReplicacao.PrepostoSequencia = cursor.ObtenhaInteiro("sequencia_central");

                IncluiDadosReplicacao(_dadosReplicacao);
            }
            cursor.Dispose();
        }

        private void IncluiDadosReplicacao(DadosReplicacao dr)
        {
            ContextoPrincipal.Principal.Sessao.AdicioneItem(ConstantesSessao.ObtenhaInstancia().DadosReplicacao, dr);
        }

        protected override void iniciar()
        {
            // The company must be read first, because ContextualizeDadosReplicacao queries by its
            // code.
            _empresa = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(ConstantesSessao.ObtenhaInstancia().EmpresaLogada);
            ContextualizeDadosReplicacao();
        }
    }
}
