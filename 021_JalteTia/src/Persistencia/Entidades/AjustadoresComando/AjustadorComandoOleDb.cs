/*
 * Adapts commands for OLE DB connections by ordering the parameters as VisitanteParametrosOleDb
 * finds them in the parsed expression. ExecuteVisitantes stores the reported names in
 * ParametrosOrdenados. If the connection string's Provider contains "ORA", it also rewrites the
 * select statement with VisitanteJoinOracle. PrepareParametros looks up each stored name in
 * Comando.Parametros, so the final parameter list follows that order.
 */
using System.Collections.Generic;
using System;
using JalteTia.Persistencia.Interfaces;
using System.Data.OleDb;
using JalteTia.Persistencia.Entidades.AjustadoresComando.Visitantes;
using JalteTia.Persistencia.ParserSQL.Parser;
using JalteTia.Persistencia.ParserSQL;
using JalteTia.Enumeradores.Persistencia;
using JalteTia.Persistencia.ParserSQL.Expressao;

namespace JalteTia.Persistencia.Entidades.AjustadoresComando
{
    class AjustadorComandoOleDb : AjustadorComandoAbstrato
    {
        /// <summary>
        /// Filled only by ExecuteVisitantes; while it is empty, PrepareParametros returns an empty
        /// list.
        /// </summary>
        private IList<String> ParametrosOrdenados = new List<String>();

        public AjustadorComandoOleDb(String StringConexao, EnumeradorConexao TipoConexao) :
            base(StringConexao, TipoConexao) { }
        
        protected internal override void ExecuteVisitantes(IExpressaoSQLQuery Expressao)
        {
            IVisitorExpressaoSQL VParam = new VisitanteParametrosOleDb();
            Expressao.Aceite(VParam);
            ParametrosOrdenados = ((VisitanteParametrosOleDb)VParam).ObtenhaParametros();
            
            OleDbConnectionStringBuilder oleDbCnxBuilder = new OleDbConnectionStringBuilder(StringConexao);
            // The match is case-sensitive: a provider name containing only lower-case "ora" skips
            // the join visitor.
            if (oleDbCnxBuilder.Provider.IndexOf("ORA") >= 0)
            {
                if (Expressao.ExpressaoSelectStm!= null)
                {
                    IVisitorExpressaoSQL pp = new Visitantes.VisitanteJoinOracle();
                    Expressao.ExpressaoSelectStm.Aceite(pp);
                }
            }
        }

        protected override ICollection<IParametro> PrepareParametros()
        {
            ICollection<IParametro> ParamRetorno = new List<IParametro>();

            // Each name is resolved through Obtenha, which throws when the command has no
            // parameter of that name.
            foreach (String NomeParam in ParametrosOrdenados)
                ParamRetorno.Add(Comando.Parametros.Obtenha(NomeParam));
            return ParamRetorno;
        }

    }
}
