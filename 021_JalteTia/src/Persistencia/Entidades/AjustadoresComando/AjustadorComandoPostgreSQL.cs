/*
 * Adapts commands for PostgreSQL through Npgsql. A single VisitanteParametrosPostgresql, created
 * in the constructor, is applied to every expression passed to ExecuteVisitantes. Because
 * NpgsqlFactory.Instance is assigned, the base class creates parameters from that factory instead
 * of from the command.
 */
using Npgsql;
using System.Data.Common;
using System;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Persistencia.Entidades.AjustadoresComando.Visitantes;
using JalteTia.Persistencia.ParserSQL;
using JalteTia.Persistencia.ParserSQL.Parser;
using JalteTia.Enumeradores.Persistencia;
using JalteTia.Persistencia.ParserSQL.Expressao;

namespace JalteTia.Persistencia.Entidades.AjustadoresComando
{
    class AjustadorComandoPostgreSQL : AjustadorComandoAbstrato
    {
        /// <summary>
        /// The same instance is reused on every call, so any state it keeps carries over between
        /// commands.
        /// </summary>
        private IVisitorExpressaoSQL _VisitanteParametros;
        public AjustadorComandoPostgreSQL(String StringConexao, EnumeradorConexao TipoConexao) :
            base(StringConexao, TipoConexao)
        {
            _VisitanteParametros = new VisitanteParametrosPostgresql();
            _DbProviderFactory = NpgsqlFactory.Instance;
        }

        protected internal override void ExecuteVisitantes(IExpressaoSQLQuery Expressao)
        {
            Expressao.Aceite(_VisitanteParametros);
        }
    }
}
