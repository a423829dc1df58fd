/*
 * Runs VisitanteJoinOracle over the select statement of the parsed expression when there is one,
 * and otherwise leaves the expression alone. No factory is set and PrepareParametros is not
 * overridden, so parameters follow Comando.Parametros and are created by the command itself.
 */
using System.Data.Common;
using System;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Persistencia.Entidades.AjustadoresComando.Visitantes;
using JalteTia.Persistencia.ParserSQL.Parser;
using JalteTia.Persistencia.ParserSQL;
using JalteTia.Enumeradores.Persistencia;
using JalteTia.Persistencia.ParserSQL.Expressao;

namespace JalteTia.Persistencia.Entidades.AjustadoresComando
{
    class AjustadorComandoOracle : AjustadorComandoAbstrato
    {
        public AjustadorComandoOracle(String StringConexao, EnumeradorConexao TipoConexao) :
            base(StringConexao, TipoConexao) 
        {
        }
        protected internal override void ExecuteVisitantes(IExpressaoSQLQuery Expressao)
        {
            if (Expressao.ExpressaoSelectStm != null)
            {
                IVisitorExpressaoSQL pp = new Visitantes.VisitanteJoinOracle();
                Expressao.ExpressaoSelectStm.Aceite(pp);
            }
        }
    }
}
