/*
 * Rewrites a command's SQL text and loads its parameters into the underlying DbCommand, while each
 * subclass adds its own provider-specific steps. AjusteComando parses Comando.ComandoSQL and
 * applies the visibility visitor when MapaVisibilidade is set. It then calls the subclass's
 * ExecuteVisitantes and returns the SQL regenerated from the expression. AjusteParametros rebuilds
 * the command's parameters from PrepareParametros, converting each value through TrateValor.
 * Comando must be set before either call, and AjusteComando must run first for subclasses that
 * take the parameter order from their visitors.
 */
using System;
using System.Collections.Generic;
using JalteTia.Persistencia.Interfaces;
using System.Data;
using System.Data.Common;
using JalteTia.Persistencia.ParserSQL.Parser;
using JalteTia.Persistencia.ParserSQL;
using JalteTia.Enumeradores.Persistencia;
using JalteTia.Seguranca.Interfaces;

namespace JalteTia.Persistencia.Entidades.AjustadoresComando
{
    public abstract class AjustadorComandoAbstrato
    {
        private String _StringConexao;
        private EnumeradorConexao _TipoConexao;

        /// <summary>
        /// Left null here; a subclass that assigns a factory makes AjusteParametros create
        /// parameters from it.
        /// </summary>
        protected DbProviderFactory _DbProviderFactory;

        private Comando _comando;
        private IMapaVisibilidade _MapaVisibilidade;

        public AjustadorComandoAbstrato(String StringConexao, EnumeradorConexao TipoConexao)
        {
            _StringConexao = StringConexao;
            _TipoConexao = TipoConexao;
        }

        internal Comando Comando
        {
            get { return _comando; }
            set { _comando = value; }
        }

        public IMapaVisibilidade MapaVisibilidade
        {
            get { return _MapaVisibilidade; }
            set { _MapaVisibilidade = value; }
        }

        protected String StringConexao
        {
            get { return _StringConexao; }
        }

        public String AjusteComando()
        {
            String ComandoAjustado = Comando.ComandoSQL;
            IParserSQL parser = new ParserSQLPadrao();
            // A parse result that is not an IExpressaoSQLQuery makes this cast throw; a null
            // result passes the cast and is rejected on the next line.
            IExpressaoSQLQuery Expressao = (IExpressaoSQLQuery)parser.Parse(ComandoAjustado);
            if (Expressao == null) throw new Excecoes.AplicacaoException(String.Empty, "Expressao SQL inválida.");

            if (MapaVisibilidade != null)
            {
                // The visibility visitor runs before ExecuteVisitantes, so the provider visitors
                // work on the expression as this visitor left it.
                IVisitorExpressaoSQL vv = new Visitantes.VisitanteVisibilidade(MapaVisibilidade);
                Expressao.Aceite(vv);
            }
            ExecuteVisitantes(Expressao);
            return Expressao.ToSql().ToString();
        }

        protected virtual ICollection<IParametro> PrepareParametros()
        {
            return Comando.Parametros;
        }

        public void AjusteParametros()
        {
            DbCommand cmd = Comando.ComandoInterno;
            // Clearing first lets the method run again on the same command without duplicating
            // parameters.
            cmd.Parameters.Clear();
            foreach (IParametro Param in PrepareParametros())
            {
                // Uses _DbProviderFactory when the subclass sets it, otherwise the command itself
                // creates the parameter.
                DbParameter p = _DbProviderFactory != null ? _DbProviderFactory.CreateParameter() : cmd.CreateParameter();
                p.ParameterName = Param.Nome;
                p.Value         = TrateValor(Param.Valor);
                p.DbType        =  Param.Tipo;
                // Every parameter gets a size of 255, or the length of a longer string value.
                p.Size = (p.Value is String && ((String)p.Value).Length > 255) ? ((String)p.Value).Length : 255;
                cmd.Parameters.Add(p);
            }
        }

        // Atributos específicos do provedor
        protected virtual Object TrateValor(Object Valor) 
        {
            // Null becomes DBNull.Value. A DateTime becomes the eight-digit integer of its
            // yyyyMMdd text, dropping the time of day. A bool becomes "S" or "N". Any other value
            // passes through unchanged. Subclasses may override this conversion.
            if (Valor == null)
                return DBNull.Value;
            if (Valor is DateTime)
                return int.Parse(((DateTime)Valor).ToString("yyyyMMdd"));
            if (Valor is Boolean)
                return (bool)Valor ? "S" : "N";
            return Valor;
        }

        /// <summary>
        /// Hook for each provider's visitors; it runs after the visibility visitor and before ToSql
        /// produces the returned text.
        /// </summary>
        protected internal abstract void ExecuteVisitantes(IExpressaoSQLQuery Expressao);
    }
}
