/*
 * Adapts commands for ODBC connections by recording the order in which the parameter visitor lists
 * the parameter names. ExecuteVisitantes runs VisitanteParametrosOleDb over the expression and
 * keeps the names it reports. When the connection string's Driver contains "ORA", it also applies
 * VisitanteJoinOracle to the select statement. PrepareParametros then returns the command's
 * parameters in the stored order.
 */
using System.Collections.Generic;
using System;
using System.Data.Odbc;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Persistencia.ParserSQL;
using JalteTia.Persistencia.Entidades.AjustadoresComando.Visitantes;
using JalteTia.Persistencia.ParserSQL.Parser;
using JalteTia.Enumeradores.Persistencia;
using JalteTia.Persistencia.ParserSQL.Expressao;

namespace JalteTia.Persistencia.Entidades.AjustadoresComando
{
    class AjustadorComandoOdbc : AjustadorComandoAbstrato
    {
        /// <summary>
        /// Starts empty, so AjusteParametros called before AjusteComando adds no parameters at all.
        /// </summary>
        private IList<String> ParametrosOrdenados = new List<String>();

        public AjustadorComandoOdbc(String StringConexao, EnumeradorConexao TipoConexao) :
            base(StringConexao, TipoConexao) { }
        
        protected internal override void ExecuteVisitantes(IExpressaoSQLQuery Expressao)
        {
            IVisitorExpressaoSQL VParam = new VisitanteParametrosOleDb();
            Expressao.Aceite(VParam);
            ParametrosOrdenados = ((VisitanteParametrosOleDb)VParam).ObtenhaParametros();
            
            OdbcConnectionStringBuilder odbcCnxBuilder = new OdbcConnectionStringBuilder(StringConexao);
            // IndexOf with a string argument is case-sensitive, so only an upper-case "ORA" in the
            // driver name matches.
            if (odbcCnxBuilder.Driver.IndexOf("ORA") >= 0)
            {
                if (Expressao.ExpressaoSelectStm != null)
                {
                    IVisitorExpressaoSQL pp = new Visitantes.VisitanteJoinOracle();
                    Expressao.ExpressaoSelectStm.Aceite(pp);
                }
            }
        }

        protected override ICollection<IParametro> PrepareParametros()
        {
            ICollection<IParametro> ParamRetorno = new List<IParametro>();

            // A name that is missing from Comando.Parametros makes Obtenha throw. A name the
            // visitor reports twice is added twice.
            foreach (String NomeParam in ParametrosOrdenados)
                ParamRetorno.Add(Comando.Parametros.Obtenha(NomeParam));
            return ParamRetorno;
        }

    }
}
