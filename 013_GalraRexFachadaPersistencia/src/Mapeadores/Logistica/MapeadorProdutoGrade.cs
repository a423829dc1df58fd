/*
 * Searches products that use a size grade and turns each result row into a product object wrapped
 * in a proxy. ConsultaBase supplies a shared SELECT that ends in a WHERE clause. ObtenhaProdutos
 * and ObtenhaProduto append only AND conditions and, in some branches, an ORDER BY or LIMIT. Both
 * walk the cursor and pass each row to ObtenhaProdutoDaPosicaoAtual, which depends on the column
 * aliases chosen in ConsultaBase. ObtenhaDadosBasicosDosProdutos runs its own lighter query
 * without the size joins and fills simpler objects.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica;
using GalraRex.PrototipoCriador.Criadores.Metadados.Logistica;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;

namespace GalraRex.FachadaPersistencia.Mapeadores.Logistica
{
    public class MapeadorProdutoGrade : MapeadorAbstrato, IMapeadorProdutoGrade
    {
        /// <summary>
        /// Left empty; the mapper keeps no state to prepare.
        /// </summary>
        protected override void iniciar() {}

        /// <summary>
        /// Doubles apostrophes so user text can sit inside the quoted literals below; null turns
        /// into an empty string.
        /// </summary>
        private static string EscapeTexto(string texto)
        {
            return texto == null ? string.Empty : texto.Replace("'", "''");
        }

        /// <summary>
        /// ObtenhaProdutoDaPosicaoAtual reads the aliases chosen here, such as codigo_produto,
        /// fornecedor and grade, so renaming one means changing both. The INNER JOINs drop any
        /// product lacking a characteristic row, a size link, a grade size or a grade. grupo,
        /// fornecedor and fabricante are LEFT JOINs, so a missing one only yields nulls. DISTINCT
        /// collapses the repeats that arise when a characteristic has several sizes in one grade.
        /// The text ends in WHERE, so callers append conditions that start with AND.
        /// </summary>
        private string ConsultaBase()
        {
            StringBuilder textoSql = new StringBuilder();

            textoSql.Append(" SELECT DISTINCT PRD.codigo as codigo_produto, PRD.descricao as descricao_produto, PRD.inativo as inativo, ");
            textoSql.Append(" PRD.tipo as tipo_produto, PRD.marca as marca_produto, PRD.modelo as modelo_produto, ");
            textoSql.Append(" PRD.cor as cor_produto, PRD.preco_varejo as preco_varejo_produto, PRD.produto_fornecedor as referencia, ");
            textoSql.Append(" PRD.custo as custo_produto, PDG.codigo_fabricante as fabricante, ");
            textoSql.Append(" PDG.codigo_fornecedor as  fornecedor, PDG.codigo_caixa as caixa, GRD.grade_id as grade ");
            textoSql.Append(" FROM   produto PRD ");
            textoSql.Append(" LEFT JOIN grupo GRP ");
            textoSql.Append(" ON PRD.codigo_grupo = GRP.codigo ");
            textoSql.Append(" INNER JOIN cadastro_caracteristica PDG  ");
            textoSql.Append(" ON PRD.codigo = PDG.codigo_produto ");
            textoSql.Append(" LEFT JOIN fornecedor FRN ");
            textoSql.Append(" ON FRN.codigo = PDG.codigo_fornecedor ");
            textoSql.Append(" LEFT JOIN cadastro_fabricante FAB ");
            textoSql.Append(" ON FAB.codigo = PDG.codigo_fabricante ");
            textoSql.Append(" INNER JOIN cadastro_tamanhocaracteristica CTC ");
            textoSql.Append(" ON PDG.codigo = CTC.codigo_caract ");
            textoSql.Append(" INNER JOIN movimento_grade TAM ");
            textoSql.Append(" ON CTC.codigo_tamanho = TAM.codigo ");
            textoSql.Append(" INNER JOIN cad_grade GRD ");
            textoSql.Append(" ON TAM.movg_cadg_id = GRD.grade_id ");
            textoSql.Append(" WHERE PRD.utiliza_grade = 1 ");

            return textoSql.ToString();
        }

        public IList<IProdutoGrade> ObtenhaProdutos(string valor, EFiltrosPesquisa filtro,
            bool buscarInativos)
        {
            StringBuilder sqlBase = new StringBuilder();

            sqlBase.Append(ConsultaBase());

            // Unless inactive products are requested, those with inativo equal to 1 are excluded;
            // this AND is added before the filter so it applies to every branch.
            if (!buscarInativos)
                sqlBase.Append(" AND PRD.inativo <> 1 ");

            // valor must not be null, since Trim is called on it. A blank or whitespace-only value
            // ignores the filter and lists every product ordered by code. Only this branch and the
            // final else add an ORDER BY.
            if (string.IsNullOrEmpty(valor.Trim()))
            {
                sqlBase.Append(" ORDER BY PRD.codigo ");
            }
            else if (filtro.Equals(EFiltrosPesquisa.Codigo))
            {
                // Text filters uppercase both the value and the column and match the value
                // anywhere as a substring: valor "cam" with Descricao becomes UPPER(PRD.descricao)
                // LIKE '%CAM%'.
                sqlBase.Append(string.Format(" AND UPPER(PRD.codigo) LIKE '%{0}%' ", EscapeTexto(valor.ToUpper())));
            }
            else if (filtro.Equals(EFiltrosPesquisa.Descricao))
            {
                sqlBase.Append(string.Format(" AND UPPER(PRD.descricao) LIKE '%{0}%' ", EscapeTexto(valor.ToUpper())));
            }
            else if (filtro.Equals(EFiltrosPesquisa.Referencia))
            {
                // Reference is the one text filter matched exactly, still case-insensitively,
                // rather than as a substring.
                sqlBase.Append(string.Format(" AND UPPER(PRD.produto_fornecedor) = '{0}' ", EscapeTexto(valor.ToUpper())));
            }
            else if (filtro.Equals(EFiltrosPesquisa.CodigoGrupo))
            {
                sqlBase.Append(string.Format(" AND UPPER(GRP.codigo) LIKE '%{0}%' ", EscapeTexto(valor.ToUpper())));
            }
            else if (filtro.Equals(EFiltrosPesquisa.NomeGrupo))
            {
                sqlBase.Append(string.Format(" AND UPPER(GRP.nome) LIKE '%{0}%' ", EscapeTexto(valor.ToUpper())));
            }
            else if (filtro.Equals(EFiltrosPesquisa.CodigoBarra))
            {
                // Matches the product whose code is listed for this barcode in codigo_barras, or
                // whose own code equals the value. The subquery takes one code if the barcode
                // repeats, and the outer LIMIT 1 returns at most one product.
                sqlBase.Append(" AND ((PRD.codigo = (SELECT codigo ");
                sqlBase.Append("                    FROM codigo_barras ");
                sqlBase.Append(string.Format("      WHERE codigo_barras = '{0}' LIMIT 1)) ", EscapeTexto(valor.ToUpper())));
                sqlBase.Append("       OR ");
                sqlBase.Append(string.Format("      (PRD.codigo = '{0}')) LIMIT 1 ", EscapeTexto(valor.ToUpper())));   
            }
            else if (filtro.Equals(EFiltrosPesquisa.Marca))
            {
                sqlBase.Append(string.Format(" AND UPPER(FAB.nome_fabricante) LIKE '%{0}%' ", EscapeTexto(valor.ToUpper())));
            }
            else if (filtro.Equals(EFiltrosPesquisa.Fornecedor))
            {
                // The two alternatives are wrapped in parentheses so the OR stays inside the
                // preceding AND conditions instead of widening the whole WHERE; a match on either
                // supplier name counts.
                sqlBase.Append(string.Format(" AND (UPPER(FRN.razao_social) LIKE '%{0}%' ", EscapeTexto(valor.ToUpper())));
                sqlBase.Append(string.Format(" OR UPPER(FRN.nome_fantasia) LIKE '%{0}%') ", EscapeTexto(valor.ToUpper())));
            }
            else
            {
                // A filter with no branch above adds no condition, so every product passing the
                // earlier checks is returned, ordered by code.
                sqlBase.Append(" ORDER BY PRD.codigo ");
            }

            ICursor cursor = ObtenhaComando(sqlBase.ToString()).ObtenhaCursor(500);
            IList<IProdutoGrade> retorno = new List<IProdutoGrade>();
            IProdutoGrade produto = null;

            // The using block disposes the cursor after the rows are read, even if mapping a row
            // throws; an empty result gives an empty list, not null.
            using (cursor)
            {
                while (cursor.Proximo())
                {
                    produto = ObtenhaProdutoDaPosicaoAtual(cursor);
                    retorno.Add(produto);
                }
            }

            return retorno;
        }

        /// <summary>
        /// Exact match on product code. Returns null when no row matches; when the joins yield
        /// several rows for the code, for example more than one grade, only the first is mapped.
        /// </summary>
        public IProdutoGrade ObtenhaProduto(string codigo, bool trazerSeInativo)
        {
            StringBuilder sqlBase = new StringBuilder();

            sqlBase.Append(ConsultaBase());
            sqlBase.Append(string.Format(" AND PRD.codigo = '{0}' ", EscapeTexto(codigo)));

            if (!trazerSeInativo)
                sqlBase.Append(" AND PRD.inativo <> 1 ");

            ICursor cursor = ObtenhaComando(sqlBase.ToString()).ObtenhaCursor(500);

            IProdutoGrade produtoGrade = null;

            using (cursor)
            {
                if (cursor.Proximo())
                {
                    produtoGrade = ObtenhaProdutoDaPosicaoAtual(cursor);
                }
            }

            return produtoGrade;
        }

        /// <summary>
        /// Reads reference, code, description, status and supplier trade name for all grade
        /// products. It has no size or grade joins and no DISTINCT, so a product with several
        /// characteristic rows appears once per row. Results are sorted by reference, then
        /// supplier, and inactive products are included and flagged through Inativo.
        /// </summary>
        public IList<IProdutoGradeSimples> ObtenhaDadosBasicosDosProdutos()
        {
            StringBuilder sqlBase = new StringBuilder();

            sqlBase.Append(" SELECT PRD.produto_fornecedor as referencia, PRD.codigo as codigo, ");
            sqlBase.Append(" PRD.descricao as descricao, PRD.inativo as inativo, FRN.nome_fantasia as fornecedor ");
            sqlBase.Append(" FROM   produto PRD ");
            sqlBase.Append(" INNER JOIN cadastro_caracteristica PDG ");
            sqlBase.Append(" ON PRD.codigo = PDG.codigo_produto ");
            sqlBase.Append(" LEFT JOIN fornecedor FRN ");
            sqlBase.Append(" ON FRN.codigo = PDG.codigo_fornecedor ");
            sqlBase.Append(" WHERE PRD.utiliza_grade = 1 ");
            sqlBase.Append(" ORDER BY referencia, fornecedor ");

            ICursor cursor = ObtenhaComando(sqlBase.ToString()).ObtenhaCursor(500);
            IList<IProdutoGradeSimples> retorno = new List<IProdutoGradeSimples>();
            IProdutoGradeSimples produto = null;

            using (cursor)
            {
                while (cursor.Proximo())
                {
                    produto = CriadorConceitosProduto.CrieProdutoSimples();
                    produto.Referencia = cursor.ObtenhaString("referencia");
                    produto.Codigo = cursor.ObtenhaString("codigo");
                    produto.Descricao = cursor.ObtenhaString("descricao");
                    produto.NomeFornecedor = cursor.ObtenhaString("fornecedor");
                    // inativo is stored as a number; only 1 counts as inactive, and any other
                    // value as active.
                    produto.Inativo = cursor.ObtenhaInteiro("inativo") == 1;
                    retorno.Add(produto);
                }
            }

            return retorno;
        }

        /// <summary>
        /// Shortcut that includes inactive products.
        /// </summary>
        public IProdutoGrade ObtenhaProduto(string codigo)
        {
            return ObtenhaProduto(codigo, true);
        }

        /// <summary>
        /// Reads only the current row, so the caller must have moved the cursor with Proximo. Plain
        /// columns go onto the product, which is then wrapped. The four foreign codes (supplier,
        /// manufacturer, grade, box) are set on the wrapper, and callers receive the wrapper rather
        /// than the inner object.
        /// </summary>
        private IProdutoGrade ObtenhaProdutoDaPosicaoAtual(ICursor cursor)
        {
            IProdutoGrade produtoGrade = CriadorConceitosProduto.Crie();

            produtoGrade.Codigo = cursor.ObtenhaString("codigo_produto");
            produtoGrade.Nome = cursor.ObtenhaString("descricao_produto");
            produtoGrade.Tipo = cursor.ObtenhaString("tipo_produto");
            produtoGrade.Marca = cursor.ObtenhaString("marca_produto");
            produtoGrade.Modelo = cursor.ObtenhaString("modelo_produto");
            produtoGrade.Cor = cursor.ObtenhaString("cor_produto");
            produtoGrade.PrecoVarejo = cursor.ObtenhaDecimal("preco_varejo_produto");
            produtoGrade.Custo = cursor.ObtenhaDecimal("custo_produto");
            produtoGrade.Referencia = cursor.ObtenhaString("referencia");
            produtoGrade.Inativo = cursor.ObtenhaInteiro("inativo") == 1;

            IProdutoGradeVirtualProxy produtoGradeVirtualProxy = CriadorConceitosProduto.CrieVirtualProxy(produtoGrade);

            produtoGradeVirtualProxy.CodigoFornecedor = cursor.ObtenhaLongo("fornecedor");
            produtoGradeVirtualProxy.CodigoFabricante = cursor.ObtenhaLongo("fabricante");
            produtoGradeVirtualProxy.CodigoGrade = cursor.ObtenhaLongo("grade");
            produtoGradeVirtualProxy.CodigoCaixa = cursor.ObtenhaLongo("caixa");
            
            return produtoGradeVirtualProxy;
        }
    }
}
