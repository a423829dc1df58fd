/*
 * Stores the product lines of a count in tb_balanco_contagem_item and keeps their stock-address
 * and traceability children in step. Criar inserts the line, then saves its addresses when the
 * session's IParametroLegado enables them, saves its traceability entries when the product tracks
 * them, and sets the product's movement block. Editar either replaces or adds to the counted
 * quantity, then saves both child lists. The readers join produto for description, unit and
 * traceability flag. PreencherDominioProblema loads the children through
 * MapeadorBalancoContagemItemEndEst and MapeadorBalancoContagemItemRast.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Seguranca.Contexto;
using System;
using System.Collections.Generic;
using System.Text;

namespace GalraRex.FachadaPersistencia.Mapeadores.Estoque
{
    /// <summary>
    /// Mapeador Balanco Contagem Item
    /// </summary>
    public class MapeadorBalancoContagemItem : MapeadorCRUD<IBalancoContagemItem>
    {
        /// <summary>
        /// Construtor
        /// </summary>
        public MapeadorBalancoContagemItem()
            : base()
        {
            this.Tabela = "tb_balanco_contagem_item";
            this.CampoIdentificador = "pk_id";
        }

        /// <summary>
        /// Criar
        /// </summary>
        /// <param name="objeto">Objeto de Dominio</param>
        /// <returns>Objeto Retorno</returns>
        public override Retorno Criar(IBalancoContagemItem objeto)
        {
            Retorno ret = new Retorno();
            StringBuilder str = new StringBuilder();
            StringBuilder valores = new StringBuilder();

            // The parameters are read from the current session under the key "ParametroLegado", so
            // an active principal with that item is required before the insert starts.
            IParametroLegado paramlegado = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IParametroLegado>("ParametroLegado");
            str.Append("fk_contagem, fk_produto, estoque_anterior, quantidade_balanco, status");
            valores.Append(objeto.Contagem.ToString() + ", ");
            // The product key is text, so it is quoted and escaped through EscaparTexto.
            valores.Append("'" + EscaparTexto(objeto.CodigoProduto) + "', ");
            // Replacing the comma turns a culture-formatted decimal such as 12,5 into 12.5, which
            // SQL reads as a number.
            valores.Append(objeto.EstoqueAnterior.ToString().Replace(",", ".") + ", ");
            valores.Append(objeto.QuantidadeBalanco.ToString().Replace(",", ".") + ", ");
            valores.Append(objeto.Status + "");

            try
            {
                ret = base.CriarRegistro(str.ToString(), valores.ToString(), false, false);
                if (!ret.Status)
                {
                    ret.Mensagem = "Não foi possível salvar o cadastro! Motivo: " + ret.Mensagem;
                }
                else
                {
                    ret.Mensagem = "Cadastro Salvo!";
                    objeto.Codigo = ret.CodigoRegistro;
                    // Children are saved only after the insert because they need the new
                    // objeto.Codigo as their parent key.
                    if (paramlegado.UtilizaEnderecoEstoque) { ManterVinculoEnderecoEstoque(objeto); }
                    if (objeto.ControlaRastreabilidade) { ManterVinculoRastreabilidade(objeto); }
                    // Writes 1 into produto.bloqueia_movimentacao for this product once the line
                    // and its children are saved.
                    Retorno retBloqueio = BloquearMovimentacaoProduto(1, objeto.CodigoProduto);
                    // The thrown message is caught below and comes back as Mensagem with Status
                    // false, replacing "Cadastro Salvo!".
                    if (!retBloqueio.Status) { throw new Exception(retBloqueio.Mensagem); }
                }

                return ret;
            }
            catch (Exception ex)
            {
                ret.Mensagem = ex.Message;
                ret.Status = false;
                return ret;
            }
        }
        /// <summary>
        /// Editar
        /// </summary>
        /// <param name="objeto">Objeto de Dominio</param>
        /// <returns>Objeto Retorno</returns>
        public override Retorno Editar(IBalancoContagemItem objeto)
        {
            Retorno ret = new Retorno();
            StringBuilder str = new StringBuilder();
            // With Editando true the stored quantity is replaced; otherwise the value is added.
            // For a stored 10 and QuantidadeBalanco 3, the first gives 3 and the second gives 13.
            str.Append("quantidade_balanco = " + (objeto.Editando ? objeto.QuantidadeBalanco.ToString().Replace(",", ".") : " quantidade_balanco + " + objeto.QuantidadeBalanco.ToString().Replace(",", ".")));

            try
            {
                ret = base.EditarRegistro(str.ToString(), objeto.Codigo, false, false);
                if (ret.Status)
                {
                    // Unlike Criar, both child lists are saved here without checking the parameter
                    // or the traceability flag. Each helper does nothing for an empty list.
                    ManterVinculoRastreabilidade(objeto);
                    ManterVinculoEnderecoEstoque(objeto);
                }
                return ret;
            }
            catch (Exception ex)
            {
                ret.Mensagem = ex.Message;
                ret.Status = false;
                return ret;
            }
        }

        /// <summary>
        /// Preenche o dominio com o objeto persistente
        /// </summary>
        /// <param name="cursor">Cursor</param>
        /// <returns>Objeto</returns>
        protected override IBalancoContagemItem PreencherDominioProblema(ICursor cursor)
        {
            IParametroLegado paramLegado = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IParametroLegado>("ParametroLegado");
            IBalancoContagemItem obj = new GalraRex.DominioProblema.Estoque.BalancoContagemItem();
            obj.Codigo = cursor.ObtenhaLongo("pk_id");
            obj.CodigoProduto = cursor.ObtenhaString("fk_produto");
            obj.DescricaoProduto = cursor.ObtenhaString("descricao");
            obj.UnidadeProduto = cursor.ObtenhaString("unidade");
            obj.Contagem = cursor.ObtenhaLongo("fk_contagem");
            obj.EstoqueAnterior = cursor.ObtenhaDouble("estoque_anterior");
            obj.QuantidadeBalanco = cursor.ObtenhaDouble("quantidade_balanco");
            // Both this flag and descricao/unidade come from the produto join, so only queries
            // shaped like ObterBalancoContagemItens can feed this method.
            obj.ControlaRastreabilidade = cursor.ObtenhaBoleano("controlar_rastreabilidade");

            if (paramLegado.UtilizaEnderecoEstoque) { obj.Enderecos = new MapeadorBalancoContagemItemEndEst().ObterContagensBalanco(obj.Codigo); }
            // Traceability is loaded directly on the line only when the line has no addresses.
            // With addresses, the entries belong to each address and are loaded by the address
            // mapper.
            if (obj.Enderecos.Count == 0 & obj.ControlaRastreabilidade)
            {
                obj.Rastreabilidades = new MapeadorBalancoContagemItemRast().ObterRastreabilidadesBalanco(obj.Codigo);
            }
            return obj;
        }

        #region Vinculo
        private void ManterVinculoRastreabilidade(IBalancoContagemItem item)
        {
            // Each entry is linked to this line, and entries with an empty Identificador are
            // skipped. An entry with a positive Codigo is edited; any other is created. The first
            // failure throws and stops the loop, so entries already saved stay saved.
            if (item.Rastreabilidades.Count > 0)
            {
                foreach (IBalancoContagemItemRast balanco in item.Rastreabilidades)
                {
                    MapeadorBalancoContagemItemRast mapeador = new MapeadorBalancoContagemItemRast();
                    balanco.ItemContagem = item.Codigo;
                    if (balanco.Identificador != "")
                    {
                        Retorno retVinculo;
                        if (balanco.Codigo > 0)
                        {
                            retVinculo = mapeador.Editar(balanco);
                        }
                        else
                        {
                            retVinculo = mapeador.Criar(balanco);
                        }
                        if (!retVinculo.Status) { throw new Exception(retVinculo.Mensagem); }
                    }
                }
            }
        }
        private void ManterVinculoEnderecoEstoque(IBalancoContagemItem item)
        {
            if (item.Enderecos.Count > 0)
            {
                foreach (IBalancoContagemItemEndEst end in item.Enderecos)
                {
                    MapeadorBalancoContagemItemEndEst mapeador = new MapeadorBalancoContagemItemEndEst();
                    end.CodigoItem = item.Codigo;
                    Retorno retVinculo = new Retorno(true);
                    // An existing address flagged Alterar is edited, which adds its quantity to
                    // the stored one. A new address with Codigo 0 is created. An existing address
                    // without Alterar is skipped, and retVinculo stays at its initial true.
                    if (end.Codigo > 0 & end.Alterar)
                    {
                        retVinculo = mapeador.Editar(end);
                    }
                    else
                    {
                        if (end.Codigo == 0)
                        {

                            retVinculo = mapeador.Criar(end);
                        }
                    }
                    if (!retVinculo.Status) { throw new Exception(retVinculo.Mensagem); }
                }

            }
        }

        #endregion

        /// <summary>
        /// Obtem os itens de um balanco de contagem
        /// </summary>
        /// <param name="contagem">Contagem</param>
        /// <returns>Itens da Contagem</returns>
        public List<IBalancoContagemItem> ObterBalancoContagemItens(long contagem)
        {
            List<IBalancoContagemItem> lista = new List<IBalancoContagemItem>();

            StringBuilder q = new StringBuilder();
            // Returns item.* plus the three product columns that PreencherDominioProblema reads.
            q.Append("SELECT item.*, descricao, unidade, controlar_rastreabilidade FROM tb_balanco_contagem_item item ");
            q.Append("INNER JOIN produto ON fk_produto = codigo ");
            q.Append("WHERE fk_contagem = " + contagem.ToString());
            try
            {
                ICursor cursor = base.ObtenhaComando(q.ToString()).ObtenhaCursor();
                if (cursor.ExisteProximo())
                {
                    while (cursor.Proximo())
                    {
                        lista.Add(PreencherDominioProblema(cursor));
                    }
                }

                return lista;
            }
            catch
            {
                // On an error, whatever rows were read before it are returned, so a failure looks
                // like an empty or shorter list.
                return lista;
            }
        }

        /// <summary>
        /// Obtem o item de um produto na contagem
        /// </summary>
        /// <param name="codigo">Codigo do Produto</param>
        /// <param name="contagem">Contagem</param>
        /// <returns>Item da Contagem</returns>
        public IBalancoContagemItem ObterProdutoContagem(string codigo, long contagem)
        {
            // When no row matches or the query fails, callers get a fresh BalancoContagemItem
            // rather than null.
            IBalancoContagemItem retorno = new GalraRex.DominioProblema.Estoque.BalancoContagemItem();

            StringBuilder q = new StringBuilder();
            q.Append("SELECT item.*, descricao, unidade, controlar_rastreabilidade FROM tb_balanco_contagem_item item ");
            q.Append("INNER JOIN produto ON fk_produto = codigo ");
            q.Append("WHERE fk_contagem = " + contagem.ToString());
            q.Append(" AND fk_produto = '" + EscaparTexto(codigo) + "'");
            try
            {
                ICursor cursor = base.ObtenhaComando(q.ToString()).ObtenhaCursor();
                if (cursor.ExisteProximo())
                {
                    // Only the first matching row is read.
                    cursor.Proximo();
                    retorno = PreencherDominioProblema(cursor);
                }

                return retorno;
            }
            catch
            {
                return retorno;
            }
        }

        /// <summary>
        /// Verifica se a quantidade da rastreabilidade da contagem esta fechando com a quantidade do produto
        /// </summary>
        /// <returns>bool true para possivel encerrar ou false para nao possivel</returns>
        public bool ValidarRastreabilidadesContagem(long item)
        {
            StringBuilder q = new StringBuilder();
            // For one line, the query sums its traceability quantities, which gives 0 when there
            // are none because of the LEFT JOIN and coalesce. HAVING keeps the row only when that
            // sum equals the line quantity rounded to 7 places. For example, a quantity of 10 with
            // entries 4 and 6 returns a row (true), while entries 4 and 5 return none (false). A
            // line with quantity 0 and no entries gives 0 = 0, which is true.
            q.Append(" SELECT coalesce(sum(bcir.quantidade_balanco), 0) as quantidade, fk_item_contagem, round(bci.quantidade_balanco, 7) as quantidade_balanco  ");
            q.Append(" FROM tb_balanco_contagem_item bci ");
            q.Append(" LEFT JOIN tb_balanco_contagem_item_rastreabilidade bcir ON fk_item_contagem = bci.pk_id ");
            q.Append(" WHERE bci.pk_id = " + item.ToString());
            q.Append(" GROUP BY fk_item_contagem, bci.quantidade_balanco ");
            q.Append(" HAVING Sum(coalesce(bcir.quantidade_balanco, 0)) = round(bci.quantidade_balanco, 7) ");
            try
            {
                ICursor cursor = base.ObtenhaComando(q.ToString()).ObtenhaCursor();
                if (cursor.ExisteProximo())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // A query error gives false, the same answer as a mismatch.
                return false;
            }
        }
        /// <summary>
        /// Obtem os itens e tbm os enderecos de um balanco de contagem
        /// </summary>
        /// <param name="endereco">Endereco de Estoque</param>
        /// <param name="contagem">Contagem</param>
        /// <returns>Itens da Contagem</returns>
        public List<IBalancoContagemItem> ObterBalancoContagemEnderecoItem(long endereco, long contagem)
        {
            List<IBalancoContagemItem> retorno = new List<IBalancoContagemItem>();

            StringBuilder q = new StringBuilder();
            // Lines are limited to one stock address, and ee.pk_id is aliased as endereco so the
            // address-count row's key can be read.
            q.Append("SELECT item.*, descricao, unidade, ee.quantidade, ee.pk_id as endereco, ee.quantidade_anterior FROM tb_balanco_contagem_item item ");
            q.Append("INNER JOIN produto ON fk_produto = codigo ");
            q.Append("INNER JOIN tb_balanco_contagem_item_end_estoque ee ON ee.fk_item_contagem = item.pk_id ");
            q.Append("WHERE fk_contagem = " + contagem.ToString() + " AND ee.fk_endereco_estoque = " + endereco.ToString());
            try
            {
                ICursor cursor = base.ObtenhaComando(q.ToString()).ObtenhaCursor();
                if (cursor.ExisteProximo())
                {
                    while (cursor.Proximo())
                    {
                        IBalancoContagemItem ret = new GalraRex.DominioProblema.Estoque.BalancoContagemItem();
                        ret.CodigoEndereco = cursor.ObtenhaLongo("endereco");
                        ret.Codigo = cursor.ObtenhaLongo("pk_id");
                        ret.CodigoProduto = cursor.ObtenhaString("fk_produto");
                        ret.DescricaoProduto = cursor.ObtenhaString("descricao");
                        ret.UnidadeProduto = cursor.ObtenhaString("unidade");
                        ret.Contagem = cursor.ObtenhaLongo("fk_contagem");
                        // Previous stock and counted quantity come from the address row, not from
                        // the line, so each result shows only what was counted at that address.
                        ret.EstoqueAnterior = cursor.ObtenhaDouble("quantidade_anterior");
                        ret.QuantidadeBalanco = cursor.ObtenhaDouble("quantidade");
                        // CodigoEndereco holds the address-count row key (ee.pk_id), which is the
                        // key that ObterRastreabilidades filters the link table by.
                        ret.Rastreabilidades = new MapeadorBalancoContagemItemEndEst().ObterRastreabilidades(ret.CodigoEndereco);
                        // All address rows of the line are loaded too, and not only the one that
                        // matched the filter.
                        ret.Enderecos = new MapeadorBalancoContagemItemEndEst().ObterContagensBalanco(ret.Codigo);
                        retorno.Add(ret);
                    }
                }

                return retorno;
            }
            catch
            {
                return retorno;
            }
        }
        /// <summary>
        /// Obtem o total de rastreabilidades da contagem
        /// </summary>
        /// <param name="contagem">Contagem</param>
        /// <returns>Total de Rastreabilidades</returns>
        public long ObterTotalRastreabilidades(long item, long contagem)
        {
            
            StringBuilder q = new StringBuilder();
            // Counts the traceability rows of every line of the given count, through the line's
            // fk_contagem.
            q.Append(" select count(*) as total from tb_balanco_contagem_item_rastreabilidade r ");
            q.Append(" INNER JOIN tb_balanco_contagem_item i ON r.fk_item_contagem = i.pk_id");
            q.Append(" WHERE i.fk_contagem = " + contagem.ToString());
            try
            {
                long total = 0;
                ICursor cursor = base.ObtenhaComando(q.ToString()).ObtenhaCursor();
                if (cursor.ExisteProximo())
                {
                    // count(*) yields a single row, so total ends up holding that value. It is 0
                    // when there are no rows or the query fails.
                    while (cursor.Proximo())
                    {
                        total = cursor.ObtenhaLongo("total");
                    }
                }

                return total;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Atualiza o status do produto por contagem
        /// </summary>
        public void AlterarStatusItem(long status, string codigo, long balanco)
        {
            StringBuilder q = new StringBuilder();
            q.Append("update tb_balanco_contagem_item ");
            // Sets the status of every line for this product in every count of the given audit,
            // through the subquery on tb_balanco_contagem.
            q.Append("set status = " + status.ToString() + " where pk_id in ");
            q.Append("(SELECT bci.pk_id as produto FROM tb_balanco_contagem_item bci ");
            q.Append("INNER JOIN tb_balanco_contagem bc ON bc.pk_id = bci.fk_contagem ");
            q.Append("WHERE bci.fk_produto = '" + EscaparTexto(codigo) + "' and bc.fk_balanco = " + balanco.ToString() + ")");
            try
            {
                int total = this.ObtenhaComando(q.ToString()).Execute();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Bloqueia ou libera a movimentacao do produto
        /// </summary>
        public Retorno BloquearMovimentacaoProduto(long bloqueio, string produto)
        {
            StringBuilder q = new StringBuilder();
            // The bloqueio value is written as-is, so 1 from Criar sets the block and another
            // value can set a different state.
            q.Append(" update produto set bloqueia_movimentacao = " + bloqueio.ToString());
            q.Append(" where codigo = '" + EscaparTexto(produto) + "'");
            try
            {
                // A failed block or release is returned to the caller, not thrown.
                int total = this.ObtenhaComando(q.ToString()).Execute();
                return new Retorno(true);
            }
            catch (Exception ex)
            {
                // The exception message is returned in the Retorno, so the caller decides whether
                // to abort. Criar does this by throwing.
                return new Retorno(false, ex.Message);
            }
        }

        private static string EscaparTexto(string valor)
        {
            // A null value becomes "", and each ' is doubled, so a code such as A'B becomes A''B
            // inside the quoted literal.
            return (valor ?? "").Replace("'", "''");
        }
    }
}
