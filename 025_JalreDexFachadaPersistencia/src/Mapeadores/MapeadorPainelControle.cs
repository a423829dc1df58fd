/*
 * Loads and stores control panel records. Each record is a header row in tb_reg_painel_controle
 * with item rows in tb_item_reg_painel_controle, linked by fk_reg_painel_controle. Reads go
 * through MonteRegistro, which maps a header row and then runs a second query for its items, so a
 * returned record carries its item rows. Salvar, Alterar and Excluir put the header statement and
 * the per-item statements in one transaction using InicieTransacao, AceiteTransacao and
 * RejeiteTransacao, and roll back and rethrow when an exception reaches their catch. Text values
 * go through EscapeTexto before they are placed inside quoted SQL literals.
 */
using System;
using System.Collections.Generic;
using System.Text;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using JalreDex.FachadaPersistencia.Mapeadores.Interfaces;
using JalreDex.PrototipoCriador.Criadores.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.FachadaPersistencia.Mapeadores
{
    public class MapeadorPainelControle : MapeadorAbstrato, IMapeadorPainelControle
    {
        protected override void iniciar( )
        {
        }

        #region IMapeadorPainelControle Members

        /// <summary>
        /// Looks up the record whose tipo_registro equals the type's Identificador and maps only
        /// the first row found; when no row matches, the cursor is disposed and the method returns
        /// null.
        /// </summary>
        public IRegistroPainelControle Obtenha( ETipoRegistroPainelControle tipoRegistro )
        {
            StringBuilder sql = new StringBuilder();

            sql.Append(
                "SELECT * FROM tb_reg_painel_controle" +
                " WHERE tipo_registro = " + tipoRegistro.Identificador );

            ICursor cursor = ObtenhaComando(sql.ToString( )).ObtenhaCursor( );

            using (cursor)
            {
                if (cursor.ExisteProximo( ))
                {
                    cursor.Proximo();
                    return MonteRegistro( cursor );
                }
            }

            return null;
        }

        /// <summary>
        /// Inserts the header, reads its generated key back, then inserts each item under that key,
        /// all in one transaction, so a failure in any item also rolls back the header insert.
        /// </summary>
        public void Salvar( IRegistroPainelControle registro)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(
                "INSERT INTO tb_reg_painel_controle " +
                "(descricao, tipo_registro) " +
                " VALUES ('{0}',{1})" );

            try
            {
                InicieTransacao();

                IComando comando = ObtenhaComando
                    (
                        string.Format
                        (sql.ToString(),
                            EscapeTexto( registro.Descricao ),
                            registro.TipoRegistro.Identificador
                        )
                    );

                using (comando)
                {
                    comando.Execute();

                    // The same command object is reused for the key lookup; the row is found by
                    // tipo_registro alone, so this relies on that type matching a single header
                    // row.
                    comando.ComandoSQL = "SELECT pk_reg_painel_controle "
                                         + "FROM tb_reg_painel_controle "
                                         + "WHERE tipo_registro = "
                                         + registro.TipoRegistro.Identificador;

                    // When the lookup does not yield a long, Codigo becomes 0, and the items below
                    // are then inserted with 0 as their record key.
                    registro.Codigo = comando.ObtenhaValorUnico( ) is long
                                          ? ( long )comando.ObtenhaValorUnico( )
                                          : 0;

                    // SalvarItem reads the foreign key from item.Registro.Codigo, not from this
                    // registro, so each item must point back to this record for the key just read
                    // to be used.
                    foreach (IItemRegistroPainelControle item in registro.ItensRegistro.Values)
                    {
                        SalvarItem( item );
                    }

                    AceiteTransacao();
                }
            }
            catch ( Exception e )
            {
                RejeiteTransacao();
                throw e;
            }
        }

        /// <summary>
        /// Updates the header by its key and then each item by its own key; items that have no row
        /// yet are not inserted, and rows for items no longer in ItensRegistro are not deleted.
        /// </summary>
        public void Alterar( IRegistroPainelControle registro )
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(
                "UPDATE tb_reg_painel_controle SET " +
                " descricao = '{0}', tipo_registro = {1} " +
                " WHERE pk_reg_painel_controle ={2}");

            try
            {
                IComando comando = ObtenhaComando
                    (
                        string.Format(sql.ToString(),
                            EscapeTexto( registro.Descricao ),
                            registro.TipoRegistro.Identificador,
                            registro.Codigo));

                InicieTransacao();
                using (comando)
                {
                    comando.Execute();

                    foreach (IItemRegistroPainelControle item in registro.ItensRegistro.Values)
                        AlterarItem( item );

                    AceiteTransacao();
                }
            }
            catch (Exception e)
            {
                RejeiteTransacao();
                throw e;
            }
        }

        /// <summary>
        /// Removes the item rows before the header row, inside one transaction, and returns true
        /// when no exception is thrown.
        /// </summary>
        public bool Excluir( IRegistroPainelControle registro )
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(
                "DELETE FROM tb_reg_painel_controle" +
                " WHERE pk_reg_painel_controle = {0} ");

            InicieTransacao();

            try
            {
                // ExcluirItens clears every item of the record in one statement, so with three
                // items the same DELETE runs three times, and with an empty ItensRegistro no item
                // DELETE runs before the header DELETE.
                foreach (IItemRegistroPainelControle item in registro.ItensRegistro.Values)
                    ExcluirItens(item);

                ObtenhaComando
                (
                    string.Format
                    (
                        sql.ToString(),
                        registro.Codigo
                    )
                )
                .Execute();

                AceiteTransacao();
            }
            catch (Exception ex)
            {
                RejeiteTransacao();
                throw ex;
            }


            return true;
        }

        /// <summary>
        /// Maps every header row with its items, and an empty table gives an empty list; each
        /// header row costs one extra item query through MonteRegistro.
        /// </summary>
        public IList<IRegistroPainelControle> ObtenhaTodos( )
        {
            IList<IRegistroPainelControle> listaDeRegistros = new List<IRegistroPainelControle>(  );

            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT * FROM tb_reg_painel_controle");

            ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor();

            using (cursor)
            {
                while (cursor.Proximo())
                {
                    listaDeRegistros.Add(MonteRegistro(cursor));
                }
            }

            return listaDeRegistros;
        }

        #endregion

        #region Metodos Auxiliares

        /// <summary>
        /// Doubles each single quote so a value such as d'agua is written as d''agua and stays
        /// inside its quoted literal; null stays null, which string.Format renders as nothing, so
        /// '' is stored.
        /// </summary>
        private static string EscapeTexto( object valor )
        {
            return valor == null ? null : valor.ToString( ).Replace( "'", "''" );
        }

        /// <summary>
        /// Deletes by the record key taken from item.Registro, not by the item's own key, so one
        /// call removes all items of that record.
        /// </summary>
        private void ExcluirItens( IItemRegistroPainelControle item )
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(
                    "DELETE FROM tb_item_reg_painel_controle " +
                    " WHERE fk_reg_painel_controle = {0} ");

            ObtenhaComando(
                string.Format
                    (
                        sql.ToString(),
                        item.Registro.Codigo
                    )
                ).Execute();
        }

        /// <summary>
        /// Inserts one item with TipoValor stored as its integer value, then reads the generated
        /// key back by record key and Identificador, so that pair must identify a single item row;
        /// a non-long result leaves Codigo at 0.
        /// </summary>
        private void SalvarItem( IItemRegistroPainelControle item )
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(
                "INSERT INTO tb_item_reg_painel_controle " +
                "(descricao,fk_reg_painel_controle , identificador,  valor, tipo_valor) " +
                " VALUES ('{0}',{1},'{2}','{3}',{4})");

            IComando comando = ObtenhaComando
                (
                    string.Format
                    (
                        sql.ToString(),
                        EscapeTexto( item.Descricao ), item.Registro.Codigo, EscapeTexto( item.Identificador ), EscapeTexto( item.Valor ),
                        (int)item.TipoValor
                    )
                );

            using (comando)
            {
                comando.Execute();

                comando.ComandoSQL = "SELECT pk_item_reg_painel_controle "
                                     + "FROM tb_item_reg_painel_controle "
                                     + "WHERE fk_reg_painel_controle = "
                                     + item.Registro.Codigo
                                     + " AND identificador = '"
                                     + EscapeTexto( item.Identificador )
                                     + "'";

                item.Codigo = comando.ObtenhaValorUnico( ) is long
                                  ? ( long )comando.ObtenhaValorUnico( )
                                  : 0;
            }
        }

        /// <summary>
        /// Updates the item row matched by both its own key and its record key; if the pair matches
        /// no row, nothing changes.
        /// </summary>
        private void AlterarItem( IItemRegistroPainelControle item )
        {
            StringBuilder sql = new StringBuilder();

            sql.Append(
                "UPDATE tb_item_reg_painel_controle " +
                " SET descricao = '{0}' , identificador = '{1}', " +
                " valor = '{2}' , tipo_valor = '{3}' " +
                " WHERE pk_item_reg_painel_controle = {4} " +
                " AND fk_reg_painel_controle = {5} ");

            IComando comando = ObtenhaComando
               (
                   string.Format
                   (
                       sql.ToString(),
                       EscapeTexto( item.Descricao ), EscapeTexto( item.Identificador ),
                       EscapeTexto( item.Valor ), (int)item.TipoValor,
                       item.Codigo, item.Registro.Codigo
                   )
               );

            using (comando)
            {
                comando.Execute();
            }
        }

        /// <summary>
        /// Builds a record from the current header row, then opens a separate cursor for its items
        /// while the caller's cursor is still open, and adds each item to ItensRegistro keyed by
        /// Identificador.
        /// </summary>
        private IRegistroPainelControle MonteRegistro( ICursor cursor )
        {
            IRegistroPainelControle registro = CriadorConceitosConfiguracao.CrieRegistroPainelControle( );

            registro.Codigo = cursor.ObtenhaLongo( "pk_reg_painel_controle" );
            registro.Descricao = cursor.ObtenhaString( "descricao" );
            registro.TipoRegistro = ETipoRegistroPainelControle.ObtenhaItem( cursor.ObtenhaInteiro( "tipo_registro" ) );

            StringBuilder sql = new StringBuilder();
            sql.Append(
                "SELECT * FROM tb_item_reg_painel_controle " +
                "WHERE fk_reg_painel_controle = " + registro.Codigo);

            ICursor cur = ObtenhaComando(sql.ToString( )).ObtenhaCursor( );

            using (cur)
            {
                while (cur.Proximo())
                {
                    IItemRegistroPainelControle itemReg = MonteItemRegistro(cur, registro);
                    registro.ItensRegistro.Add( itemReg.Identificador, itemReg );
                }
            }

            return registro;
        }

        /// <summary>
        /// Rebuilds one item and links it to the record being built; tipo_valor is cast back to the
        /// enum from the integer that SalvarItem wrote.
        /// </summary>
        private IItemRegistroPainelControle MonteItemRegistro(ICursor cur, IRegistroPainelControle reg )
        {
            IItemRegistroPainelControle item = CriadorConceitosConfiguracao.CrieItemRegistroPainelControle();

            item.Registro = reg;
            item.Codigo = cur.ObtenhaLongo( "pk_item_reg_painel_controle" );
            item.Descricao = cur.ObtenhaString(  "descricao" );
            item.Identificador = cur.ObtenhaString( "identificador" );
            item.TipoValor = (DradaRix.PrototipoCriador.Uteis.Enumeradores.ETipoDado)cur.ObtenhaInteiro( "tipo_valor" );
            item.Valor = cur.ObtenhaString( "valor" );
            return item;
        }

        #endregion
    }
}
