/*
 * Builds a two-level report of outbound invoice sales grouped by stock address.
 * ObterVendasEnderecoEstoque runs one grouped query per product and unit over the emission-date
 * range, with optional client, product and address filters. For each resulting row it calls
 * ObterItensVendasEnderecoEstoque, which sums the same lines again by stock address. The SQL text
 * is built by concatenation, with Texto and Numero shaping each value first. Cursor column names
 * must match the aliases in each SELECT list.
 */
namespace GalraRex.FachadaPersistencia.Mapeadores.Relatorios;

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;

using GalraRex.DominioProblema.Relatorios.EnderecoEstoque;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Persistencia.ConexaoBancoDados;

public class MapeadorRelatoriosEnderecoEstoque : MapeadorAbstrato
{
    protected override void iniciar()
    {

    }

    /// <summary>
    /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
    /// becomes O''Neil; Convert.ToString turns null into an empty string.
    /// </summary>
    private static string Texto(object valor)
    {
        return Convert.ToString(valor).Replace("'", "''");
    }

    /// <summary>
    /// Emits an integer in invariant form, or "0" when parsing fails. For example, " 42" gives "42"
    /// because NumberStyles.Integer allows surrounding whitespace and a sign, while "12a" or a
    /// value beyond the range of long gives "0".
    /// </summary>
    private static string Numero(string valor)
    {
        long numero;
        return long.TryParse(valor, NumberStyles.Integer, CultureInfo.InvariantCulture, out numero) ? numero.ToString(CultureInfo.InvariantCulture) : "0";
    }

    /// <summary>
    /// Returns one row per stock address for a single product and unit. An invoice line linked to
    /// two addresses is counted in both groups.
    /// </summary>
    private List<VendasPorEnderecoEstoqueItem> ObterItensVendasEnderecoEstoque(ImpressaoVendasPorEnderecoEstoque impressao, string produto, string unidade)
    {
        List<VendasPorEnderecoEstoqueItem> lista = new List<VendasPorEnderecoEstoqueItem>();
        StringBuilder comandoSql = new StringBuilder();

        // Each line's quantity is divided by its conversion factor before summing, so a quantity
        // of 12 with a factor of 6 adds 2. The alias valot_total is the name read back when the
        // row is loaded.
        comandoSql.Append("SELECT EE.pk_endereco_estoque,EE.descricao,SUM(MNFS.quantidade/mnfs.fator_conversao) AS quantidade,SUM(MNFS.valor_unitario) AS valor_unitario,SUM(MNFS.desconto_produto) AS desconto,SUM(MNFS.valor_total) AS valot_total ");
        comandoSql.Append("FROM movimento_cabecalho_nota_fiscal_saida AS MCNFS INNER JOIN ");
        comandoSql.Append("     movimento_nota_fiscal_saida AS MNFS ON MCNFS.sequencia = MNFS.sequencia INNER JOIN ");
        comandoSql.Append("     tb_movimento_endereco_estoque AS MEE ON MNFS.pk_codigo = MEE.fk_item_saida INNER JOIN ");
        comandoSql.Append("     tb_endereco_estoque AS EE ON MEE.fk_endereco_estoque = EE.pk_endereco_estoque ");
        // BETWEEN includes both end dates. The product and unit come from the outer row, which
        // ties this breakdown to that product group.
        comandoSql.Append("WHERE MNFS.data_de_emissao BETWEEN '" + Texto(impressao.DataInicial) + "' AND '" + Texto(impressao.DataFinal) + "' AND MNFS.codigo_do_produto = '" + Texto(produto) + "' AND MNFS.unidade = '" + Texto(unidade) + "' ");

        // Each filter applies only when its field differs from the empty string; these three
        // checks must select the same items as the outer query so the breakdown sums match the
        // product totals.
        if (impressao.CodigoCliente != "")
            comandoSql.Append(" AND MCNFS.codigo_do_cliente =" + Numero(impressao.CodigoCliente) + " ");
        if (impressao.CodigoProduto != "")
            comandoSql.Append(" AND MNFS.codigo_do_produto = '" + Texto(impressao.CodigoProduto) + "' ");
        if (impressao.CodigoEnderecoEstoque != "")
            comandoSql.Append(" AND MEE.fk_endereco_estoque = " + Numero(impressao.CodigoEnderecoEstoque) + " ");

        comandoSql.Append("GROUP BY EE.pk_endereco_estoque,EE.descricao ");

        // No ORDER BY is given, so the order of the address rows is not defined.
        using (ICursor cursor = this.ObtenhaComando(comandoSql.ToString()).ObtenhaCursor())
        {
            while (cursor.Proximo())
            {
                VendasPorEnderecoEstoqueItem item = new VendasPorEnderecoEstoqueItem();
                item.CodigoEndereco = cursor.ObtenhaLongo("pk_endereco_estoque");
                item.DescricaoEndereco = cursor.ObtenhaString("descricao");
                item.Quantidade = cursor.ObtenhaDouble("quantidade");
                item.ValorUnitario = cursor.ObtenhaDouble("valor_unitario");
                item.Desconto = cursor.ObtenhaDouble("desconto");
                item.ValorTotal = cursor.ObtenhaDouble("valot_total");
                lista.Add(item);
            }
        }

        return lista;
    }

    /// <summary>
    /// A null filter field is not equal to "", so its clause is still added; Numero then yields 0
    /// and Texto yields an empty literal.
    /// </summary>
    public List<VendasPorEnderecoEstoque> ObterVendasEnderecoEstoque(ImpressaoVendasPorEnderecoEstoque impressao)
	{
        List<VendasPorEnderecoEstoque> lista = new List<VendasPorEnderecoEstoque>();
        StringBuilder comandoSql = new StringBuilder();

        comandoSql.Append("SELECT MNFS.codigo_do_produto,PRO.descricao,MNFS.unidade,SUM(MNFS.quantidade/MNFS.fator_conversao) AS quantidade,SUM(MNFS.valor_unitario) AS valor_unitario,SUM(MNFS.desconto_produto) AS desconto_produto,SUM(MNFS.valor_total) AS valor_total ");
        comandoSql.Append("FROM movimento_cabecalho_nota_fiscal_saida AS MCNFS INNER JOIN ");
        comandoSql.Append("     movimento_nota_fiscal_saida AS MNFS ON MCNFS.sequencia = MNFS.sequencia INNER JOIN ");
        // DISTINCT keeps each invoice line once even when it is linked to several addresses, so
        // the product totals are not multiplied. Lines with no address link are dropped by the
        // inner join.
        comandoSql.Append("     (SELECT DISTINCT fk_item_saida FROM tb_movimento_endereco_estoque) AS MEE ON MNFS.pk_codigo = MEE.fk_item_saida INNER JOIN ");
        comandoSql.Append("     produto AS PRO ON PRO.codigo = MNFS.codigo_do_produto ");
        comandoSql.Append("WHERE MNFS.data_de_emissao BETWEEN '" + Texto(impressao.DataInicial) + "' AND '" + Texto(impressao.DataFinal) + "' ");

        if (impressao.CodigoCliente != "")
            comandoSql.Append(" AND MCNFS.codigo_do_cliente =" + Numero(impressao.CodigoCliente) + " ");
        if (impressao.CodigoProduto != "")
            comandoSql.Append(" AND MNFS.codigo_do_produto = '" + Texto(impressao.CodigoProduto) + "' ");
        // EXISTS filters by address without joining address rows, so totals stay one per invoice
        // line.
        if (impressao.CodigoEnderecoEstoque != "")
            comandoSql.Append(" AND EXISTS (SELECT 1 FROM tb_movimento_endereco_estoque AS MEEF WHERE MEEF.fk_item_saida = MNFS.pk_codigo AND MEEF.fk_endereco_estoque = " + Numero(impressao.CodigoEnderecoEstoque) + ") ");

        comandoSql.Append("GROUP BY MNFS.codigo_do_produto,PRO.descricao,MNFS.unidade ");
        comandoSql.Append("ORDER BY MNFS.codigo_do_produto ");

        using (ICursor cursor = this.ObtenhaComando(comandoSql.ToString()).ObtenhaCursor())
        {
            while (cursor.Proximo())
            {
                VendasPorEnderecoEstoque vendasPorEndereco = new VendasPorEnderecoEstoque();
                vendasPorEndereco.CodigoProduto = cursor.ObtenhaString("codigo_do_produto");
                vendasPorEndereco.DescricaoProduto = cursor.ObtenhaString("descricao");
                vendasPorEndereco.Unidade = cursor.ObtenhaString("unidade");
                vendasPorEndereco.Quantidade = cursor.ObtenhaDouble("quantidade");
                vendasPorEndereco.ValorUnitario = cursor.ObtenhaDouble("valor_unitario");
                vendasPorEndereco.Desconto = cursor.ObtenhaDouble("desconto_produto");
                vendasPorEndereco.ValorTotal = cursor.ObtenhaDouble("valor_total");
                // This runs one extra query per product row while the outer cursor is still open,
                // and it passes the same impressao so that both levels apply identical filters.
                vendasPorEndereco.Itens = this.ObterItensVendasEnderecoEstoque(impressao, vendasPorEndereco.CodigoProduto, vendasPorEndereco.Unidade);
                lista.Add(vendasPorEndereco);
            }
        }

        return lista;
    }
}
