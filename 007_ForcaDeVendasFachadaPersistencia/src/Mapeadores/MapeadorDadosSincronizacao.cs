/*
 * Reads and writes rows of tb_dados_sincronizacao_mbl; each row records one synchronisation run of
 * an empresa and holds its date, type and status. Criar and Editar format the fields as SQL
 * literals and pass them to the generic insert and update of MapeadorCRUD. The reads build their
 * own SELECT and map each row through PreencherDominioProblema. The newest row of an empresa is
 * treated as its current run, and its newest Concluido row as the previous one.
 * DesbloquearSemaforo forces the newest row of the table to Concluido.
 */
using ForcaDeVendas.DominioProblema;
using ForcaDeVendas.DominioProblema.Dados;
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.DominioProblema.Enumeradores;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ForcaDeVendas.FachadaPersistencia.Mapeadores
{
    public class MapeadorDadosSincronizacao : MapeadorCRUD<DadosSincronizacao>
    {

        #region Construtores

        /// <summary>
        /// Only the table and key are set, with no alias or extras, so the inherited generic select
        /// is a plain SELECT * from this table.
        /// </summary>
        public MapeadorDadosSincronizacao() : base()
        {
            this.Tabela = "tb_dados_sincronizacao_mbl";
            this.CampoIdentificador = "pk_dados_sincronizacao_mbl";
        }

        #endregion

        #region mtds virtuais

        override protected void iniciar()
        {

        }

        public override Retorno Criar(DadosSincronizacao objeto)
        {
            // The column order here must match the order in which the values are appended below.
            const string CAMPOS = "fk_empresa,data_hora_sincronizacao,tipo_sincronizacao,situacao_sincronizacao";

            StringBuilder valores = new StringBuilder();
            valores.Append(objeto.Empresa.Codigo + ",");
            // DataHora goes in through its string conversion, wrapped in quotes.
            valores.Append("'" + objeto.DataHora + "',");
            // These two values are written without quotes, so their text form must be numeric.
            valores.Append(objeto.TipoSincronizacao + ",");
            valores.Append(objeto.SituacaoImportacao + "");            

            // On success the Retorno carries the new key that CriarRegistro read back.
            return CriarRegistro(CAMPOS, valores.ToString());
        }

        public override Retorno Editar(DadosSincronizacao objeto)
        {
            StringBuilder campos = new StringBuilder();

            campos.Append("fk_empresa = " + objeto.Empresa.Codigo + ",");
            campos.Append("data_hora_sincronizacao = " + "'" + objeto.DataHora + "'" + ",");
            campos.Append("tipo_sincronizacao = " + objeto.TipoSincronizacao + ",");
            campos.Append("situacao_sincronizacao = " + objeto.SituacaoImportacao);
            
            // All four columns of the row whose key is objeto.Codigo are rewritten.
            return EditarRegistro(campos.ToString(), objeto.Codigo);
        }

        protected override DadosSincronizacao PreencherDominioProblema(ICursor cursor)
        {
            var dadosSincronizacao = new DadosSincronizacao();

            dadosSincronizacao.Codigo = cursor.ObtenhaLongo("pk_dados_sincronizacao_mbl");
            dadosSincronizacao.Empresa =
                new Empresa()
                {
                    Codigo = cursor.ObtenhaLongo("fk_empresa"),
                };
            dadosSincronizacao.DataHora = cursor.ObtenhaData("data_hora_sincronizacao");
            dadosSincronizacao.TipoSincronizacao = cursor.ObtenhaShort("tipo_sincronizacao");
            // The status is read into SituacaoImportacaoEnum through ObtenhaItem, while Criar and
            // Editar write SituacaoImportacao.
            dadosSincronizacao.SituacaoImportacaoEnum = ESituacaoImportacao.ObtenhaItem(cursor.ObtenhaShort("situacao_sincronizacao"));
            
            return dadosSincronizacao;
        }

        #endregion

        #region mtds publicos

        /// <summary>
        /// Returns null for text that does not parse as a long, with no query run, and also returns
        /// null when no row matches.
        /// </summary>
        public DadosSincronizacao Localize(string codigo)
        {
            long codigoNumerico;
            if (!long.TryParse(codigo, out codigoNumerico))
                return null;

            var sql = new StringBuilder();
            sql.Append("SELECT * ")
                .Append("FROM tb_dados_sincronizacao_mbl WHERE pk_dados_sincronizacao_mbl = ")
                .Append(codigoNumerico);

            ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor();
            if (cursor.Proximo())
                return PreencherDominioProblema(cursor);

            return null;
        }

        public List<DadosSincronizacao> ObtenhaTodos()
        {
            var sincronizacoes = new List<DadosSincronizacao>();

            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT * FROM tb_dados_sincronizacao_mbl");

            var cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor();
            // The using block disposes the cursor even if mapping a row throws.
            using(cursor)
            {
                while(cursor.Proximo())
                {
                    sincronizacoes.Add(PreencherDominioProblema(cursor));
                }                
            }

            return sincronizacoes;
        }

        /// <summary>
        /// Returns the concluded run with the highest key for this empresa, or null when it has
        /// none.
        /// </summary>
        public DadosSincronizacao ObtenhaDadosSincronizacaoAnterior(Empresa empresa)
        {
            var sql = new StringBuilder();
            sql.Append("SELECT * ")
                .Append("FROM tb_dados_sincronizacao_mbl WHERE fk_empresa = ")
                .Append(empresa.Codigo)
                .Append(" AND situacao_sincronizacao = ")
                .Append(ESituacaoImportacao.Concluido.Identificador)
                .Append(" ORDER BY pk_dados_sincronizacao_mbl DESC LIMIT 1 ");

            ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor();
            if (cursor.Proximo())
                return PreencherDominioProblema(cursor);

            return null;
        }


        /// <summary>
        /// Returns the empresa's row with the highest key, whatever its status. When there is none
        /// it returns a new empty DadosSincronizacao, not null.
        /// </summary>
        public DadosSincronizacao ObtenhaDadosSincronizacaoAtual(Empresa empresa)
        {
            DadosSincronizacao dados = new DadosSincronizacao();

            var sql = new StringBuilder();
            sql.Append("SELECT * ")
                .Append("FROM tb_dados_sincronizacao_mbl WHERE fk_empresa = ")
                .Append(empresa.Codigo)
                .Append(" ORDER BY pk_dados_sincronizacao_mbl DESC LIMIT 1 ");

            ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor();
            if (cursor.Proximo())
                dados = PreencherDominioProblema(cursor);

            return dados;
        }

        /// <summary>
        /// Sets the row with the highest key in the whole table, for any empresa, to Concluido.
        /// Returns true when a row changed, and false when that row was already Concluido or the
        /// table is empty.
        /// </summary>
        public bool DesbloquearSemaforo()
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("UPDATE tb_dados_sincronizacao_mbl SET situacao_sincronizacao = ")
                .Append(ESituacaoImportacao.Concluido.Identificador)
                .Append(" WHERE situacao_sincronizacao != ")
                .Append(ESituacaoImportacao.Concluido.Identificador)
                .Append(" AND pk_dados_sincronizacao_mbl = (")
                .Append("SELECT MAX(pk_dados_sincronizacao_mbl) FROM tb_dados_sincronizacao_mbl)");

            return
                (ObtenhaComando(sql.ToString()).Execute() > 0);
        }


        /// <summary>
        /// Delegates to Editar, so the existing row with dadosSincronizacao.Codigo is overwritten
        /// rather than a new row inserted; the Retorno from Editar is not passed on.
        /// </summary>
        public void InsereDadosSincronizacaoAtual(Empresa empresa, DadosSincronizacao dadosSincronizacao)
        {
            Editar(dadosSincronizacao);
        }

        #endregion

    }
}
