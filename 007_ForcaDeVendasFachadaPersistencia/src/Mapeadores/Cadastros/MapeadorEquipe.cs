/*
 * Stores sales teams in tb_equipe_mbl and their members in the link table tb_vendedor_equipe_mbl.
 * Criar and Editar write the team row and then replace all its link rows inside one transaction.
 * Reading a team runs a second query per team to load its sellers. EfetuaConsultaGenerica sets the
 * instance flag _consultaGenerica while it runs, because only its query joins the leader's name.
 * PreencherDominioProblema checks that flag to decide whether to read NomeLider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ForcaDeVendas.DominioProblema.Consultas;
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.DominioProblema.Enumeradores;
using ForcaDeVendas.DominioProblema.Mobilidade;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;
namespace ForcaDeVendas.FachadaPersistencia.Mapeadores.Cadastros
{
    public class MapeadorEquipe : MapeadorCRUD<Equipe>
    {
        /// <summary>
        /// Is true only while EfetuaConsultaGenerica is iterating. It is reset in its finally
        /// block, so other reads never look for the NomeLider column.
        /// </summary>
        private bool _consultaGenerica;
        /// <summary>
        /// Name of the seller-team link table. It is used by the insert and delete statements
        /// below, while ObterVendedores and ObtenhaEquipeVendedor spell the table name inline.
        /// </summary>
        private readonly string _tabelaVendedorEquipe;

        public MapeadorEquipe()
        {
            Tabela = "tb_equipe_mbl";
            CampoIdentificador = "pk_equipe_mbl";
            _tabelaVendedorEquipe = "tb_vendedor_equipe_mbl";
        }

        /// <summary>
        /// Doubles single quotes so the text can sit inside a quoted SQL literal, e.g. a'b becomes
        /// a''b. null stays null, and concatenating null into the literal gives ''.
        /// </summary>
        private static string EscapeTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Lists the fields offered in the generic search: the label shown, the database column and
        /// its data type.
        /// </summary>
        public List<DicionarioConsulta> ObtenhaCamposConsultaGenerica()
        {
            var camposConsulta = new List<DicionarioConsulta>();
            camposConsulta.Add(new DicionarioConsulta() { Rotulo = "Código", CampoDB = CampoIdentificador, TipoDado = ETipoDado.INTEIRO });
            camposConsulta.Add(new DicionarioConsulta() { Rotulo = "Nome", CampoDB = "nome_equipe", TipoDado = ETipoDado.STRING });
            camposConsulta.Add(new DicionarioConsulta() { Rotulo = "Descrição", CampoDB = "descricao", TipoDado = ETipoDado.STRING });
            camposConsulta.Add(new DicionarioConsulta() { Rotulo = "Líder", CampoDB = "fk_lider", TipoDado = ETipoDado.INTEIRO });
            return camposConsulta;
        }

        /// <summary>
        /// Runs the team SELECT with a filter built from parameters. The INNER JOIN leaves out any
        /// team whose fk_lider has no matching funcionario row. Any failure is rethrown as a new
        /// Exception that carries only the original message.
        /// </summary>
        public List<Equipe> EfetuaConsultaGenerica(ConsultaGenerica parametros)
        {
            _consultaGenerica = true;
            try
            {
                var sql = new StringBuilder();
                var registros = new List<Equipe>();
                sql.Append(" SELECT TBE.*,(FU.Nome) as NomeLider ");
                sql.Append(" FROM " + Tabela + " TBE ");
                sql.Append(" INNER JOIN funcionario FU ON FU.codigo = TBE.fk_lider ");
                sql.Append(ObterFiltragem(parametros));
                // PreencherDominioProblema runs ObterVendedores for each row, so the link-table
                // query runs while this cursor is still open.
                using (var cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor())
                    while (cursor.Proximo())
                    {
                        registros.Add(PreencherDominioProblema(cursor));
                    }
                return registros;
            }
            catch (Exception Ex)
            {
                throw new Exception("Falha ao obter registros! Erro:" + Ex.Message);
            }
            finally
            {
                _consultaGenerica = false;
            }
        }

        /// <summary>
        /// Inserts the team and its member rows in one transaction, then returns the new key in the
        /// Retorno. objeto.Lider is read before the try, so a null Lider throws out of the method
        /// instead of coming back as a failed Retorno.
        /// </summary>
        public override Retorno Criar(Equipe objeto)
        {
            var campos = "fk_empresa,nome_equipe,descricao,fk_lider";
            var valores = new StringBuilder();
            valores.Append(objeto.CodigoEmpresa + ",");
            valores.Append("'" + EscapeTexto(objeto.NomeEquipe) + "',");
            valores.Append("'" + EscapeTexto(objeto.Descricao) + "',");
            valores.Append(objeto.Lider.Codigo);
            try
            {
                InicieTransacao();
                var sql = new StringBuilder();
                sql.Append("INSERT INTO " + Tabela);
                sql.Append("(" + campos + ") ");
                sql.Append("VALUES(" + valores + ")");
                ObtenhaComando(sql.ToString()).Execute();
                // The new key is taken as MAX of the primary key, read inside the same transaction
                // right after the insert.
                using (var cursor = ObtenhaComando("SELECT MAX(" + CampoIdentificador + ") AS ultimocodigo FROM " + Tabela).ObtenhaCursor())
                {
                    // The result of Proximo() is not checked, because the INSERT just made means
                    // the table has at least one row.
                    cursor.Proximo();
                    var codigoequipe = cursor.ObtenhaLongo("ultimocodigo");
                    if (PersisteVendedoresNaEquipe(objeto.Vendedores, codigoequipe))
                    {
                        AceiteTransacao();
                    }
                    return new Retorno(true, codigoequipe);
                }
            }
            catch (Exception ex)
            {
                // Any error in the insert, the key lookup or the member rows rolls back all of
                // them and returns the exception message.
                RejeiteTransacao();
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Replaces the team's membership as a whole. It deletes all link rows for codigoEquipe and
        /// then inserts one row per seller. For sellers 7 and 9 on team 3 this gives VALUES(7,3)
        /// and VALUES(9,3). An empty list leaves the team with no members.
        /// </summary>
        private bool PersisteVendedoresNaEquipe(List<Vendedor> vendedores, long codigoEquipe)
        {
            if (ExcluirVendedoresDaEquipe(codigoEquipe))
            {
                foreach (Vendedor vend in vendedores)
                {
                    StringBuilder valores = new StringBuilder();
                    valores.Append(vend.Codigo + ",");
                    valores.Append(codigoEquipe);
                    StringBuilder sql = new StringBuilder();
                    sql.Append("INSERT INTO " + _tabelaVendedorEquipe);
                    sql.Append("(fk_vendedor,fk_equipe) ");
                    sql.Append("VALUES(" + valores + ")");
                    ObtenhaComando(sql.ToString()).Execute();

                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes every membership row of the team. It returns true whenever the DELETE did not
        /// throw, because errors come out as exceptions.
        /// </summary>
        private bool ExcluirVendedoresDaEquipe(long codigoEquipe)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("DELETE FROM " + _tabelaVendedorEquipe + " WHERE fk_equipe = " + codigoEquipe);
            ObtenhaComando(sql.ToString()).Execute();
            return true;
        }

        /// <summary>
        /// Deletes the membership rows first and then the team row itself. Any exception becomes a
        /// failed Retorno with its message.
        /// </summary>
        public Retorno ExcluirEquipeComVendedores(long codigo)
        {
            try
            {
                if (ExcluirVendedoresDaEquipe(codigo))
                {
                    ObtenhaComando("DELETE FROM " + Tabela + " WHERE " + CampoIdentificador + " = " + codigo).Execute();
                    return new Retorno(true);
                }
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
            return new Retorno(false);
        }

        /// <summary>
        /// Updates the team row by objeto.Codigo and then rewrites its membership in the same
        /// transaction. As in Criar, Lider is read before the try.
        /// </summary>
        public override Retorno Editar(Equipe objeto)
        {
            var valores = new StringBuilder();
            valores.Append("fk_empresa = " + objeto.CodigoEmpresa + ",");
            valores.Append("nome_equipe = '" + EscapeTexto(objeto.NomeEquipe) + "',");
            valores.Append("descricao = '" + EscapeTexto(objeto.Descricao) + "',");
            valores.Append("fk_lider = " + objeto.Lider.Codigo);
            try
            {
                InicieTransacao();
                var sql = new StringBuilder();
                sql.Append("UPDATE " + Tabela + " SET ");
                sql.Append(valores);
                sql.Append(" WHERE " + CampoIdentificador + " = " + objeto.Codigo);
                ObtenhaComando(sql.ToString()).Execute();
                if (PersisteVendedoresNaEquipe(objeto.Vendedores, objeto.Codigo))
                {
                    AceiteTransacao();
                }
                return new Retorno(true);
            }
            catch (Exception ex)
            {
                RejeiteTransacao();
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Maps one team row and loads its sellers at once with a separate query. Lider.Codigo is
        /// assigned through equipe.Lider, so a new Equipe must already hold a Lider object.
        /// </summary>
        protected override Equipe PreencherDominioProblema(ICursor cursor)
        {
            var equipe = new Equipe();
            equipe.Codigo = cursor.ObtenhaLongo(CampoIdentificador);
            equipe.CodigoEmpresa = cursor.ObtenhaLongo("fk_empresa");
            equipe.NomeEquipe = cursor.ObtenhaString("nome_equipe");
            equipe.Descricao = cursor.ObtenhaString("descricao");
            equipe.Lider.Codigo = cursor.ObtenhaLongo("fk_lider");
            equipe.Vendedores = ObterVendedores(equipe.Codigo);
            // NomeLider exists only in the generic search query, so it is read only while that
            // query is running.
            if (_consultaGenerica)
                equipe.Lider.Nome = cursor.ObtenhaString("NomeLider");
            return equipe;
        }

        /// <summary>
        /// Loads a team's sellers from the link table joined to funcionario, ordered by seller code
        /// ascending. Link rows with no matching funcionario are dropped by the INNER JOIN.
        /// </summary>
        private List<Vendedor> ObterVendedores(long codigoEquipe)
        {
            List<Vendedor> vendsEquipe = new List<Vendedor>();
            string sql = " SELECT (TBEV.fk_vendedor) as CodigoVendedor,(FU.nome) as NomeVendedor " +
                         " FROM tb_vendedor_equipe_mbl TBEV " +
                         " INNER JOIN funcionario FU ON FU.codigo = TBEV.fk_vendedor " +
                         " WHERE TBEV.fk_equipe = " + codigoEquipe +
                         " ORDER BY CodigoVendedor ASC ";
            using (ICursor cursor = ObtenhaComando(sql).ObtenhaCursor())
            {
                while (cursor.Proximo())
                {
                    Vendedor vend = new Vendedor();
                    vend.Codigo = cursor.ObtenhaLongo("CodigoVendedor");
                    vend.Nome = cursor.ObtenhaString("NomeVendedor");
                    vendsEquipe.Add(vend);
                }
            }
            return vendsEquipe;
        }

        /// <summary>
        /// Finds the team of a seller. If the seller is linked to several teams, LIMIT 1 picks one.
        /// Returns null when there is no link. _consultaGenerica is false here, so Lider.Nome is
        /// not read.
        /// </summary>
        public Equipe ObtenhaEquipeVendedor(long codigoVendedor)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(ObtenhaSelectGenerico());
            sql.Append(" WHERE " + CampoIdentificador +
                       " = (SELECT fk_equipe FROM tb_vendedor_equipe_mbl WHERE fk_vendedor = " + codigoVendedor + " LIMIT 1) ");
            using (var cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor())
            {
                if (cursor.Proximo())
                    return PreencherDominioProblema(cursor);
                return null;
            }
        }
    }
}
