/*
 * Builds the closing ("fechamento") of a stock count ("balanço") by running SQL assembled as
 * strings. Each row is turned into a BalancoFechamento by PreencherDominioProblema. Those rows
 * come from ObterFechamentoBalanco for counted products, or from ObterProdutosZerados and
 * ObterProdutosZeradosEnderecoEstoque for products that were not counted. For every row,
 * PreencherDominioProblema runs further per-product queries for counts, per-location movements and
 * lot ("rastreabilidade") quantities. The constant columns tipoBalanco and ItensZerados, written
 * into each row query, decide which of those queries run. Text values always pass through
 * EscaparTexto before they are placed between quotes.
 */
using GalraRex.DominioProblema.Movimentacao;
using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using System;
using System.Collections.Generic;
using GalraRex.DominioProblema.Estoque;
using System.Linq;
using System.Text;
using JalteTia.Persistencia.Interfaces;

namespace GalraRex.FachadaPersistencia.Mapeadores.Estoque
{
    /// <summary>
    /// Each query method gets its command and cursor from the base mapper's ObtenhaComando. Any
    /// failure is rethrown as an InvalidOperationException with a Portuguese message, and the
    /// original exception is kept as the inner one.
    /// </summary>
    public class MapeadorBalancoFechamento : MapeadorCRUD<BalancoFechamento>
    {
        public override JalteTia.DominioProblema.Retorno Criar(BalancoFechamento objeto)
        {
            throw new NotImplementedException();
        }

        public override JalteTia.DominioProblema.Retorno Editar(BalancoFechamento objeto)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a SQL string literal, e.g. D'AGUA
        /// becomes D''AGUA. Null is returned as null, and concatenating it yields an empty literal.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Expects the row to carry fk_produto, descricao, unidade, marca, custo, saldo,
        /// fk_balanco, estoque_anterior, fk_responsavel, tipoBalanco and ItensZerados, plus
        /// endereco when ItensZerados is 1. Every row triggers at least two more queries, so a list
        /// of N products costs at least 2N extra round trips.
        /// </summary>
        protected override BalancoFechamento PreencherDominioProblema(ICursor cursor)
        {
            BalancoFechamento balanco = new BalancoFechamento();

            balanco.Codigo = cursor.ObtenhaString("fk_produto");
            balanco.Descricao = cursor.ObtenhaString("descricao");
            balanco.Unidade = cursor.ObtenhaString("unidade");
            balanco.Marca = cursor.ObtenhaString("marca");
            balanco.Custo = cursor.ObtenhaDouble("custo");
            balanco.Saldo = cursor.ObtenhaDouble("saldo");
            balanco.Balanco = cursor.ObtenhaLongo("fk_balanco");
            balanco.EstoqueAnterior = cursor.ObtenhaDouble("estoque_anterior");
            balanco.Responsavel = cursor.ObtenhaLongo("fk_responsavel");
            // Difference is counted minus previous stock, e.g. saldo 8 and estoque_anterior 10
            // give -2. For the uncounted-product queries saldo is 0, so the difference is minus
            // the previous stock.
            balanco.DiferencaEstoque = balanco.Saldo - balanco.EstoqueAnterior;
            balanco.TipoBalanco = cursor.ObtenhaInteiro("tipoBalanco");

            // Must run after Codigo and Balanco are set, because the count query filters on both.
            balanco.Contagens = ObterFechamentoContagem(balanco);

            // TipoBalanco 1 selects the per-location path. ObterProdutosZeradosEnderecoEstoque
            // always writes 1; the other row queries write whatever tipoBalanco the caller passed.
            if (balanco.TipoBalanco == 1)
            {
                // Only ObterProdutosZeradosEnderecoEstoque returns ItensZerados = 1, and only that
                // query has the endereco column read below.
                if(cursor.ObtenhaInteiro("ItensZerados") == 1)
                {
                    // One synthetic movement for the requested location. Quantidade comes from
                    // saldo, which is 0 in that query, and QuantidadeAlterada is the difference,
                    // e.g. previous stock 5 at the location gives -5.
                    IEnderecoEstoqueMovimentacao endMov = new EnderecoEstoqueMovimentacao();
                    endMov.EnderecoEstoque = cursor.ObtenhaLongo("endereco");
                    endMov.Produto = cursor.ObtenhaString("fk_produto");
                    endMov.Quantidade = cursor.ObtenhaDouble("saldo");
                    endMov.QuantidadeAlterada = balanco.DiferencaEstoque;
                    endMov.TipoMovimento = "B";
                    balanco.Enderecos.Add(endMov);
                }
                else
                {
                    // Replaces the list with counted locations and with locations that hold a
                    // saved balance but were not counted.
                    balanco.Enderecos = ObterFechamentoContagemEndEstoque(balanco);

                }

                // Each pass adds the lots not counted in that location; the counted lots, which
                // every pass returns again, are added once.
                foreach (IEnderecoEstoqueMovimentacao end in balanco.Enderecos)
                {
                    // The set of lot codes is rebuilt on every pass, so lots added for an earlier
                    // location are skipped too. Matching uses Codigo alone. In the ItensZerados
                    // case the list holds one location, so the loop runs once.
                    List<long> lotes = balanco.Rastreabilidades.Select(r => r.Codigo).ToList();
                    balanco.Rastreabilidades.AddRange(ObterFechamentoContagemRastEndEst(balanco, end.EnderecoEstoque).Where(r => !lotes.Contains(r.Codigo)));
                }
            }
            else
            {
                // Outside the per-location mode, lots and locations are each fetched once for the
                // product across all locations.
                balanco.Rastreabilidades = ObterFechamentoContagemRastreabilidade(balanco);
                balanco.Enderecos = ObterFechamentoContagemEndEstoque(balanco);
            }

            return balanco;
        }

        /// <summary>
        /// Returns one row per product counted in the balance. Saldo is the sum of
        /// quantidade_balanco over every count of that balance, or over only the given count when
        /// contagem is above 0. tipoBalanco is copied into each row, and ItensZerados is fixed at
        /// 0.
        /// </summary>
        public List<BalancoFechamento> ObterFechamentoBalanco(long balanco, long contagem, int tipoBalanco)
        {
            List<BalancoFechamento> balancos = new List<BalancoFechamento>();
            StringBuilder querySql = new StringBuilder();
            querySql.Append("select bc.fk_balanco, fk_produto, p.descricao, unidade, marca, custo, bci.estoque_anterior, b.fk_responsavel, ");
            // Example: with contagem 0, a product counted as 3 in one count and 4 in another gets
            // saldo 7. Because estoque_anterior is in the group by, item rows with different
            // previous stock for the same product come out as separate rows.
            querySql.Append("sum(quantidade_balanco) as saldo, " + tipoBalanco.ToString() + " as tipoBalanco, 0 as ItensZerados ");
            querySql.Append("from tb_balanco_contagem bc ");
            querySql.Append("inner join tb_balanco_contagem_item bci on bc.pk_id = bci.fk_contagem ");
            querySql.Append("inner join produto p on p.codigo = bci.fk_produto ");
            querySql.Append("inner join tb_balanco b on b.pk_id = bc.fk_balanco ");            
            querySql.Append("where bc.fk_balanco = " + balanco.ToString());
            // Zero or a negative value means all counts of the balance.
            if (contagem > 0)
                querySql.Append(" and bci.fk_contagem = " + contagem.ToString());
            querySql.Append(" group by bc.fk_balanco, fk_produto, p.descricao, unidade, marca, custo, bci.estoque_anterior, b.fk_responsavel ");

            try
            {
                ICursor cursor = this.ObtenhaComando(querySql.ToString()).ObtenhaCursor();

                // When the cursor reports no rows, the empty list is returned.
                if (cursor.ExisteProximo())
                {
                    while (cursor.Proximo())
                        balancos.Add(PreencherDominioProblema(cursor));
                }
                return balancos;
            }
            catch (Exception e)
            {
                throw new InvalidOperationException("Falha ao obter os itens do fechamento do balanço!" + Environment.NewLine + "Erro:" + e.Message, e);
            }
        }

        /// <summary>
        /// Returns one entry per count item row of the product in this balance, with no grouping. A
        /// product listed twice in the same count therefore gives two entries with the same
        /// Contagem. The join to tb_balanco only keeps counts whose balance row exists.
        /// </summary>
        public List<BalancoFechamentoContagem> ObterFechamentoContagem(BalancoFechamento item)
        {
            List<BalancoFechamentoContagem> contagens = new List<BalancoFechamentoContagem>();
            StringBuilder querySql = new StringBuilder();
            querySql.Append("select bc.pk_id, quantidade_balanco from tb_balanco_contagem bc ");
            querySql.Append("inner join tb_balanco_contagem_item bci on bc.pk_id = bci.fk_contagem ");
            querySql.Append("inner join tb_balanco b on b.pk_id = bc.fk_balanco ");
            querySql.Append("where fk_produto = '" + EscaparTexto(item.Codigo) + "' and bc.fk_balanco = " + item.Balanco.ToString());


            try
            {
                ICursor cursor = this.ObtenhaComando(querySql.ToString()).ObtenhaCursor();

                if (cursor.ExisteProximo())
                {
                    while (cursor.Proximo())
                    {
                        BalancoFechamentoContagem contagem = new BalancoFechamentoContagem();
                        contagem.Contagem = cursor.ObtenhaLongo("pk_id");
                        contagem.QuantidadeContagem = cursor.ObtenhaDouble("quantidade_balanco");
                        contagens.Add(contagem);
                    }
                }
                return contagens;
            }
            catch (Exception e)
            {
                throw new InvalidOperationException("Falha ao obter as contagens do produto no balanço!" + Environment.NewLine + "Erro:" + e.Message, e);
            }
        }

        /// <summary>
        /// Unions two sets for the product. The first holds lots counted in this balance, with
        /// their location reached through the two left joins. The second holds lots of the product
        /// with non-zero quantidade_atual that no count of this balance touched; these get
        /// quantidade_balanco 0, pk_id 0 and location 0. The outer group by over every column keeps
        /// one row per distinct combination.
        /// </summary>
        public List<BalancoFechamentoRastreabilidade> ObterFechamentoContagemRastreabilidade(BalancoFechamento item)
        {
            List<BalancoFechamentoRastreabilidade> rastreabilidades = new List<BalancoFechamentoRastreabilidade>();

            StringBuilder querySql = new StringBuilder();

            querySql.Append("select pk_id, pk_rastreabilidade, fk_rastreabilidade, quantidade_atual, quantidade_balanco, fk_endereco_estoque ");
            querySql.Append("from ( ");
            querySql.Append("select bcir.pk_id, pk_rastreabilidade, fk_rastreabilidade, bcir.quantidade_atual, bcir.quantidade_balanco, bcie.fk_endereco_estoque ");
            querySql.Append("from tb_balanco_contagem bc ");
            querySql.Append("inner join tb_balanco_contagem_item bci on bc.pk_id = bci.fk_contagem ");
            querySql.Append("inner join tb_balanco_contagem_item_rastreabilidade bcir on bci.pk_id = bcir.fk_item_contagem ");
            querySql.Append("inner join tb_rastreabilidade on fk_rastreabilidade = identificador ");
            querySql.Append("left join tb_balanco_contagem_item_endest_rast bcier on bcier.fk_contagem_rastreabilidade = bcir.pk_id ");
            querySql.Append("left join tb_balanco_contagem_item_end_estoque bcie on bcie.pk_id = bcier.fk_contagem_endestoque ");
            querySql.Append("where bci.fk_produto = '" + EscaparTexto(item.Codigo) + "' and bc.fk_balanco = " + item.Balanco.ToString());
            querySql.Append(" UNION ");
            querySql.Append("select 0 as pk_id, pk_rastreabilidade, identificador, quantidade_atual, 0 as quantidade_balanco, 0 as fk_endereco_estoque ");
            querySql.Append(" from tb_rastreabilidade  where identificador not in ( ");
            querySql.Append(" select fk_rastreabilidade from tb_balanco_contagem_item_rastreabilidade bcir ");
            querySql.Append(" inner join tb_balanco_contagem_item bci on bci.pk_id = bcir.fk_item_contagem ");
            querySql.Append(" inner join tb_balanco_contagem bc on bci.fk_contagem = bc.pk_id ");
            querySql.Append("  where bc.fk_balanco = " + item.Balanco.ToString());
            querySql.Append(" ) and fk_produto = '" + EscaparTexto(item.Codigo) + "' and quantidade_atual <> 0 ) as tabela ");
            querySql.Append("group by pk_id, pk_rastreabilidade, fk_rastreabilidade, quantidade_atual, quantidade_balanco, fk_endereco_estoque ");

            try
            {
                ICursor cursor = this.ObtenhaComando(querySql.ToString()).ObtenhaCursor();

                if (cursor.ExisteProximo())
                {
                    while (cursor.Proximo())
                    {
                        BalancoFechamentoRastreabilidade rast = new BalancoFechamentoRastreabilidade();
                        rast.Codigo = cursor.ObtenhaLongo("pk_rastreabilidade");
                        rast.Identificador = cursor.ObtenhaString("fk_rastreabilidade");
                        rast.QuantidadeAtual = cursor.ObtenhaDecimal("quantidade_atual");
                        rast.QuantidadeBalanco = cursor.ObtenhaDecimal("quantidade_balanco");
                        // Change is counted minus current, e.g. counted 2 against current 5 gives
                        // -3. An uncounted lot holding 5 gives -5.
                        rast.QuantidadeAlterada = rast.QuantidadeBalanco - rast.QuantidadeAtual;
                        rast.CodigoEnderecoEstoque = cursor.ObtenhaLongo("fk_endereco_estoque");
                        rastreabilidades.Add(rast);
                    }
                }
                return rastreabilidades;
            }
            catch (Exception e)
            {
                throw new InvalidOperationException("Falha ao obter as rastreabilidades do produto no balanço!" + Environment.NewLine + "Erro:" + e.Message, e);
            }
        }

        /// <summary>
        /// Returns, per location, the counted quantity and the change against the saved location
        /// balance. It also adds every location that holds a saved balance for the product but
        /// where the product was not counted in any count of this balance.
        /// </summary>
        public List<IEnderecoEstoqueMovimentacao> ObterFechamentoContagemEndEstoque(BalancoFechamento item)
        {
            List<IEnderecoEstoqueMovimentacao> enderecos = new List<IEnderecoEstoqueMovimentacao>();

            StringBuilder querySql = new StringBuilder();
            querySql.Append("select fk_produto, fk_endereco_estoque, quantidade, quantidade_alterada from ( ");
            // Locations with no saved balance count from 0, so the change equals the counted
            // amount; for example 4 counted with no balance row gives 4. The saved balance is
            // taken once per location, however many count rows counted it.
            querySql.Append("select bci.fk_produto, bcie.fk_endereco_estoque, sum(bcie.quantidade) as quantidade, sum(bcie.quantidade) - coalesce(max(ees.quantidade), 0) as quantidade_alterada  ");
            querySql.Append("from tb_balanco_contagem bc ");
            querySql.Append("inner join tb_balanco_contagem_item bci on bc.pk_id = bci.fk_contagem ");
            querySql.Append("inner join tb_balanco_contagem_item_end_estoque bcie on bci.pk_id = bcie.fk_item_contagem ");
            querySql.Append("left join tb_endereco_estoque_saldo ees ON ees.fk_endereco_estoque = bcie.fk_endereco_estoque AND ees.fk_produto = bci.fk_produto ");
            querySql.Append("where bci.fk_produto = '" + EscaparTexto(item.Codigo) + "' and bc.fk_balanco = " + item.Balanco.ToString());
            querySql.Append(" group by bci.fk_produto, bcie.fk_endereco_estoque ");
            querySql.Append(" UNION ");
            // Uncounted locations are emptied: a saved balance of 6 becomes quantidade 0 with
            // change -6.
            querySql.Append("select fk_produto, fk_endereco_estoque, 0 as quantidade, quantidade * (-1) as quantidade_alterada ");
            querySql.Append("from tb_endereco_estoque_saldo  ");
            // The exclusion looks at every count of this balance for the product, so a location
            // counted in any of them is treated as counted.
            querySql.Append("where fk_endereco_estoque not in ( ");
            querySql.Append(" select fk_endereco_estoque from tb_balanco_contagem_item_end_estoque bcie ");
            querySql.Append(" inner join tb_balanco_contagem_item bci on bcie.fk_item_contagem = bci.pk_id ");
            querySql.Append(" inner join tb_balanco_contagem bc on bci.fk_contagem = bc.pk_id ");
            querySql.Append(" where bc.fk_balanco = " + item.Balanco.ToString() + " and bci.fk_produto = '" + EscaparTexto(item.Codigo) + "' group by fk_endereco_estoque " );
            querySql.Append(") and fk_produto = '" + EscaparTexto(item.Codigo) + "' ) as tabela ");


            try
            {
                ICursor cursor = this.ObtenhaComando(querySql.ToString()).ObtenhaCursor();

                if (cursor.ExisteProximo())
                {
                    while (cursor.Proximo())
                    {
                        IEnderecoEstoqueMovimentacao end = new EnderecoEstoqueMovimentacao();
                        end.EnderecoEstoque = cursor.ObtenhaLongo("fk_endereco_estoque");
                        end.Produto = cursor.ObtenhaString("fk_produto");
                        end.Quantidade = cursor.ObtenhaDouble("quantidade");
                        end.QuantidadeAlterada = cursor.ObtenhaDouble("quantidade_alterada");
                        end.TipoMovimento = "B";
                        enderecos.Add(end);
                    }
                }
                return enderecos;
            }
            catch (Exception e)
            {
                throw new InvalidOperationException("Falha ao obter os endereços de estoque do produto no balanço!" + Environment.NewLine + "Erro:" + e.Message, e);
            }

        }

        /// <summary>
        /// Returns products that have an estoque row but no item in this balance, or in the given
        /// count when contagem is above 0. Their saldo is 0 and estoque_anterior is taken from
        /// estoque.quantidade. The default tipoBalanco 0 sends each row down the non-location path
        /// of PreencherDominioProblema. fk_responsavel is read from tb_balanco by subquery for
        /// every row.
        /// </summary>
        public List<BalancoFechamento> ObterProdutosZerados(long balanco, long contagem, int tipoBalanco = 0)
        {
            List<BalancoFechamento> balancos = new List<BalancoFechamento>();

            StringBuilder querySql = new StringBuilder();
            querySql.Append(" select " + balanco.ToString() + " as fk_balanco, p.codigo as fk_produto, p.descricao, p.unidade, p.marca, p.custo, ");
            querySql.Append("e.quantidade as estoque_anterior, 0 as saldo, " + tipoBalanco.ToString() + " as tipoBalanco, 0 as ItensZerados , ");
            querySql.Append("(select fk_responsavel from tb_balanco where pk_id = " + balanco.ToString() + ") as fk_responsavel ");
            querySql.Append("from estoque e inner join produto p on p.codigo = e.codigo_do_produto ");
            querySql.Append("where p.codigo not in ( ");
            querySql.Append("select fk_produto from tb_balanco_contagem_item bci ");
            querySql.Append("inner join tb_balanco_contagem bc on bc.pk_id = bci.fk_contagem ");
            querySql.Append("where bc.fk_balanco = " + balanco.ToString());
            // With a count given, a product counted only in another count of the same balance
            // still appears.
            if (contagem > 0)
                querySql.Append(" and bci.fk_contagem = " + contagem.ToString());
            querySql.Append(")");
                       
            try
            {
                ICursor cursor = this.ObtenhaComando(querySql.ToString()).ObtenhaCursor();

                if (cursor.ExisteProximo())
                {
                    while (cursor.Proximo())
                        balancos.Add(PreencherDominioProblema(cursor));
                }
                return balancos;
            }
            catch (Exception e)
            {
                throw new InvalidOperationException("Falha ao obter os produtos não contados no balanço!" + Environment.NewLine + "Erro:" + e.Message, e);
            }
        }

        /// <summary>
        /// Mirrors ObterFechamentoContagemRastreabilidade, but the uncounted part only takes lots
        /// linked to the given location through tb_endereco_estoque_rastreabilidade. The counted
        /// part ignores endereco and returns every counted lot of the product. The uncounted lots
        /// still carry fk_endereco_estoque 0, so their CodigoEnderecoEstoque is 0 even though they
        /// were picked by location.
        /// </summary>
        public List<BalancoFechamentoRastreabilidade> ObterFechamentoContagemRastEndEst(BalancoFechamento item, long endereco)
        {
            List<BalancoFechamentoRastreabilidade> rastreabilidades = new List<BalancoFechamentoRastreabilidade>();

            StringBuilder querySql = new StringBuilder();

            querySql.Append("select pk_id, pk_rastreabilidade, fk_rastreabilidade, quantidade_atual, quantidade_balanco, fk_endereco_estoque ");
            querySql.Append("from ( ");
            querySql.Append("select bcir.pk_id, pk_rastreabilidade, fk_rastreabilidade, bcir.quantidade_atual, bcir.quantidade_balanco, bcie.fk_endereco_estoque ");
            querySql.Append("from tb_balanco_contagem bc ");
            querySql.Append("inner join tb_balanco_contagem_item bci on bc.pk_id = bci.fk_contagem ");
            querySql.Append("inner join tb_balanco_contagem_item_rastreabilidade bcir on bci.pk_id = bcir.fk_item_contagem ");
            querySql.Append("inner join tb_rastreabilidade on fk_rastreabilidade = identificador ");
            querySql.Append("left join tb_balanco_contagem_item_endest_rast bcier on bcier.fk_contagem_rastreabilidade = bcir.pk_id ");
            querySql.Append("left join tb_balanco_contagem_item_end_estoque bcie on bcie.pk_id = bcier.fk_contagem_endestoque ");
            querySql.Append("where bci.fk_produto = '" + EscaparTexto(item.Codigo) + "' and bc.fk_balanco = " + item.Balanco.ToString());
            querySql.Append(" UNION ");
            querySql.Append("select 0 as pk_id, pk_rastreabilidade, identificador, quantidade_atual, 0 as quantidade_balanco, 0 as fk_endereco_estoque ");
            querySql.Append(" from tb_rastreabilidade inner join tb_endereco_estoque_rastreabilidade on fk_rastreabilidade = identificador ");
            querySql.Append(" where identificador not in ( ");
            querySql.Append(" select fk_rastreabilidade from tb_balanco_contagem_item_rastreabilidade bcir ");
            querySql.Append(" inner join tb_balanco_contagem_item bci on bci.pk_id = bcir.fk_item_contagem ");
            querySql.Append(" inner join tb_balanco_contagem bc on bci.fk_contagem = bc.pk_id ");
            querySql.Append("  where bc.fk_balanco = " + item.Balanco.ToString());
            querySql.Append(" ) and fk_produto = '" + EscaparTexto(item.Codigo) + "' and quantidade_atual <> 0 and fk_endereco_estoque = " + endereco.ToString() + " ) as tabela ");
            querySql.Append("group by pk_id, pk_rastreabilidade, fk_rastreabilidade, quantidade_atual, quantidade_balanco, fk_endereco_estoque ");

            try
            {
                ICursor cursor = this.ObtenhaComando(querySql.ToString()).ObtenhaCursor();

                if (cursor.ExisteProximo())
                {
                    while (cursor.Proximo())
                    {
                        BalancoFechamentoRastreabilidade rast = new BalancoFechamentoRastreabilidade();
                        rast.Codigo = cursor.ObtenhaLongo("pk_rastreabilidade");
                        rast.Identificador = cursor.ObtenhaString("fk_rastreabilidade");
                        rast.QuantidadeAtual = cursor.ObtenhaDecimal("quantidade_atual");
                        rast.QuantidadeBalanco = cursor.ObtenhaDecimal("quantidade_balanco");
                        rast.QuantidadeAlterada = rast.QuantidadeBalanco - rast.QuantidadeAtual;
                        rast.CodigoEnderecoEstoque = cursor.ObtenhaLongo("fk_endereco_estoque");
                        rastreabilidades.Add(rast);
                    }
                }
                return rastreabilidades;
            }
            catch (Exception e)
            {
                throw new InvalidOperationException("Falha ao obter as rastreabilidades do endereço de estoque no balanço!" + Environment.NewLine + "Erro:" + e.Message, e);
            }
        }

        /// <summary>
        /// Count-only variant. It sums the counted quantity per location, leaves QuantidadeAlterada
        /// unset, and does not add locations that were not counted.
        /// </summary>
        public List<IEnderecoEstoqueMovimentacao> ObterFechamentoContagemEnderecoEstoque(BalancoFechamento item)
        {
            List<IEnderecoEstoqueMovimentacao> enderecos = new List<IEnderecoEstoqueMovimentacao>();

            StringBuilder querySql = new StringBuilder();
            querySql.Append("select fk_produto, fk_endereco_estoque, sum(quantidade) as quantidade ");
            querySql.Append("from tb_balanco_contagem bc ");
            querySql.Append("inner join tb_balanco_contagem_item bci on bc.pk_id = bci.fk_contagem ");
            querySql.Append("inner join tb_balanco_contagem_item_end_estoque bcie on bci.pk_id = bcie.fk_item_contagem ");
            querySql.Append("where bci.fk_produto = '" + EscaparTexto(item.Codigo) + "' and bc.fk_balanco = " + item.Balanco.ToString());
            querySql.Append(" group by fk_produto, fk_endereco_estoque ");
            
            try
            {
                ICursor cursor = this.ObtenhaComando(querySql.ToString()).ObtenhaCursor();

                if (cursor.ExisteProximo())
                {
                    while (cursor.Proximo())
                    {
                        IEnderecoEstoqueMovimentacao end = new EnderecoEstoqueMovimentacao();
                        end.EnderecoEstoque = cursor.ObtenhaLongo("fk_endereco_estoque");
                        end.Produto = cursor.ObtenhaString("fk_produto");
                        end.Quantidade = cursor.ObtenhaDouble("quantidade");
                        end.TipoMovimento = "B";
                        enderecos.Add(end);
                    }
                }
                return enderecos;
            }
            catch (Exception e)
            {
                throw new InvalidOperationException("Falha ao obter as contagens por endereço de estoque do balanço!" + Environment.NewLine + "Erro:" + e.Message, e);
            }

        }

        /// <summary>
        /// Returns products holding a saved balance at the given location that were not counted
        /// there in this balance, or in the given count. estoque_anterior is the location balance.
        /// Rows carry tipoBalanco 1, ItensZerados 1 and the endereco, so PreencherDominioProblema
        /// builds the single movement for that location, e.g. a saved 5 becomes change -5.
        /// </summary>
        public List<BalancoFechamento> ObterProdutosZeradosEnderecoEstoque(long balanco, long contagem, long endereco)
        {
            List<BalancoFechamento> balancos = new List<BalancoFechamento>();

            StringBuilder querySql = new StringBuilder();
            querySql.Append(" select " + balanco.ToString() + " as fk_balanco, p.codigo as fk_produto, p.descricao, p.unidade, p.marca, p.custo, ");
            querySql.Append("e.quantidade as estoque_anterior, 0 as saldo, 1 as tipoBalanco, 1 as ItensZerados, " + endereco.ToString() + " as endereco, ");
            querySql.Append("(select fk_responsavel from tb_balanco where pk_id = " + balanco.ToString() + ") as fk_responsavel ");
            querySql.Append("from tb_endereco_estoque_saldo e inner join produto p on p.codigo = e.fk_produto ");
            querySql.Append("where p.codigo not in ( ");
            querySql.Append("select fk_produto from tb_balanco_contagem_item bci ");
            querySql.Append("inner join tb_balanco_contagem bc on bc.pk_id = bci.fk_contagem ");
            querySql.Append("INNER JOIN tb_balanco_contagem_item_end_estoque bcie ON bci.pk_id = bcie.fk_item_contagem ");
            // The exclusion requires the count to be at this location. A product counted only at
            // other locations is still returned here.
            querySql.Append("where bc.fk_balanco = " + balanco.ToString() + " and bcie.fk_endereco_estoque = " + endereco.ToString() );
            if (contagem > 0)
                querySql.Append(" and bci.fk_contagem = " + contagem.ToString());
            querySql.Append(") and e.fk_endereco_estoque = " + endereco.ToString());

            try
            {
                ICursor cursor = this.ObtenhaComando(querySql.ToString()).ObtenhaCursor();

                if (cursor.ExisteProximo())
                {
                    while (cursor.Proximo())
                        balancos.Add(PreencherDominioProblema(cursor));
                }
                return balancos;
            }
            catch (Exception e)
            {
                throw new InvalidOperationException("Falha ao obter os produtos não contados do endereço de estoque no balanço!" + Environment.NewLine + "Erro:" + e.Message, e);
            }
        }
    }
}
