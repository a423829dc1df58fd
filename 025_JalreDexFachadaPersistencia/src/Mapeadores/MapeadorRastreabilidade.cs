/*
 * Stores the products used by a service order as rows of rastreabilidade, matched by order number
 * and product code. Writes build the SQL directly from the order's Codigo, the product code and
 * the quantity. Reading rebuilds each product through the product facade, one lookup per row, and
 * attaches the order object given by the caller.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using JalreDex.FachadaPersistencia.Mapeadores.Interfaces;
using JalreDex.PrototipoCriador.Criadores.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.FachadaPersistencia.Mapeadores
{
    public class MapeadorRastreabilidade : MapeadorAbstrato, IMapeadorRastreabilidade
    {
        protected override void iniciar( )
        {

        }

        private static string EscapeTexto( object valor )
        {
            return valor == null ? null : valor.ToString( ).Replace( "'", "''" );
        }

        public IRastreabilidade Salvar( IRastreabilidade rastreabilidade )
        {
            StringBuilder sql = new StringBuilder();
            sql.Append( "INSERT INTO rastreabilidade (numeroos, codigoproduto, quantidadeproduto) " );
            // InvariantCulture writes the double quantity with a dot, so 2.5 is written as 2.5;
            // under a culture with a decimal comma it would be written as 2,5 and read as two
            // separate values.
            sql.Append( string.Format( CultureInfo.InvariantCulture, "VALUES ({0}, '{1}', {2})", rastreabilidade.OrdemServico.Codigo, EscapeTexto( rastreabilidade.Produto.Codigo ),
                                       rastreabilidade.QuantidadeProduto ) );

            ObtenhaComando( sql.ToString( ) ).Execute( );

            return rastreabilidade;
        }

        public IRastreabilidade Alterar( IRastreabilidade rastreabilidade )
        {
            StringBuilder sql = new StringBuilder( "UPDATE rastreabilidade " );
            // SET and WHERE use the same order and product values, so only quantidadeproduto
            // actually changes; this method cannot move a row to another product or order.
            sql.Append( string.Format( CultureInfo.InvariantCulture, "SET numeroos = {0}, codigoproduto = '{1}', quantidadeproduto = {2} ", rastreabilidade.OrdemServico.Codigo,
                                       EscapeTexto( rastreabilidade.Produto.Codigo ), rastreabilidade.QuantidadeProduto ) );
            sql.Append( string.Format( "WHERE numeroos = {0} AND codigoproduto = '{1}'", rastreabilidade.OrdemServico.Codigo,
                                       EscapeTexto( rastreabilidade.Produto.Codigo ) ) );

            ObtenhaComando( sql.ToString( ) ).Execute( );

            return rastreabilidade;
        }

        /// <summary>
        /// Removes every row of the order in one statement and returns true whenever no exception
        /// is thrown, including when the order had no rows.
        /// </summary>
        public bool ExcluirRastreabilidades( IOrdemServico ordemServico )
        {
            StringBuilder sql = new StringBuilder( "DELETE FROM rastreabilidade WHERE numeroos = " + ordemServico.Codigo );

            ObtenhaComando( sql.ToString( ) ).Execute( );

            return true;
        }

        /// <summary>
        /// A null order gives an empty list without running a query. The numeroos column is
        /// selected but not read; the order object passed in is attached to each row instead.
        /// </summary>
        public IList< IRastreabilidade > ObtenhaTodasRastreabilidades( IOrdemServico ordemServico )
        {
            if ( ordemServico == null ) return new List< IRastreabilidade >( );

            IList< IRastreabilidade > lista = new List< IRastreabilidade >( );

            StringBuilder sql = new StringBuilder( "SELECT numeroos, codigoproduto, quantidadeproduto FROM rastreabilidade WHERE numeroos = " +
                                                   ordemServico.Codigo );

            ICursor cursor = ObtenhaComando( sql.ToString( ) ).ObtenhaCursor( );

            using ( cursor )
            {
                while ( cursor.Proximo( ) )
                {
                    IRastreabilidade rastreabilidade = CriadorConceitosRastreabilidade.CrieRastreabilidade( );

                    rastreabilidade.OrdemServico = ordemServico;
                    rastreabilidade.Produto = GetProduto( cursor.ObtenhaString( "codigoproduto" ) );
                    rastreabilidade.QuantidadeProduto = cursor.ObtenhaDouble( "quantidadeproduto" );

                    lista.Add( rastreabilidade );
                }
            }
            return lista;
        }

        /// <summary>
        /// Creates a new product facade on each call, so a list of n rows performs n separate
        /// product lookups.
        /// </summary>
        private IProduto GetProduto( string codigo )
        {
            IFachadaProduto fachada = CriadorFachadaProduto.CrieFachadaProduto( );
            return fachada.Consultar( codigo );
        }
    }
}
