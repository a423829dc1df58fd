/*
 * Passes each parsed expression through one VisitanteParametrosSqlServer, which is created with
 * the adjuster and reused for every call. No factory is set, so AjusteParametros lets the command
 * create its parameters, in the order of Comando.Parametros.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Persistencia.Entidades.AjustadoresComando.Visitantes;
using JalteTia.Persistencia.ParserSQL.Parser;
using JalteTia.Persistencia.ParserSQL;
using JalteTia.Enumeradores.Persistencia;
using JalteTia.Persistencia.ParserSQL.Expressao;

namespace JalteTia.Persistencia.Entidades.AjustadoresComando
{
    class AjustadorComandoSQLServer : AjustadorComandoAbstrato
    {
        private IVisitorExpressaoSQL _VisitanteParametros;
        public AjustadorComandoSQLServer(String StringConexao, EnumeradorConexao TipoConexao) :
            base(StringConexao, TipoConexao) 
        {
            _VisitanteParametros = new VisitanteParametrosSqlServer();
        }

        protected internal override void ExecuteVisitantes(IExpressaoSQLQuery Expressao)
        {
            Expressao.Aceite(_VisitanteParametros);
        }
    }
}
