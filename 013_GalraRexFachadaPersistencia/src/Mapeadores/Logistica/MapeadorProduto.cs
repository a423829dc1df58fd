/*
 * Maps product rows between the relational store and the product domain objects, building SQL text
 * by hand and reading results through ICursor. Each lookup concatenates a query, runs it with
 * ObtenhaComando, and walks the cursor into one of several fill methods, each of which expects the
 * exact column names or aliases of its own query. Text values are passed through EscaparAspas
 * before they are embedded in quoted literals. Kit lookups run a nested second query for the
 * components while the kit's cursor is still open, and each tax registration is fetched per row
 * through a separate mapper.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GalraRex.DominioProblema.Consultas;
using GalraRex.DominioProblema.Logistica;

using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Tributacao;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tributacao;
using GalraRex.PrototipoCriador.Criadores.Metadados.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;
using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.FachadaPersistencia.Mapeadores.Logistica
{
    public class MapeadorProduto : MapeadorCRUD<Produto>, IMapeadorProduto
    {
        #region Construtor
        /// <summary>
        /// Tabela is also read directly by ObterProdutosCompleto for its FROM clause, so changing
        /// it changes that query too.
        /// </summary>
        public MapeadorProduto()
        {
            Tabela = "produto";
            CampoIdentificador = "codigo";
            IdentificadorString = true;
        }
        #endregion

        #region IMapeadorCRUD<Produto> Members

        public override Retorno Criar(Produto objeto)
        {
            return new Retorno(false, "");
        }

        public override Retorno Editar(Produto objeto)
        {
            return new Retorno(false, "");
        }

        /// <summary>
        /// Reads the plain product shape; the unit symbol comes from a column named "unidade",
        /// unlike the "sigla_unidade" alias used by the unit-aware fill. It relies on a new Produto
        /// already holding a Unidade object, since it sets Unidade fields without creating one.
        /// </summary>
        protected override Produto PreencherDominioProblema(ICursor cursor)
        {
            Produto produto = new Produto();
            produto.Codigo = cursor.ObtenhaString("codigo");
            produto.Nome = cursor.ObtenhaString("descricao");
            produto.ControlaRastreabilidade = cursor.ObtenhaBoleano("controlar_rastreabilidade");
            produto.Unidade.Codigo = cursor.ObtenhaLongo("codigo_unidade");
            produto.Unidade.Sigla = cursor.ObtenhaString("unidade");
            return produto;
        }

        /// <summary>
        /// Column names here match the aliases produced by ObterProdutoComUnidade (nome_unidade,
        /// sigla_unidade), so renaming an alias there requires the same change here.
        /// </summary>
        protected Produto PreencherDominioProblemaComUnidades(ICursor cursor)
        {
            Produto produto = new Produto();
            produto.Codigo = cursor.ObtenhaString("codigo");
            produto.Nome = cursor.ObtenhaString("descricao");
            produto.PrecoVarejo = cursor.ObtenhaDecimal("preco_varejo");
            produto.PrecoAtacado = cursor.ObtenhaDecimal("preco_atacado");
            produto.Custo = cursor.ObtenhaDecimal("custo");
            produto.CustoMedio = cursor.ObtenhaDecimal("custo_medio");
            produto.ControlaRastreabilidade = cursor.ObtenhaBoleano("controlar_rastreabilidade");
            produto.Unidade.Codigo = cursor.ObtenhaLongo("codigo_unidade");
            produto.Unidade.Sigla = cursor.ObtenhaString("sigla_unidade");
            produto.Unidade.Nome = cursor.ObtenhaString("nome_unidade");
            return produto;
        }

        /// <summary>
        /// Expects the row shape of ObterProdutosCompleto; "MarcaProduto" is the alias given there
        /// to the joined brand description.
        /// </summary>
        protected Produto PreencherDominioProblemaCompleto(ICursor cursor)
        {
            Produto produto = new Produto();
            produto.Codigo = cursor.ObtenhaString("codigo");
            produto.Nome = cursor.ObtenhaString("descricao");
            produto.PrecoVarejo = cursor.ObtenhaDecimal("preco_varejo");
            produto.PrecoAtacado = cursor.ObtenhaDecimal("preco_atacado");
            produto.Marca = cursor.ObtenhaString("MarcaProduto");
            return produto;
        }

        #endregion

        #region Métodos ISISTEMA

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'Neil
        /// becomes O''Neil. A null stays null, which string concatenation then renders as nothing
        /// between the quotes.
        /// </summary>
        private static string EscaparAspas(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Builds a domain product through CriadorConceitosProduto and copies the columns selected
        /// by Consultar, ObtenhaTodos and ObtenhaProdutosPeloTipo; those three queries must keep
        /// selecting every column read here.
        /// </summary>
        private IProduto ObtenhaBMOProduto(ICursor dr)
        {
            IProduto produto = CriadorConceitosProduto.CrieProduto();

            produto.Codigo = dr.ObtenhaString("codigo");
            produto.Nome = dr.ObtenhaString("descricao");
            produto.Tipo = dr.ObtenhaString("tipo");
            // The stored industria_revenda text is turned back into an ETipoProduto, the reverse
            // of the Id written into the filter by ObtenhaProdutosPeloTipo.
            produto.ETipoProduto = ETipoProduto.ObtenhaItem(dr.ObtenhaString("industria_revenda"));
            produto.Marca = dr.ObtenhaString("marca");
            produto.Modelo = dr.ObtenhaString("modelo");
            produto.Cor = dr.ObtenhaString("cor");
            produto.CodificacaoFiscal = dr.ObtenhaString("codificacao_fiscal");
            produto.PrecoVarejo = dr.ObtenhaDecimal("preco_varejo");
            produto.CodigoListaServico = dr.ObtenhaInteiro("codigo_lista_servico");
            // Runs a further lookup for the tax registration on every row, so reading N products
            // issues N extra tax-registration queries.
            produto.CadastroTributacao = GetMapeadorCadastroTributacao()
                .ObtenhaCadastroTributacao(dr.ObtenhaLongo("fk_cadastrotributacao"));

            return produto;
        }


        /// <summary>
        /// Asks the tax mapper factory for a mapper on each call rather than holding one in a
        /// field.
        /// </summary>
        private IMapeadorCadastroTributacao GetMapeadorCadastroTributacao()
        {
            return CriadorMapeadorConceitosTributacao.CrieMapeadorCadastroTributacao();
        }

        /// <summary>
        /// Returns the product with its unit name and symbol, or an empty new Produto when no row
        /// matches or anything fails. Because of the inner join, a product whose codigo_unidade has
        /// no row in cadastro_unidades is also reported as an empty Produto.
        /// </summary>
        public Produto ObterProdutoComUnidade(string codigo)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("select pd.codigo, pd.descricao, pd.preco_varejo, pd.preco_atacado, pd.codigo_unidade, u.descricao as nome_unidade, ");
            sql.Append("u.unidade as sigla_unidade, pd.custo, pd.custo_medio, pd.controlar_rastreabilidade ");
            sql.Append(" from produto pd");
            sql.Append(" inner join cadastro_unidades u on u.codigo = pd.codigo_unidade ");
            sql.Append(" where pd.codigo = '" + EscaparAspas(codigo) + "' ");

            try
            {
                using (ICursor dr = ObtenhaComando(sql.ToString()).ObtenhaCursor())
                {
                    // ExisteProximo is checked first and then Proximo moves onto the row, so only
                    // the first matching row is read.
                    if (dr.ExisteProximo())
                    {
                        dr.Proximo();
                        return PreencherDominioProblemaComUnidades(dr);
                    }
                }
            }
            catch
            {
                return new Produto();
            }
            return new Produto();

        }

        /// <summary>
        /// Returns null when no row has this code; database errors are not caught here and reach
        /// the caller.
        /// </summary>
        public IProduto Consultar(string codigo)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT codigo, descricao, tipo, modelo, marca, cor, codificacao_fiscal, preco_varejo, fk_cadastrotributacao, codigo_lista_servico,industria_revenda ");
            sql.Append("FROM produto ");
            sql.Append("WHERE codigo = '" + EscaparAspas(codigo) + "'");
            using (ICursor dr = ObtenhaComando(sql.ToString()).ObtenhaCursor(500))
            {
                IProduto produto = null;
                if (dr.Proximo())
                    produto = ObtenhaBMOProduto(dr);
                return produto;
            }
        }

        /// <summary>
        /// Returns every product ordered by code, or an empty list when the table has none.
        /// </summary>
        public IList<IProduto> ObtenhaTodos()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT codigo, descricao, tipo, modelo, marca, cor, codificacao_fiscal, preco_varejo,fk_cadastrotributacao,codigo_lista_servico,industria_revenda ");
            sql.Append("FROM produto ORDER BY codigo");
            using (ICursor dr = ObtenhaComando(sql.ToString()).ObtenhaCursor(500))
            {
                IList<IProduto> produtos = new List<IProduto>();
                while (dr.Proximo())
                {
                    produtos.Add(ObtenhaBMOProduto(dr));
                }
                return produtos;
            }
        }

        /// <summary>
        /// Inside this method the name ETipoProduto refers to the parameter, so ETipoProduto.Id is
        /// the chosen type's identifier compared as a text literal against industria_revenda.
        /// </summary>
        public IList<IProduto> ObtenhaProdutosPeloTipo(ETipoProduto ETipoProduto)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT codigo, descricao, tipo, modelo, marca, cor, codificacao_fiscal, preco_varejo,fk_cadastrotributacao,codigo_lista_servico,industria_revenda ");
            sql.Append("FROM produto where industria_revenda = '" + ETipoProduto.Id + "'" + "  ORDER BY codigo");

            IList<IProduto> ListaProdutos = new List<IProduto>();
            using (ICursor dr = ObtenhaComando(sql.ToString()).ObtenhaCursor(500))
            {

                while (dr.Proximo())
                {
                    ListaProdutos.Add(ObtenhaBMOProduto(dr));
                }
            }
            return ListaProdutos;
        }


        /// <summary>
        /// Writes only codificacao_fiscal for the given products in one UPDATE. For products A and
        /// B with codes x and y the statement becomes: UPDATE produto p SET codificacao_fiscal =
        /// CASE p.codigo WHEN 'A' THEN 'x' WHEN 'B' THEN 'y' END WHERE p.codigo IN ('A','B'). If a
        /// code repeats, SQL CASE picks its first WHEN.
        /// </summary>
        public void Salve(IList<IProduto> listaProdutos)
        {
            StringBuilder caseSql = new StringBuilder("UPDATE produto p "
                                         + "SET codificacao_fiscal = " + "CASE p.codigo");

            StringBuilder whereSql = new StringBuilder("WHERE p.codigo IN (");

            foreach (IProduto produto in listaProdutos)
            {
                caseSql.Append(" WHEN '")
                        .Append(EscaparAspas(produto.Codigo))
                        .Append("' THEN '")
                        .Append(EscaparAspas(produto.CodificacaoFiscal))
                        .Append("' ");
                whereSql.Append("'")
                        .Append(EscaparAspas(produto.Codigo))
                        .Append("',");

            }

            // Drops the comma left after the last code in the IN list.
            whereSql.Remove(whereSql.Length - 1, 1);

            caseSql.Append(" END ")
                    .Append(whereSql)
                    .Append(")");

            try
            {
                ObtenhaComando(caseSql.ToString()).Execute();
            }
            catch (Exception erro)
            {
                // The new exception carries only the innermost message as text; the original
                // exception is not attached as its inner exception.
                throw new Exception("Não foi possivel atualizar os dados dos NCMs nos produtos, devido a \r\n" +
                                   (erro.InnerException != null ? erro.InnerException.GetBaseException().Message : erro.Message));
            }
        }

        /// <summary>
        /// Obtem uma lista de produtos filtrando por codigo, nome,
        /// referencia, grupo, codigo de barras, marca ou fornecedor.
        /// </summary>
        public IList<IProduto> ObtenhaProdutos(string valor, EFiltrosPesquisa filtro)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                sql = ConcatenaDadospesquisa(valor, filtro);

                using (ICursor dr = ObtenhaComando(sql.ToString()).ObtenhaCursor())
                {
                    IList<IProduto> lista = new List<IProduto>();
                    IProduto produto = null;
                    while (dr.Proximo())
                    {
                        produto = CriadorConceitosProduto.CrieProduto();
                        produto.Codigo = dr.ObtenhaString("codigo");
                        produto.Nome = dr.ObtenhaString("descricao");
                        produto.PrecoVarejo = dr.ObtenhaDecimal("preco_varejo");
                        produto.Inativo = dr.ObtenhaInteiro("inativo") == 1;
                        produto.Embalagem = dr.ObtenhaDecimal("embalagem");
                        produto.BloqueioEmbalagem = dr.ObtenhaInteiro("bloqueio_embalagem") == 1;
                        lista.Add(produto);
                    }
                    return lista;
                }
            }
            catch (Exception erro)
            {
                throw new Exception("Inconsistencia busca de produtos \r\n" +
                                   (erro.InnerException != null ? erro.InnerException.GetBaseException().Message : erro.Message));
            }
        }

        /// <summary>
        /// Builds the search SELECT from two parts: sqlJoin for extra joins needed by some filters
        /// and sqlWhere for conditions, both placed after the fixed FROM and joins. For valor
        /// "abc", filtro Descricao and Buscainativos false the tail is: WHERE PRD.codigo &lt;&gt;
        /// '' AND PRD.inativo &lt;&gt; 1 AND UPPER(PRD.descricao) LIKE '%ABC%'. valor must not be
        /// null, because Trim is called on it.
        /// </summary>
        private static StringBuilder ConcatenaDadospesquisa(string valor, EFiltrosPesquisa filtro)
        {
            StringBuilder sqlJoin = new StringBuilder();
            StringBuilder sqlWhere = new StringBuilder();

            // Added first, so the inactive exclusion applies to every filter, including the
            // blank-value case.
            if (!filtro.Buscainativos)
                sqlWhere.Append(" AND PRD.inativo <> 1 ");

            // A blank value only sorts by code and adds no text condition, so the result is every
            // product left by the inactive filter.
            if (String.IsNullOrEmpty(valor.Trim()))
            {
                sqlWhere.Append(" ORDER BY PRD.codigo ");
            }
            else
            {

                // Each branch upper-cases the value and compares it with an UPPER column, giving a
                // case-insensitive match; only the filtered branches leave the result without an
                // ORDER BY.
                if (filtro.Equals(EFiltrosPesquisa.Codigo))
                    sqlWhere.Append(" AND UPPER(PRD.codigo) LIKE '%" + EscaparAspas(valor.ToUpper()) + "%' ");
                //se for para buscar por nome/descrição, apenas
                else if (filtro.Equals(EFiltrosPesquisa.Descricao))
                    sqlWhere.Append(" AND UPPER(PRD.descricao) LIKE '%" + EscaparAspas(valor.ToUpper()) + "%' ");
                // se for para buscar por referência, apenas
                else if (filtro.Equals(EFiltrosPesquisa.Referencia))
                    sqlWhere.Append(" AND UPPER(PRD.produto_fornecedor) = '" + EscaparAspas(valor.ToUpper()) + "' ");
                // se for para buscar por codigo do grupo, apenas
                else if (filtro.Equals(EFiltrosPesquisa.CodigoGrupo))
                    sqlWhere.Append(" AND UPPER(GRP.codigo) LIKE '%" + EscaparAspas(valor.ToUpper()) + "%' ");
                // se for para buscar por nome do grupo, apenas
                else if (filtro.Equals(EFiltrosPesquisa.NomeGrupo))
                    sqlWhere.Append(" AND UPPER(GRP.nome) LIKE '%" + EscaparAspas(valor.ToUpper()) + "%' ");
                // se for para buscar por código de barras
                else if (filtro.Equals(EFiltrosPesquisa.CodigoBarra))
                {
                    // Matches a product either through a barcode row pointing to it or by the
                    // product code itself, and the closing LIMIT 1 caps the whole result at one
                    // product.
                    sqlWhere.Append(" AND ((PRD.codigo = (SELECT codigo ");
                    sqlWhere.Append("                    FROM codigo_barras ");
                    sqlWhere.Append("      WHERE codigo_barras = '" + EscaparAspas(valor.ToUpper()) +
                                    "' LIMIT 1)) ");
                    sqlWhere.Append("       OR ");
                    sqlWhere.Append("      (PRD.codigo = '" + EscaparAspas(valor.ToUpper()) + "')) LIMIT 1 ");
                }
                else if (filtro.Equals(EFiltrosPesquisa.Marca))
                {
                    // The brand filter needs the manufacturer tables, so they go into sqlJoin
                    // ahead of the WHERE clause.
                    sqlJoin.Append("INNER JOIN fabricante_produtos FA ON FA.codigo_produto = PRD.codigo ");
                    sqlJoin.Append("INNER JOIN cadastro_fabricante CF ON CF.codigo = FA.codigo_fabricante ");

                    sqlWhere.Append(" AND (UPPER(FA.nome_fabricante) LIKE '%" + EscaparAspas(valor.ToUpper()) + "%') ");
                }
                else if (filtro.Equals(EFiltrosPesquisa.Fornecedor))
                {
                    // A supplier matches when either its company name or its trade name contains
                    // the value.
                    sqlJoin.Append("INNER JOIN fornecedor_produtos FP ON FP.codigo_produto = PRD.codigo ");
                    sqlJoin.Append("INNER JOIN fornecedor FO ON FO.codigo = FP.codigo_fornecedor ");
                    sqlWhere.Append(" AND (UPPER(FO.razao_social) LIKE '%" + EscaparAspas(valor.ToUpper()) + "%' OR UPPER(FO.nome_fantasia) LIKE '%" + EscaparAspas(valor.ToUpper()) + "%') ");
                }
                else
                {
                    // A filter not handled above falls back to listing all products ordered by
                    // code, just as a blank value does.
                    sqlWhere.Append(" ORDER BY PRD.codigo ");
                }
            }

            StringBuilder sql = new StringBuilder();


            // DISTINCT collapses duplicate rows that the manufacturer or supplier joins can
            // produce when a product has several links.
            sql.Append(" SELECT DISTINCT PRD.*,GRP.empresa ");
            sql.Append(" FROM   produto PRD ");
            sql.Append(" LEFT JOIN grupo GRP ON PRD.codigo_grupo = GRP.codigo ");
            sql.Append(" LEFT JOIN fornecedor FRN ON FRN.codigo = PRD.codigo_fornecedor ");
            // The fixed condition on PRD.codigo gives a WHERE to which every fragment in sqlWhere
            // can append starting with AND.
            sql.Append(sqlJoin + " WHERE PRD.codigo <> '' " + sqlWhere);
            return sql;
        }

        /// <summary>
        /// Builds a WHERE fragment for PD that keeps only active products (inativo = 0) whose code
        /// appears in codigo_barras with a matching barcode. ilike is PostgreSQL's case-insensitive
        /// LIKE; for Iniciando and filter 789 the comparison becomes ilike '789%'.
        /// </summary>
        private string ObterFiltragemCodigoBarras(ConsultaCadastros consulta)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" WHERE PD.inativo = 0 AND ");
            sql.Append(" PD.codigo IN (SELECT codigo FROM codigo_barras WHERE codigo_barras ");

            switch (consulta.Criterio)
            {
                case ECriterioConsulta.ContendoFiltro:
                    sql.Append(" ilike '%" + EscaparAspas(consulta.Filtro) + "%' ");
                    break;
                case ECriterioConsulta.Finalizando:
                    sql.Append(" ilike '%" + EscaparAspas(consulta.Filtro) + "' ");
                    break;
                case ECriterioConsulta.Iniciando:
                    sql.Append(" ilike '" + EscaparAspas(consulta.Filtro) + "%' ");
                    break;
                case ECriterioConsulta.CorrespondendoAoFiltro:
                    sql.Append(" ilike '" + EscaparAspas(consulta.Filtro) + "' ");
                    break;
            }

            sql.Append(")");

            return sql.ToString();
        }

        /// <summary>
        /// Errors are not thrown; the exception message is returned inside the RetornoConsulta.
        /// </summary>
        public RetornoConsulta<Produto> ObterProdutosCompleto(ConsultaCadastros consulta)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                List<Produto> lsProduto = new List<Produto>();
                string criterioSql = "";

                // Barcodes live in a separate table, so this field uses the subquery filter; any
                // other field gets its criterion from ObterProdutoFiltragem.
                if (consulta.Campo.Campo == "PD.codigo_barras")
                {
                    criterioSql = ObterFiltragemCodigoBarras(consulta);
                }
                else
                {
                    criterioSql = ObterProdutoFiltragem(consulta);
                }


                // The aliases PD, TM and GRU must stay as they are, since the criterion fragments
                // refer to PD.
                sql.Append("SELECT PD.*,(TM.descricao) as MarcaProduto, (GRU.nome) as GrupoProduto FROM " + Tabela + " PD "
                    + " LEFT JOIN tb_marca TM ON TM.pk_marca = PD.fk_marca "
                    + "LEFT JOIN grupo GRU ON PD.codigo_grupo = GRU.codigo ").Append(criterioSql);



                // The cursor is disposed explicitly after the loop rather than through a using
                // block as elsewhere.
                ICursor drProduto = ObtenhaComando(sql.ToString()).ObtenhaCursor();

                while (drProduto.Proximo())
                {
                    lsProduto.Add(PreencherDominioProblemaCompleto(drProduto));
                }
                drProduto.Dispose();

                return new RetornoConsulta<Produto>(lsProduto);
            }
            catch (Exception erro)
            {
                return new RetornoConsulta<Produto>(erro.Message);
            }
        }

        /// <summary>
        /// Returns an empty new ProdutoKit when no row matches; the inner joins also require an
        /// estoque row and a matching unit, otherwise the kit is reported as empty.
        /// </summary>
        public ProdutoKit ObterProdutoKit(string CodigoProduto)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("SELECT p.codigo, p.descricao, u.unidade, p.fracionado, es.quantidade as quantidade_estoque, p.controlar_rastreabilidade ");
            sql.Append("FROM produto p ");
            sql.Append("INNER JOIN estoque es ON es.codigo_do_produto = p.codigo ");
            sql.Append("INNER JOIN cadastro_unidades u ON u.codigo = p.codigo_unidade ");
            sql.Append("WHERE p.codigo = '" + EscaparAspas(CodigoProduto) + "'");

            ProdutoKit produto = new ProdutoKit();

            using (ICursor dr = ObtenhaComando(sql.ToString()).ObtenhaCursor(500))
            {
                if (dr.Proximo())
                {
                    produto = PreencherObjetoProdutoKit(dr);
                }
            }

            return produto;
        }

        /// <summary>
        /// Fills the kit header and then loads its components, starting the component query while
        /// the kit cursor is still open.
        /// </summary>
        private ProdutoKit PreencherObjetoProdutoKit(ICursor dr)
        {
            ProdutoKit produtoKit = new ProdutoKit();

            produtoKit.CodigoProduto = dr.ObtenhaString("codigo");
            produtoKit.DescricaoProduto = dr.ObtenhaString("descricao");
            produtoKit.UnidadeProduto = dr.ObtenhaString("unidade");
            produtoKit.Fracionado = dr.ObtenhaInteiro("fracionado") == 1;
            produtoKit.QuantidadeEstoque = dr.ObtenhaDecimal("quantidade_estoque");
            produtoKit.ControlaRastreabilidade = dr.ObtenhaBoleano("controlar_rastreabilidade");
            // Component loading depends on CodigoProduto having been set a few lines above.
            produtoKit.Itens = ObterProdutoKitItem(produtoKit.CodigoProduto);

            return produtoKit;
        }

        /// <summary>
        /// Finds the components of a kit through kit.codigo_referente, joining each component to
        /// its product and stock rows; a component with no estoque row is left out. The unit comes
        /// from PD.unidade, not from cadastro_unidades as in the kit header.
        /// </summary>
        private List<IProdutoKitItem> ObterProdutoKitItem(string CodigoProduto)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT PD.codigo,PD.descricao,PD.unidade,PD.fracionado,PD.locacao_1,Kit.quantidade_produto,ES.quantidade, PD.controlar_rastreabilidade ");
            sql.Append("FROM produto PD,estoque ES,kit ");
            sql.Append("WHERE kit.codigo_referente = '" + EscaparAspas(CodigoProduto) + "'");
            sql.Append("and PD.codigo = kit.codigo_produto and  ES.codigo_do_produto = PD.codigo ");

            List<IProdutoKitItem> produtoKitItem = new List<IProdutoKitItem>();
            using (ICursor dr = ObtenhaComando(sql.ToString()).ObtenhaCursor(500))
            {
                while (dr.Proximo())
                {
                    produtoKitItem.Add(PreencherObjetoProdutoKitItem(dr));
                }
            }
            return produtoKitItem;
        }

        /// <summary>
        /// Quantidade is assigned twice and keeps the later value, the kit quantity from
        /// quantidade_produto; the stock column "quantidade" ends up only in QuantidadeEstoque.
        /// </summary>
        private IProdutoKitItem PreencherObjetoProdutoKitItem(ICursor dr)
        {
            ProdutoKitItem produtoKitItem = new ProdutoKitItem();

            produtoKitItem.CodigoProduto = dr.ObtenhaString("codigo");
            produtoKitItem.DescricaoProduto = dr.ObtenhaString("descricao");
            produtoKitItem.UnidadeProduto = dr.ObtenhaString("unidade");
            produtoKitItem.Quantidade = dr.ObtenhaDecimal("quantidade");
            produtoKitItem.Fracionado = dr.ObtenhaInteiro("fracionado") == 1;
            produtoKitItem.Localizacao = dr.ObtenhaString("locacao_1");
            produtoKitItem.Quantidade = dr.ObtenhaDecimal("quantidade_produto");
            produtoKitItem.ControlaRastreabilidade = dr.ObtenhaBoleano("controlar_rastreabilidade");
            produtoKitItem.QuantidadeEstoque = dr.ObtenhaDecimal("quantidade");
            return produtoKitItem;
        }

        #endregion

    }
}
