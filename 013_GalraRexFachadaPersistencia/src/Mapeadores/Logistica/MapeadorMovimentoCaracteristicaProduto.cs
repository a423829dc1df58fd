/*
 * Writes and reads size-level stock movements in movimento_entrada_saida_grade and keeps
 * estoque_tamanho in step with them: after each insert, the movement's quantity is added to that
 * size's stock, or subtracted for an exit. A new movement code is the current maximum plus one.
 * Status is stored as a one-letter code, and two private switches translate it in each direction.
 * Other methods build a product's tree of colors and sizes with stock on hand, and list, delete or
 * reverse the movements linked to one appointment key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GalraRex.DominioProblema.Enumeradores;
using GalraRex.DominioProblema.Logistica;
using GalraRex.DominioProblema.Movimentacao;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using JalteTia.DominioProblema;

namespace GalraRex.FachadaPersistencia.Mapeadores.Logistica
{
    public class MapeadorMovimentoCaracteristicaProduto : MapeadorAbstrato
    {
        public MapeadorMovimentoCaracteristicaProduto()
            : base()
        {

        }

        #region Movimento da grade

        /// <summary>
        /// Inserts one movement and adds it to its size's stock; the movement code is assigned here
        /// when it is still zero, and the returned Retorno carries that code.
        /// </summary>
        public Retorno Criar(MovimentoCaracteristicaProduto objeto)
        {
            int afetados;
            Retorno estoque;

            StringBuilder sql = new StringBuilder();
            StringBuilder campos = new StringBuilder();
            StringBuilder valores = new StringBuilder();

            // A nonzero code supplied by the caller is inserted as given; rows are told apart by
            // this code together with id_cadtamanhocaracteristica, as the WHERE clause in Editar
            // shows.
            if (objeto.Codigo == 0)
                objeto.Codigo = ObterProximoIDMovimentoEntradaSaidaGrade();

            // The eleven columns must match the order of the values below. Five sequence, budget
            // and repair columns are always null, and fk_apontamento_produto comes from
            // CodigoVinculoMovimento.
            campos.Append("id_moventsaidagrade, id_cadtamanhocaracteristica, quantidade, status, seq_saida, seq_devolucao, ");
            campos.Append("seq_entrada, empresa, seq_orcamento, id_consertaestoque, fk_apontamento_produto");

            valores.Append(objeto.Codigo.ToString() + ", ");
            valores.Append(objeto.CodigoCaracteristica.ToString() + ", ");
            // decimal.ToString follows the current culture, so under a comma-decimal culture 2,5
            // is rewritten as 2.5 to form an SQL numeric literal.
            valores.Append(objeto.Quantidade.ToString().Replace(",", ".") + ", ");
            valores.Append("'" + this.ObterStatusPeloEnumerador(objeto.Status) + "', ");
            valores.Append("null, null, null, " + objeto.CodigoEmpresa.ToString() + ", null, null, ");
            // A zero or negative link is written as SQL null, so 0 never reaches
            // fk_apontamento_produto.
            valores.Append(objeto.CodigoVinculoMovimento > 0 ? objeto.CodigoVinculoMovimento.ToString() : "null");

            sql.Append("insert into movimento_entrada_saida_grade (" + campos.ToString() + ")");
            sql.Append("values (" + valores.ToString() + ")");


            try
            {
                afetados = this.ObtenhaComando(sql.ToString()).Execute();
                // The stock update runs whenever the insert did not throw, even if the insert
                // reported zero rows. If the update then fails, the inserted row stays and the
                // final status is false.
                estoque = this.AtualizarEstoqueTamanho(objeto.CodigoCaracteristica, objeto.Quantidade, objeto.Status);
            }
            catch (Exception ex)
            {
                return new Retorno(false, "Não foi possivel inserir o movimento grade: " + ex.Message);
            }

            // A failed insert or size stock update still returns the code assigned above,
            // alongside a false status.
            return new Retorno(afetados > 0 && estoque.Status, objeto.Codigo) { Mensagem = estoque.Mensagem };
        }

        /// <summary>
        /// Inserts a batch under one new movement code, links each row to CodigoApontamentoProduto
        /// and updates each size's stock right after that size's insert. The first failure returns
        /// at once and leaves earlier rows and stock changes in place. The final status reflects
        /// only the last insert, and an empty list returns false because afetados stays 0.
        /// </summary>
        public Retorno CriarPorLista(List<MovimentoCaracteristicaProduto> lista, long CodigoApontamentoProduto)
        {
            int afetados = 0;
            long codigoMovimentoCaracteristica = 0;

            StringBuilder sql = new StringBuilder();
            StringBuilder campos = new StringBuilder();
            StringBuilder valores = new StringBuilder();

            codigoMovimentoCaracteristica = this.ObterProximoIDMovimentoEntradaSaidaGrade();

            campos.Append("id_moventsaidagrade, id_cadtamanhocaracteristica, quantidade, status, seq_saida, seq_devolucao, ");
            campos.Append("seq_entrada, empresa, seq_orcamento, id_consertaestoque, fk_apontamento_produto");

            foreach (MovimentoCaracteristicaProduto mcp in lista)
            {
                valores.Clear();
                sql.Clear();

                // Every item gets the same code, replacing any code already on the object; rows
                // stay distinct through their size characteristic.
                mcp.Codigo = codigoMovimentoCaracteristica;

                valores.Append(mcp.Codigo.ToString() + ", ");
                valores.Append(mcp.CodigoCaracteristica.ToString() + ", ");
                valores.Append(mcp.Quantidade.ToString().Replace(",", ".") + ", ");
                valores.Append("'" + this.ObterStatusPeloEnumerador(mcp.Status) + "', ");
                valores.Append("null, null, null, " + mcp.CodigoEmpresa.ToString() + ", null, null, ");
                // Unlike Criar, the link comes from the parameter, not from each item's
                // CodigoVinculoMovimento.
                valores.Append(CodigoApontamentoProduto > 0 ? CodigoApontamentoProduto.ToString() : "null");

                sql.Append("insert into movimento_entrada_saida_grade (" + campos.ToString() + ")");
                sql.Append("values (" + valores.ToString() + ")");

                try
                {
                    afetados = this.ObtenhaComando(sql.ToString()).Execute();

                    //Atualizar o estoque para o tamanho
                    Retorno retorno = this.AtualizarEstoqueTamanho(mcp.CodigoCaracteristica, mcp.Quantidade , mcp.Status);
                    // A failed stock update stops the batch and returns the update's own Retorno
                    // unchanged.
                    if (!retorno.Status)
                        return retorno;

                }
                catch (Exception ex)
                {
                    return new Retorno(false, "Não foi possivel inserir o movimento grade: " + ex.Message);
                }
            }

            return new Retorno(afetados > 0, codigoMovimentoCaracteristica);
        }

        /// <summary>
        /// Adjusts one size's stock in place, with the sign chosen by ObterExpressaoPorStatus. An
        /// exit of 3,5 on size 12 becomes update estoque_tamanho set quantidade = quantidade - 3.5
        /// where id_cadtamanhocaracteristica = 12. When the size has no estoque_tamanho row,
        /// nothing is inserted: zero rows change and the result is false.
        /// </summary>
        public Retorno AtualizarEstoqueTamanho(long CodigoTamanho, decimal Quantidade, EStatusMovimentoCaracteristica Status)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("update estoque_tamanho set quantidade = quantidade ");
            sql.Append(this.ObterExpressaoPorStatus(Status) + " " + Quantidade.ToString().Replace(",", "."));
            sql.Append(" where id_cadtamanhocaracteristica = " + CodigoTamanho.ToString());

            try
            {
                var afetados = this.ObtenhaComando(sql.ToString()).Execute();

                return new Retorno(afetados > 0);
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Only Saida subtracts; Entrada, Transferencia and any other value add.
        /// </summary>
        private string ObterExpressaoPorStatus(EStatusMovimentoCaracteristica status)
        {

            switch (status)
            {
                case EStatusMovimentoCaracteristica.Saida:
                    return "-";
                default:
                    return "+";
            }

        }

        /// <summary>
        /// Rewrites the quantity, status and link of one row, matched by movement code plus size
        /// characteristic, and sets the five sequence, budget and repair columns to null.
        /// estoque_tamanho is not adjusted here. The result is false when no row matched.
        /// </summary>
        public Retorno Editar(MovimentoCaracteristicaProduto objeto)
        {
            int afetados;

            StringBuilder sql = new StringBuilder();

            sql.AppendLine("UPDATE public.movimento_entrada_saida_grade SET");
            sql.AppendLine(" quantidade= " + objeto.Quantidade.ToString().Replace(",", ".") + ", ");
            sql.AppendLine(" status='" + this.ObterStatusPeloEnumerador(objeto.Status) + "',");
            sql.AppendLine(" seq_saida = null, ");
            sql.AppendLine(" seq_devolucao = null, ");
            sql.AppendLine(" seq_entrada= null, ");
            sql.AppendLine(" seq_orcamento= null, ");
            sql.AppendLine(" id_consertaestoque = null, ");
            sql.AppendLine(" fk_apontamento_produto = " + (objeto.CodigoVinculoMovimento > 0 ? objeto.CodigoVinculoMovimento.ToString() : "null"));

            sql.AppendLine(" WHERE id_moventsaidagrade = " + objeto.Codigo.ToString() + " AND id_cadtamanhocaracteristica = " + objeto.CodigoCaracteristica.ToString());

            try
            {
                afetados = this.ObtenhaComando(sql.ToString()).Execute();
            }
            catch (Exception ex)
            {
                return new Retorno(false, "Não foi possível alterar o movimento grade: " + ex.Message);
            }

            return new Retorno(afetados > 0);
        }

        /// <summary>
        /// Reads the six columns selected by ObterMovimentoCaracteristicaPorCodigoMovimento; the
        /// status letter is turned back into the enum by ObterEStatusMovCaracteristicaProduto.
        /// </summary>
        protected MovimentoCaracteristicaProduto PreencherDominioProblema(ICursor cursor)
        {
            MovimentoCaracteristicaProduto objeto = new MovimentoCaracteristicaProduto();

            objeto.Codigo = cursor.ObtenhaLongo("id_moventsaidagrade");
            objeto.CodigoCaracteristica = cursor.ObtenhaLongo("id_cadtamanhocaracteristica");
            objeto.CodigoEmpresa = cursor.ObtenhaLongo("empresa");
            objeto.Quantidade = cursor.ObtenhaDecimal("quantidade");
            objeto.Status = this.ObterEStatusMovCaracteristicaProduto(cursor.ObtenhaString("status"));
            objeto.CodigoVinculoMovimento = cursor.ObtenhaLongo("fk_apontamento_produto");

            return objeto;
        }

        /// <summary>
        /// Any value other than Entrada or Saida is stored as T, the same letter as Transferencia.
        /// </summary>
        private string ObterStatusPeloEnumerador(EStatusMovimentoCaracteristica status)
        {
            string Retorno;
            switch (status)
            {
                case EStatusMovimentoCaracteristica.Entrada:
                    Retorno = "E";
                    break;
                case EStatusMovimentoCaracteristica.Saida:
                    Retorno = "S";
                    break;
                case EStatusMovimentoCaracteristica.Transferencia:
                    Retorno = "T";
                    break;
                default:
                    Retorno = "T";
                    break;
            }

            return Retorno;
        }

        /// <summary>
        /// E and S map back exactly. T, any other letter and a null string all become
        /// Transferencia, which ObterExpressaoPorStatus treats as an addition.
        /// </summary>
        private EStatusMovimentoCaracteristica ObterEStatusMovCaracteristicaProduto(string status)
        {
            EStatusMovimentoCaracteristica Retorno;
            switch (status)
            {
                case "E":
                    Retorno = EStatusMovimentoCaracteristica.Entrada;
                    break;
                case "S":
                    Retorno = EStatusMovimentoCaracteristica.Saida;
                    break;
                case "T":
                    Retorno = EStatusMovimentoCaracteristica.Transferencia;
                    break;
                default:
                    Retorno = EStatusMovimentoCaracteristica.Transferencia;
                    break;
            }

            return Retorno;
        }

        /// <summary>
        /// Método para obter o proximo número da Tabela movimento_entrada_saida_grade
        /// </summary>
        /// <returns>Retorna o próximo número da Tabela movimento_entrada_saida_grade</returns> 
        private long ObterProximoIDMovimentoEntradaSaidaGrade()
        {
            var proximo = 0L;

            var sql = new StringBuilder();

            // coalesce turns the maximum of an empty table into 0, so the first code is 1; with 41
            // as the current maximum, the next code is 42.
            sql.Append("select coalesce(max(id_moventsaidagrade), 0) as codigo from movimento_entrada_saida_grade ");

            try
            {
                //Executar comando SQL
                var cursor = this.ObtenhaComando(sql.ToString()).ObtenhaCursor();

                //Processar resultado do SQL
                if (cursor.Proximo())
                    proximo = cursor.ObtenhaLongo("codigo") + 1;
            }
            catch
            {
                // A failed query yields 0, which Criar and CriarPorLista then insert as the
                // movement code.
                return 0;
            }

            return proximo;
        }

        protected override void iniciar()
        {
        }
        #endregion Movimento da grade

        /// <summary>
        /// Doubles each single quote, so D'AGUA is written as D''AGUA inside the quoted literal. A
        /// null value passes through, and string concatenation then writes it as empty text.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Takes the first characteristic row for the product code, then its colors, each with its
        /// sizes and their stock. The product join is inner, so a code with no produto row matches
        /// nothing; supplier, manufacturer and box are left joins and may be missing. An exception
        /// in this query returns a fresh CaracteristicaProduto, while a failed color lookup leaves
        /// Cores null.
        /// </summary>
        public CaracteristicaProduto ObterCaracteristicaProdutoPorProduto(string CodigoProduto)
        {
            CaracteristicaProduto caracteristica = new CaracteristicaProduto();
            StringBuilder sql = new StringBuilder();


            sql.Append("SELECT cc.codigo, cc.codigo_caixa, cxa.descricao as nome_caixa, cc.codigo_produto,p.descricao as nome_produto, ");
            sql.Append(" cc.codigo_fornecedor, f.razao_social as nome_fornecedor, cc.codigo_fabricante, cf.nome_fabricante as nome_fabricante  ");
            sql.Append("FROM public.cadastro_caracteristica cc ");
            sql.Append(" INNER JOIN produto p ON p.codigo = cc.codigo_produto ");
            sql.Append(" LEFT JOIN fornecedor f ON f.codigo = cc.codigo_fornecedor ");
            sql.Append(" LEFT JOIN cadastro_fabricante cf ON cf.codigo = cc.codigo_fabricante ");
            sql.Append(" LEFT JOIN cadastro_caixas cxa ON cxa.codigo = cc.codigo_caixa ");
            sql.Append(" WHERE codigo_produto = '" + EscaparTexto(CodigoProduto) + "'");

            try
            {
                var cursor = this.ObtenhaComando(sql.ToString()).ObtenhaCursor();

                if (cursor.Proximo())
                {
                    caracteristica.Codigo = cursor.ObtenhaLongo("codigo");
                    caracteristica.CodigoProduto = cursor.ObtenhaString("codigo_produto");
                    caracteristica.NomeProduto = cursor.ObtenhaString("nome_produto");
                    caracteristica.CodigoCaixa = cursor.ObtenhaLongo("codigo_caixa");
                    caracteristica.DescricaoCaixa = cursor.ObtenhaString("nome_caixa");
                    caracteristica.CodigoFornecedor = cursor.ObtenhaLongo("codigo_fornecedor");
                    caracteristica.NomeFornecedor = cursor.ObtenhaString("nome_fornecedor");
                    caracteristica.CodigoFabricante = cursor.ObtenhaLongo("codigo_fabricante");
                    caracteristica.NomeFabricante = cursor.ObtenhaString("nome_fabricante");
                    caracteristica.Cores = this.ObterCaracteristicaCoresPorCaracteristica(caracteristica.Codigo);
                }
            }
            catch
            {
                return new CaracteristicaProduto();
            }


            return caracteristica;
        }

        /// <summary>
        /// GROUP BY collapses the one-row-per-size rows into one row per color. Each color's sizes
        /// are loaded with the product code carried on that row. A failed size lookup leaves that
        /// color's Tamanhos null, and a failure of this query returns null rather than an empty
        /// list.
        /// </summary>
        public List<CaracteristicaCor> ObterCaracteristicaCoresPorCaracteristica(long CodigoCaracteristica)
        {
            List<CaracteristicaCor> cores = new List<CaracteristicaCor>();
            StringBuilder sql = new StringBuilder();

            sql.Append("SELECT codigo_caract, codigo_cores, cor.descricao, cc.codigo_produto ");
            sql.Append("FROM public.cadastro_tamanhocaracteristica ct ");
            sql.Append(" INNER JOIN cadastro_caracteristica cc on cc.codigo = ct.codigo_caract ");
            sql.Append(" INNER JOIN cadastro_cores cor on cor.codigo = ct.codigo_cores ");
            sql.Append(" WHERE ct.codigo_caract = " + CodigoCaracteristica.ToString());
            sql.Append(" GROUP BY ct.codigo_caract, ct.codigo_cores, cor.descricao, cc.codigo_produto");

            try
            {
                var cursor = this.ObtenhaComando(sql.ToString()).ObtenhaCursor();

                while (cursor.Proximo())
                {
                    CaracteristicaCor cor = new CaracteristicaCor();

                    cor.Codigo = cursor.ObtenhaLongo("codigo_cores");
                    cor.Descricao = cursor.ObtenhaString("descricao");
                    cor.Tamanhos = this.ObterCaracteristicaTamanhosPorCor(cor.Codigo, cursor.ObtenhaString("codigo_produto"));

                    cores.Add(cor);
                }
            }
            catch
            {
                return null;
            }

            return cores;
        }

        /// <summary>
        /// coalesce gives 0 stock to sizes that have no estoque_tamanho row.
        /// CodigoCaracterisitaTamanho holds id_cadtamanhocaracteristica, the key that movements and
        /// estoque_tamanho use. The filter is by color and product code, so matching sizes from
        /// every characteristic of that product are returned. Returns null on an exception.
        /// </summary>
        public List<CaracteristicaTamanho> ObterCaracteristicaTamanhosPorCor(long Codigocor, string CodigoProduto)
        {
            List<CaracteristicaTamanho> tamanhos = new List<CaracteristicaTamanho>();
            StringBuilder sql = new StringBuilder();

            sql.Append("SELECT ct.id_cadtamanhocaracteristica as id, codigo_caract, codigo_tamanho, cg.grade_descricao, grade.movg_tamanho, coalesce(et.quantidade , 0) as quantidade_estoque ");
            sql.Append("FROM public.cadastro_tamanhocaracteristica ct");
            sql.Append(" INNER JOIN cadastro_caracteristica cc on cc.codigo = ct.codigo_caract ");
            sql.Append(" INNER JOIN movimento_grade grade on grade.codigo = ct.codigo_tamanho ");
            sql.Append(" INNER JOIN cad_grade cg ON cg.grade_id = grade.movg_cadg_id ");
            sql.Append(" LEFT JOIN estoque_tamanho et ON et.id_cadtamanhocaracteristica = ct.id_cadtamanhocaracteristica ");
            sql.Append(" WHERE codigo_cores = " + Codigocor.ToString() + " AND cc.codigo_produto = '" + EscaparTexto(CodigoProduto) + "'");
            sql.Append(" GROUP BY ct.id_cadtamanhocaracteristica, codigo_caract, codigo_tamanho,cg.grade_descricao, grade.movg_tamanho, et.quantidade ");

            try
            {
                var cursor = this.ObtenhaComando(sql.ToString()).ObtenhaCursor();

                while (cursor.Proximo())
                {
                    CaracteristicaTamanho tamanho = new CaracteristicaTamanho();

                    tamanho.Codigo = cursor.ObtenhaLongo("codigo_tamanho");
                    tamanho.CodigoCaracterisitaTamanho = cursor.ObtenhaLongo("id");
                    tamanho.Descricao = cursor.ObtenhaString("grade_descricao");
                    tamanho.Tamanho = cursor.ObtenhaString("movg_tamanho");
                    tamanho.QuantidadeEstoque = cursor.ObtenhaDecimal("quantidade_estoque");

                    tamanhos.Add(tamanho);
                }
            }
            catch
            {
                return null;
            }

            return tamanhos;
        }

        /// <summary>
        /// True only when the product exists and utiliza_grade reads as 1; a missing product, any
        /// other value or a query error all give false.
        /// </summary>
        public bool VerificarprodutoUtilizaGrade(string CodigoProduto)
        {
            bool Retorno = false;
            StringBuilder sql = new StringBuilder();

            sql.Append("select utiliza_grade from produto where codigo = '" + EscaparTexto(CodigoProduto) + "'");

            try
            {
                var cursor = this.ObtenhaComando(sql.ToString()).ObtenhaCursor();


                if (cursor.Proximo())
                    Retorno = cursor.ObtenhaLongo("utiliza_grade") == 1;
            }
            catch
            {
                return false;
            }

            return Retorno;

        }

        /// <summary>
        /// Returns every movement whose fk_apontamento_produto equals the key: an empty list when
        /// none match, and null when the query throws.
        /// </summary>
        public List<MovimentoCaracteristicaProduto> ObterMovimentoCaracteristicaPorCodigoMovimento(long CodigoMovimento, EStatusMovimentoCaracteristica status)
        {
            List<MovimentoCaracteristicaProduto> movimentos = new List<MovimentoCaracteristicaProduto>();
            StringBuilder sql = new StringBuilder();

            sql.Append("SELECT id_moventsaidagrade, id_cadtamanhocaracteristica, empresa, quantidade, status, fk_apontamento_produto ");
            sql.Append("FROM public.movimento_entrada_saida_grade ");
            sql.Append(" WHERE fk_apontamento_produto = " + CodigoMovimento.ToString());

            try
            {
                var cursor = this.ObtenhaComando(sql.ToString()).ObtenhaCursor();

                while (cursor.Proximo())
                {
                    movimentos.Add(this.PreencherDominioProblema(cursor));
                }
            }
            catch
            {
                return null;
            }

            return movimentos;
        }

        /// <summary>
        /// estoque_tamanho is left unchanged. Deleting zero rows returns false even though no error
        /// occurred.
        /// </summary>
        public Retorno ExcluirMovimentoCaracteristicaPorCodigoMovimento(long CodigoMovimento)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("delete from movimento_entrada_saida_grade where fk_apontamento_produto = " + CodigoMovimento.ToString());

            try
            {
                var afetados = this.ObtenhaComando(sql.ToString()).Execute();

                return new Retorno(afetados > 0);
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Applies one sign, taken from Status, to every listed movement whatever each item's own
        /// status is. With Saida, items of 2 and 5 on sizes 7 and 9 lower those sizes by 2 and 5.
        /// An exception stops the loop and leaves earlier updates in place. Affected rows are not
        /// counted, so the result is true unless a command throws.
        /// </summary>
        public Retorno AtualizarEstoqueGradeParaCancelamentoApontamento(List<MovimentoCaracteristicaProduto> movimento, EStatusMovimentoCaracteristica Status)
        {
            StringBuilder sql = new StringBuilder();

            foreach (MovimentoCaracteristicaProduto movimentoCaracteristica in movimento)
            {
                sql.Clear();

                sql.Append("update estoque_tamanho set quantidade = quantidade ");
                sql.Append(this.ObterExpressaoPorStatus(Status) + " " + movimentoCaracteristica.Quantidade.ToString().Replace(",", "."));
                sql.Append(" WHERE id_cadtamanhocaracteristica = " + movimentoCaracteristica.CodigoCaracteristica.ToString());

                try
                {
                    var afetados = this.ObtenhaComando(sql.ToString()).Execute();
                }
                catch (Exception ex)
                {
                    return new Retorno(false, ex.Message);
                }
            }

            return new Retorno(true);
        }
    }
}
