/*
 * Abstract base for a database connection strategy: it keeps the target database and a command
 * adjuster, while subclasses supply the provider factory and the connection string builder. The
 * connection dictionary is static, so one store keyed by string is shared by every subclass and
 * every instance. TratarConexao is a state-change handler that disposes a connection once it
 * reports Broken or Closed.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Collections;
using JalteTia.Persistencia.Entidades.AjustadoresComando;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Persistencia.Schema;

namespace JalteTia.Persistencia.ConexaoBancoDados
{
	/// <summary>
	/// Estrategia de conexao a um banco de dados;
	/// </summary>
	public abstract class EstrategiaConexao
	{
		protected IBancoDados _banco;
		protected static IDictionary<String, DbConnection> _repositorioConeccoes = new Dictionary<String, DbConnection>();
        protected AjustadorComandoAbstrato _ajustadorComando;

		protected EstrategiaConexao(IBancoDados banco)
		{
			this._banco = banco;
		}

		public IBancoDados Banco
		{
			get { return this._banco; }
		}

		public abstract ProvedorDeFabrica ObtenhaProvedorDeFabrica();

		public abstract DbConnectionStringBuilder ObtenhaConnectionStringBuilder();

		protected void TratarConexao(object sender, StateChangeEventArgs e)
		{
			DbConnection conexao = sender as DbConnection;

			if (conexao.State == ConnectionState.Broken || conexao.State == ConnectionState.Closed)
				conexao.Dispose();
		}

	}
}
