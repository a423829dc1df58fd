/*
 * Keeps aviamento periods in tb_periodo_aviamento, with each row belonging to one company. The
 * queries use the company stored in the session under the EmpresaLogada key, while Salvar and
 * Alterar write whatever company the period object carries. AjudanteCaraterizacaoModelo turns a
 * row into a period for the queries and takes the company from the session, not from the row.
 * Status is stored as an EStatusPeriodoRegistroAviamento identifier; ObtenhaPeriodoAtivo looks for
 * Aberto and FecharPeriodo sets Fechado.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Seguranca.Contexto;
using JalreDex.FachadaPersistencia.Mapeadores.Interfaces;
using JalteTia.DominioProblema.Constantes;
using JalreDex.PrototipoCriador.Criadores.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.FachadaPersistencia.Mapeadores
{
    public class MapeadorPeriodoRegistroAviamento : MapeadorAbstrato, IMapeadorPeriodoRegistroAviamento
    {
        protected override void iniciar( )
        {

        }

        private static string EscapeTexto( object valor )
        {
            return valor == null ? null : valor.ToString( ).Replace( "'", "''" );
        }

        /// <summary>
        /// Inserts the period with its name escaped, then sets Codigo on the same instance and
        /// returns it.
        /// </summary>
        public IPeriodoRegistroAviamento Salvar( 
            IPeriodoRegistroAviamento periodo )
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(
                "INSERT INTO tb_periodo_aviamento (data_inicio_periodo,"
                +"data_termino_periodo,descricao,status,fk_empresa) "
                +" VALUES ('{0}', '{1}', '{2}', {3}, {4})" );

            try
            {
                // Both dates are written with the yyyy-MM-dd format, which keeps only the date
                // part, so any time of day in Inicio or Termino is not stored.
                ObtenhaComando(
                        string.Format(
                            sql.ToString(),
                            periodo.Inicio.ToString("yyyy-MM-dd" ),
                            periodo.Termino.ToString("yyyy-MM-dd" ),
                            EscapeTexto( periodo.Nome ),
                            periodo.Status.Identificador,
                            periodo.Empresa.Codigo
                        )
                    ).Execute( true );

                // The new key is read back as the current value of the table's sequence in this
                // connection, so an insert by another connection in between does not change it.
                periodo.Codigo =  ( long ) ObtenhaComando("SELECT currval(pg_get_serial_sequence('tb_periodo_aviamento', 'pk_periodo_aviamento'))").ObtenhaValorUnico();
                
                return periodo;
                

            }
            catch ( Exception e )
            {
                throw e;
                
            }
        }

        /// <summary>
        /// Rewrites every column of the row matched by Codigo, including fk_empresa; the WHERE has
        /// no company filter, so the period's Empresa decides which company the row ends up under.
        /// </summary>
        public IPeriodoRegistroAviamento Alterar( 
            IPeriodoRegistroAviamento periodo )
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(
                "UPDATE tb_periodo_aviamento SET data_inicio_periodo = '{0}'," 
                +" data_termino_periodo = '{1}', descricao = '{2}', "
                +" status = {3}, fk_empresa = {4}"
                +" WHERE pk_periodo_aviamento = {5}" );

            try
            {
                ObtenhaComando(
                        string.Format(
                            sql.ToString(),
                            periodo.Inicio.ToString("yyyy-MM-dd" ),
                            periodo.Termino.ToString("yyyy-MM-dd" ),
                            EscapeTexto( periodo.Nome ),
                            periodo.Status.Identificador,
                            periodo.Empresa.Codigo,
                            periodo.Codigo
                        )
                    ).Execute( true );

                return periodo;


            }
            catch ( Exception e )
            {
                throw e;

            }
        }

        /// <summary>
        /// Changes only the status, to Fechado, and only when both the key and the period's company
        /// match; if the company does not match, no row changes and no error is raised.
        /// </summary>
        public void FecharPeriodo( 
            IPeriodoRegistroAviamento periodo )
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(
                "UPDATE tb_periodo_aviamento SET status = {0}"
                +" WHERE pk_periodo_aviamento = {1} AND fk_empresa = {2};" ); 
            try
            {
                ObtenhaComando(
                        string.Format(
                            sql.ToString(),
                            EStatusPeriodoRegistroAviamento
                                .Fechado.Identificador, periodo.Codigo, 
                                periodo.Empresa.Codigo
                        )
                    ).Execute( true );
            }
            catch ( Exception e )
            {
                throw e;
            }
        }

        /// <summary>
        /// Deletes by key alone, with none of the company filter used by the queries.
        /// </summary>
        public bool Excluir( IPeriodoRegistroAviamento periodo )
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(
                "DELETE FROM tb_periodo_aviamento WHERE pk_periodo_aviamento = {0}" );

            ObtenhaComando(
                    string.Format(
                        sql.ToString(),
                        periodo.Codigo
                        
                    )
                ).Execute( true );

            return false;
        }

        /// <summary>
        /// Finds the period by key within the logged-in company; a missing key, or a key that
        /// belongs to another company, gives null.
        /// </summary>
        public IPeriodoRegistroAviamento Consultar( long codigo )
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(
                "SELECT * FROM tb_periodo_aviamento WHERE pk_periodo_aviamento = {0}"
                +" AND fk_empresa = {1} LIMIT 1" );

            IComando comando = ObtenhaComando(
                        string.Format(
                            sql.ToString(),
                            codigo,
                            ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(ConstantesSessao.ObtenhaInstancia().EmpresaLogada).Codigo
                        ) );
            using (comando)
            {
                
                ICursor cur = comando.ObtenhaCursor();

                // Only the first row is mapped, and the query's LIMIT 1 already caps the result at
                // one row.
                if ( cur.Proximo( ) ) 
                    return AjudanteCaraterizacaoModelo( cur );
            }

            return null;
        }

        /// <summary>
        /// Maps the current cursor row; Empresa comes from the session, and it matches the row only
        /// because each query here filters fk_empresa by that same session company.
        /// </summary>
        private IPeriodoRegistroAviamento AjudanteCaraterizacaoModelo(ICursor cur)
        {
            IPeriodoRegistroAviamento periodo = CriadorConceitosRastreabilidade
                .CriePeriodoRegistroAviamento();

            periodo.Codigo = cur.ObtenhaLongo( "pk_periodo_aviamento" );
            periodo.Nome = cur.ObtenhaString( "descricao" );
            periodo.Empresa =
                ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(
                    ConstantesSessao.ObtenhaInstancia().EmpresaLogada );
            periodo.Inicio = cur.ObtenhaData( "data_inicio_periodo" );
            periodo.Termino = cur.ObtenhaData( "data_termino_periodo" );
            periodo.Status = EStatusPeriodoRegistroAviamento
                .ObtenhaItem( cur.ObtenhaInteiro( "status" ) );

            return periodo;
        }

        /// <summary>
        /// Delegates to the key lookup, so only the Codigo of the given period is used.
        /// </summary>
        public IPeriodoRegistroAviamento Consultar( 
            IPeriodoRegistroAviamento periodo )
        {
            return Consultar( periodo.Codigo );
        }

        /// <summary>
        /// Returns the open period of the logged-in company with the earliest end date; with two
        /// open periods the one that ends first is returned, and with none the result is null.
        /// </summary>
        public IPeriodoRegistroAviamento ObtenhaPeriodoAtivo()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(
                "SELECT * FROM tb_periodo_aviamento WHERE status = {0}" +
                " AND fk_empresa = {1} ORDER BY data_termino_periodo LIMIT 1" );

            IComando comando = ObtenhaComando(
                        string.Format(
                            sql.ToString(),
                            EStatusPeriodoRegistroAviamento
                                .Aberto.Identificador,
                            ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(
                            ConstantesSessao.ObtenhaInstancia().EmpresaLogada ) 
                                .Codigo
                        )
                    );

            using (comando)
            {
                ICursor cur = comando.ObtenhaCursor();
                if ( cur.Proximo() ) 
                    return AjudanteCaraterizacaoModelo( cur );
            }

            return null;
        }

        /// <summary>
        /// Lists all periods of the logged-in company in no fixed order, since the query has no
        /// ORDER BY; a company with no periods gives an empty list.
        /// </summary>
        public IList<IPeriodoRegistroAviamento> 
            ObtenhaTodosPeriodosRegistrados()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(
                "SELECT * FROM tb_periodo_aviamento WHERE fk_empresa = {0}" );

            IComando comando = ObtenhaComando(
                        string.Format(
                            sql.ToString(),
                             ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(
                            ConstantesSessao.ObtenhaInstancia()
                                .EmpresaLogada ).Codigo
                        )
                    );

            IList<IPeriodoRegistroAviamento> lista = 
                new List<IPeriodoRegistroAviamento>();

            using (comando)
            {
                ICursor cur = comando.ObtenhaCursor();
                while ( cur.Proximo() ) 
                    lista.Add( AjudanteCaraterizacaoModelo( cur ) );
                return lista;
            }
        }
    }
}
