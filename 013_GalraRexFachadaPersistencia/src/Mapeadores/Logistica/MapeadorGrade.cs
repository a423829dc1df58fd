/*
 * Loads size grades from cad_grade together with their sizes. ObtenhaGradesPorPedido takes the
 * sizes from the same joined query, which filters by order, supplier and invoice, and groups
 * consecutive rows of one grade. ObtenhaGrade reads one grade and then fetches its sizes through
 * an IMapeadorTamanho created by CriadorMapeadoresGrade. Both open a cursor via the inherited
 * ObtenhaComando and dispose it in finally.
 */
using System.Linq;
using System.Text;
using JalteTia.Persistencia.ConexaoBancoDados;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica;
using JalteTia.Persistencia.Interfaces;
using GalraRex.PrototipoCriador.Criadores.Metadados.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using System.Collections.Generic;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Logisitica;
namespace GalraRex.FachadaPersistencia.Mapeadores.Logistica
{
    public class MapeadorGrade : MapeadorAbstrato, IMapeadorGrade
    {

        protected override void iniciar()
        {
        }

        /// <summary>
        /// Base SELECT reused by ObtenhaGrade, which appends a WHERE on grade_id.
        /// </summary>
        private string ConsultaBase()
        {
            StringBuilder consulta = new StringBuilder();

            consulta.Append(" SELECT grade_id, grade_descricao, categoria ");
            consulta.Append(" FROM cad_grade ");

            return consulta.ToString();
        }

        public IList<IGrade> ObtenhaGradesPorPedido(long identificadorPedido, long identificadorFornecedor, long identificadorNotaFiscal)
        {
            IList<IGrade> retorno = new List<IGrade>();
            IGrade grade;
            StringBuilder consulta = new StringBuilder();

            consulta.Append(" SELECT Distinct grade.Grade_id, grade.Grade_descricao , grade.categoria, movg.codigo, movg.movg_tamanho ");
            consulta.Append(" FROM cad_grade grade ");
            consulta.Append(" Inner Join movimento_grade movg on grade.grade_id = movg.movg_cadg_id ");
            consulta.Append(" Inner Join tamanhos_itens_de_pedido tami on tami.codigo_tamanho = movg.codigo ");
            consulta.Append(" Inner Join itens_de_pedido itens on tami.codigo_item_de_pedido =  itens.codigo ");
            consulta.Append(" Inner Join pedidos ped on ped.id = itens.id_pedido ");
            consulta.Append(" Inner Join produto prod on prod.codigo = itens.codigo_produto ");
            consulta.Append(" inner join cadastro_caracteristica carac on prod.codigo = carac.codigo_produto ");
            consulta.Append(string.Format(" WHERE ped.id = {0} ", identificadorPedido));
            // An identificadorNotaFiscal of 0 selects order items with no invoice (id_nota_fiscal
            // is null); any other value selects that invoice's items, e.g. 42 adds id_nota_fiscal
            // = 42.
            consulta.Append(identificadorNotaFiscal == 0 ? " AND   itens.id_nota_fiscal is null " : string.Format(" AND   itens.id_nota_fiscal = {0} ", identificadorNotaFiscal));
            consulta.Append(string.Format(" AND   carac.codigo_fornecedor = {0} ", identificadorFornecedor));
            // The grouping loop below needs rows of one grade to be adjacent; without this
            // ordering the same grade could be emitted more than once.
            consulta.Append(" Order by grade.Grade_id");

            var cursor = ObtenhaComando(consulta.ToString()).ObtenhaCursor(1000);
            // The first row is fetched before the loops; after that the cursor already sits on the
            // next unconsumed row whenever the outer loop repeats, so the outer loop never
            // advances it itself.
            bool possuiRegistro = cursor.Proximo();

            try
            {
                if (possuiRegistro)
                {
                    do
                    {
                        // A new grade starts at the current row; e.g. rows (3,P),(3,M),(5,G) give
                        // grade 3 with sizes P and M, then grade 5 with size G.
                        grade = CriadorConceitosProduto.CrieGrade();
                        grade.Id = cursor.ObtenhaInteiro("grade_id");
                        grade.Descricao = cursor.ObtenhaString("grade_descricao");
                        grade.Categoria = cursor.ObtenhaString("categoria");

                        bool mesmaGrade;
                        do
                        {
                            ITamanho tamanho = CriadorConceitosProduto.CrieTamanho();
                            tamanho.Codigo = 1;
                            tamanho.Descricao = cursor.ObtenhaString("movg_tamanho");

                            // Because a size is added right after this check, each returned grade
                            // has a non-null Tamanhos list with at least one entry.
                            if (grade.Tamanhos == null)
                            {
                                grade.Tamanhos = new List<ITamanho>();
                            }

                            grade.Tamanhos.Add(tamanho);

                            possuiRegistro = cursor.Proximo();
                            // The && keeps grade_id from being read after the rows run out; when
                            // the id changes, the inner loop ends with the cursor already on the
                            // next grade's first row.
                            mesmaGrade = possuiRegistro && grade.Id == cursor.ObtenhaInteiro("grade_id");
                        } while (mesmaGrade);
                        retorno.Add(grade);
                    } while (possuiRegistro);
                }
            }
            finally
            {
                if (cursor != null) cursor.Dispose();
            }
            return retorno;
        }
        
        /// <summary>
        /// Returns null when no grade has this code.
        /// </summary>
        public IGrade ObtenhaGrade(long codigo)
        {
            StringBuilder consulta = new StringBuilder();
            consulta.Append(ConsultaBase());
            consulta.Append(string.Format(" WHERE grade_id = {0} ", codigo));

            ICursor cursor = ObtenhaComando(consulta.ToString()).ObtenhaCursor(500);
            IGrade grade = null;
            try
            {
                if (cursor.Proximo())
                {
                    grade = CriadorConceitosProduto.CrieGrade();
                    grade.Id = cursor.ObtenhaInteiro("grade_id");
                    grade.Descricao = cursor.ObtenhaString("grade_descricao");
                    grade.Categoria = cursor.ObtenhaString("categoria");

                    //Busca os tamanhos
                    grade.Tamanhos = MapeadorTamanho().ObtenhaTamanhos(grade.Id);

                    // The sizes come from a second query run while this cursor is still open;
                    // returning here then runs finally and disposes it.
                    return grade;
                }
            }
            finally
            {
                if (cursor != null) cursor.Dispose();
            }
            return grade;
        }

         /// <summary>
         /// Each call asks CriadorMapeadoresGrade for a tamanho mapper; this class keeps none.
         /// </summary>
         private IMapeadorTamanho MapeadorTamanho()
        {
            return CriadorMapeadoresGrade.CrieMapeadorTamanho();
        }
    }
}
