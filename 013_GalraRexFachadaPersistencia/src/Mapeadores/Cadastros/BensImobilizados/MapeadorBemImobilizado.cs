/*
 * Maps fixed-asset records between the tb_bem_imobilizado table and Bemimobilizado objects through
 * the MapeadorCRUD base. Criar and Editar build comma-separated column and value text and pass it
 * to the base helpers. Destruir runs its own DELETE, writes a log entry and, only if logging
 * succeeds, registers the same SQL for replication. Reading a row also loads its product and
 * accounting account through their own mappers, one query each per row.
 */
using GalraRex.DominioProblema.Cadastros;
using JalteTia.Persistencia.Mapeamento;
using System;
using JalteTia.DominioProblema;
using System.Windows.Forms;
using JalteTia.Persistencia.Interfaces;
using System.Text;
using GalraRex.FachadaPersistencia.Mapeadores.Logistica;
using GalraRex.DominioProblema.Logistica;
using GalraRex.DominioProblema.Cadastros.BensImobilizados;
using GalraRex.FachadaPersistencia.Uteis;

namespace GalraRex.FachadaPersistencia.Mapeadores.Cadastros.BensImobilizados
{
    public class MapeadorBemImobilizado : MapeadorCRUD<Bemimobilizado>
    {
        public MapeadorBemImobilizado()
        {
            // After the first Criar or Editar call, Tabela no longer holds this join for this
            // instance, because those methods overwrite it and nothing restores it.
            Tabela = "tb_bem_imobilizado INNER JOIN produto ON tb_bem_imobilizado.fk_produto = produto.codigo";
            CampoIdentificador = "pk_bem_imobilizado";
        }

        /// <summary>
        /// Doubles single quotes so the text stays inside a quoted SQL literal, e.g. O'Neil becomes
        /// O''Neil; a null input returns null, which concatenates as empty, giving ''.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            return valor?.Replace("'", "''");
        }

        public override Retorno Criar(Bemimobilizado objeto)
        {
            StringBuilder campos = new StringBuilder();
            StringBuilder valores = new StringBuilder();
            Tabela = "tb_bem_imobilizado";
            // The value list below must follow this column order exactly, e.g. Tipo 2, product A1,
            // account 10, main asset 0, utilization 5 gives: 2, 'A1', 10, 0, 5.
            campos.Append("tipo_mercadoria,fk_produto,fk_conta_contabil,fk_bem_principal, fk_utilizacao_bem");
            valores.Append(((int)objeto.Tipo).ToString() + ", ");
            valores.Append("'" + EscaparTexto(objeto.CodigoProduto) + "', ");
            // ContaContabil must not be null here; its reduced account number is stored as the
            // foreign key.
            valores.Append(objeto.ContaContabil.ContaReduzida + ", ");
            valores.Append(objeto.CodigoBemPrincipal + ", ");
            valores.Append(objeto.CodigoUtilizacaoBem);
            return CriarRegistro(campos.ToString(), valores.ToString());
        }

        public override Retorno Editar(Bemimobilizado objeto)
        {
            StringBuilder campos = new StringBuilder();

            Tabela = "tb_bem_imobilizado";
            campos.Append("tipo_mercadoria = " + ((int)objeto.Tipo).ToString() + ",");
            campos.Append("fk_produto = '" + EscaparTexto(objeto.CodigoProduto) + "',");
            campos.Append("fk_conta_contabil = " + objeto.ContaContabil.ContaReduzida.ToString() + ",");
            campos.Append("fk_bem_principal = " + objeto.CodigoBemPrincipal.ToString() + ", ");
            campos.Append("fk_utilizacao_bem = " + objeto.CodigoUtilizacaoBem.ToString());

            // objeto.Codigo selects the row to update; the SET text carries every column, so all
            // five are rewritten.
            return EditarRegistro(campos.ToString(), objeto.Codigo);
        }

        public Retorno Destruir(long codigo)
        {
            try
            {
                string sql = "DELETE FROM tb_bem_imobilizado WHERE pk_bem_imobilizado = " + codigo.ToString();
                ObtenhaComando(sql).Execute();
                // The log text includes whatever Tabela holds at this moment, either the join or
                // the plain table name.
                Retorno retorno = GravarLogSenha(new LogSenha(DateTime.Now, "Exclusão do registro " + codigo.ToString() + " da tabela " + Tabela, "Exclusão de registro"));
                if (retorno.Status)
                {
                    // The identical DELETE text is handed to replication, so it must not depend on
                    // local state.
                    return UtilitarioReplicacao.RegistrarReplicacao(sql);
                }
                else
                {
                    return retorno;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including from the delete itself, becomes a failed Retorno with
                // its message rather than propagating.
                return new Retorno(false, ex.Message);
            }
        }

        protected override Bemimobilizado PreencherDominioProblema(ICursor cursor)
        {
            Bemimobilizado bem = new Bemimobilizado();
            MapeadorProduto mapeadorProduto = new MapeadorProduto();
            MapeadorContaContabil mapeadorContaContabil = new MapeadorContaContabil();
            // The product is fetched by its code and its name becomes the asset's Descricao.
            Produto produto = mapeadorProduto.ObterRegistro(cursor.ObtenhaString("fk_produto"));
            ContaContabil contaContabil = mapeadorContaContabil.ObterContaContabil(cursor.ObtenhaInteiro("fk_conta_contabil"));
            bem.Codigo = cursor.ObtenhaLongo("pk_bem_imobilizado");
            bem.Descricao = produto.Nome;
            bem.CodigoProduto = produto.Codigo;
            bem.ContaContabil = contaContabil;
            bem.CodigoBemPrincipal = cursor.ObtenhaLongo("fk_bem_principal");
            // Stored as a short and cast straight to ETipoBem, matching the int cast used when
            // writing.
            bem.Tipo = (ETipoBem)(cursor.ObtenhaShort("tipo_mercadoria"));
            bem.CodigoUtilizacaoBem = cursor.ObtenhaLongo("fk_utilizacao_bem");
            return bem;
        }
    }
}
