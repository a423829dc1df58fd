/*
 * Reads sales-system tables and turns the rows into export objects: clients, sellers, products,
 * daily stock balances, invoices with their items, and the tax IDs of a company or supplier. Most
 * queries keep only codes that appear in issued, returned or cancelled invoices for the supplier
 * list within the query's date range; PreencheCondicaoPelaMovimentacao builds that subquery, and
 * callers splice it after an IN. Each public method builds its SQL in a StringBuilder, reads a
 * cursor from the inherited ObtenhaComando, maps each row through a private Preencher method and
 * disposes the cursor. Any failure is rethrown as a new Exception whose message is a fixed text
 * followed by the original message. parametrosConsulta.Fornecedor and Bonificacao are placed as
 * written between the parentheses of IN(...), so they are expected to be comma-separated lists of
 * codes.
 */
using ExportadorDeDados.DominioProblema.NeoGrid;
using ExportadorDeDados.DominioProblema.NeoGrid.Cadastros;
using ExportadorDeDados.DominioProblema.NeoGrid.Entidades;
using ExportadorDeDados.DominioProblema.NeoGrid.Movimentacoes;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Utilitarios;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ExportadorDeDados.FachadaPersistencia.Mapeadores
{
    /// <summary>
    /// Holds no fields of its own. Every query runs through ObtenhaComando, which is inherited from
    /// MapeadorAbstrato, so the connection and its lifetime belong to the base class.
    /// </summary>
    public class MapeadorIntegracaoNeoGrid : MapeadorAbstrato
    {
        /// <summary>
        /// The override is empty, so no state is prepared before the query methods are called, and
        /// they can be called in any order.
        /// </summary>
        protected override void iniciar()
        {

        }
        #region Clientes

        /// <summary>
        /// Consulta de clientes
        /// </summary>
        /// <param name="parametrosConsulta">O código da empresa é importante pois é por este código que acontecerá a movimentação</param>
        public List<Cliente> ObterClientes(ParametrosConsulta parametrosConsulta)
        {
            // Returns an empty list when no client matches. It never returns null.
            List<Cliente> listaClientes = new List<Cliente>();

            try
            {
                StringBuilder sql = new StringBuilder();
                // CodigoCliente is read from the cgc column. The internal CL.codigo is used only
                // in the WHERE filter and is not exported.
                sql.Append("SELECT (CL.cgc) as  CodigoCliente,");
                sql.Append("(CL.cep) as CEPCliente,(CC.estado) as UFCliente,(CC.cidade) as CidadeCliente,(CL.endereco) as EnderecoCliente,");
                sql.Append("(CL.bairro) as BairroCliente,(CL.razao_social) as NomeCliente,(CAC.codigo_subatividades) as CodSegmento,(CL.codigo_acessor) as FrequenciaVisita,");
                sql.Append("(CL.telefone) as TelefoneCliente,(CL.contatos) as ContatoCliente ");
                sql.Append("FROM cliente CL ");
                // The INNER JOIN drops clients whose codigo_cidade has no row in cadastro_cidades.
                // The LEFT JOIN keeps clients that have no activity, but a client with several
                // activity rows comes back once per activity, so the same client can appear more
                // than once in the list.
                sql.Append("INNER JOIN cadastro_cidades CC ON CC.codigo = CL.codigo_cidade ");
                sql.Append("LEFT JOIN cadastro_atividades_cliente CAC ON CAC.codigo_cliente = CL.codigo ");
                // With ehCabecalho true, the subquery selects MCNFS/MCNFD/MCNFC.codigo_do_cliente.
                // Only clients with an issued, returned or cancelled invoice containing a product
                // of the listed suppliers in the date range pass the filter.
                sql.Append("WHERE CL.codigo IN " + PreencheCondicaoPelaMovimentacao("codigo_do_cliente", true, parametrosConsulta));
                ICursor rs = ObtenhaComando(sql.ToString()).ObtenhaCursor();
                while (rs.Proximo())
                {
                    listaClientes.Add(PreencherDominioProblemaCliente(rs));
                }
                // Dispose is reached only when reading ends normally. If an exception is thrown
                // first, control jumps straight to the catch.
                rs.Dispose();
            }
            catch (Exception ex)
            {
                // The texts are joined without a separator. For example, an inner message
                // "timeout" becomes "Falha ao obter os dados de clientes!timeout". The original
                // exception object is not attached.
                throw new Exception("Falha ao obter os dados de clientes!" + ex.Message);
            }
            return listaClientes;
        }

        /// <summary>
        /// Preenche todos os dados de cliente
        /// </summary>
        private Cliente PreencherDominioProblemaCliente(ICursor cursor)
        {
            Cliente cliente = new Cliente();
            cliente.Codigo = cursor.ObtenhaString("CodigoCliente");
            // int.Parse accepts only an optional sign and digits. A CEP stored as "12345-678", or
            // an empty one, throws here, and the catch in ObterClientes then fails the whole
            // client list.
            cliente.CEP = int.Parse(cursor.ObtenhaString("CEPCliente"));
            cliente.UF = cursor.ObtenhaString("UFCliente");
            // Free-text fields are normalised through RemoveAcentosCaracteres. Codes, UF and phone
            // are kept exactly as read.
            cliente.Cidade = RemoveAcentosCaracteres(cursor.ObtenhaString("CidadeCliente"));
            cliente.Endereco = RemoveAcentosCaracteres(cursor.ObtenhaString("EnderecoCliente"));
            cliente.Bairro = RemoveAcentosCaracteres(cursor.ObtenhaString("BairroCliente"));
            cliente.Nome = RemoveAcentosCaracteres(cursor.ObtenhaString("NomeCliente"));
            cliente.CodigoSegmento = cursor.ObtenhaString("CodSegmento");
            cliente.FrequenciaVisita = cursor.ObtenhaString("FrequenciaVisita");
            cliente.Telefone = cursor.ObtenhaString("TelefoneCliente");
            cliente.Contato = RemoveAcentosCaracteres(cursor.ObtenhaString("ContatoCliente"));

            return cliente;
        }
        #endregion

        #region Vendedores

        public List<Vendedor> ObterVendedores(ParametrosConsulta parametrosConsulta)
        {
            // Returns an empty list when no employee passes the filters.
            List<Vendedor> listaVendedores = new List<Vendedor>();

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT (FU.nome) as NomeVendedor,(FU.codigo) as CodigoVendedor,");
                // Takes the three characters starting at position 10 of observacoes and casts them
                // to bigint as the manager code. For example, if those characters are "007",
                // CodigoGerente is 7. Characters that are not digits make the cast, and so the
                // whole query, fail.
                sql.Append(" (SELECT cast (SUBSTRING (observacoes FROM 10 FOR 3) as bigint) as CodigoGerente FROM funcionario WHERE codigo = FU.codigo) as CodigoGerente,");
                // Finds the name of the employee whose codigo equals the code taken from position
                // 10. The value is null when no such employee exists.
                sql.Append(" (SELECT nome FROM funcionario WHERE codigo = (SELECT cast (SUBSTRING (observacoes FROM 10 FOR 3) as bigint) as CodigoGerente FROM funcionario WHERE codigo = FU.codigo)) as NomeGerente,");
                // Same extraction as the manager code, but starting at position 26, and the result
                // goes out as CodigoSupervisor. The inner alias CodigoGerente has no effect; only
                // the outer alias names the column.
                sql.Append(" (SELECT cast (SUBSTRING (observacoes FROM 26 FOR 3) as bigint) as CodigoGerente FROM funcionario WHERE codigo = FU.codigo) as CodigoSupervisor,");
                sql.Append(" (SELECT nome FROM funcionario WHERE codigo = (SELECT cast (SUBSTRING (observacoes FROM 26 FOR 3) as bigint) as CodigoSupervisor FROM funcionario WHERE codigo = FU.codigo)) as NomeSupervisor,");
                // An active employee (inativo = 0) gets status 'A' and today's date as
                // DataDesligamento. Any other value gives 'I' and the demissao column.
                sql.Append(" (CASE WHEN FU.inativo = 0 THEN 'A' ELSE 'I' END) as StatusVendedor,(CASE WHEN FU.inativo = 0 THEN current_date ELSE FU.demissao END)as DataDesligamento ");
                sql.Append(" FROM funcionario FU ");
                // Only employees whose observacoes is not empty and contains "[GERENTE" are
                // exported, and they must also appear as codigo_do_vendedor on a qualifying
                // invoice header.
                sql.Append(" WHERE FU.observacoes <> '' AND FU.observacoes LIKE '%[GERENTE%' AND FU.codigo IN " + PreencheCondicaoPelaMovimentacao("codigo_do_vendedor", true, parametrosConsulta));
                ICursor rs = ObtenhaComando(sql.ToString()).ObtenhaCursor();
                while (rs.Proximo())
                {
                    listaVendedores.Add(PreencherDominioProblemaVendedor(rs));
                }
                rs.Dispose();
            }
            catch (Exception ex)
            {
                throw new Exception("Falha ao obter os dados dos vendedores!" + ex.Message);
            }
            return listaVendedores;
        }

        /// <summary>
        /// Preenche todos os dados do vendedor
        /// </summary>
        private Vendedor PreencherDominioProblemaVendedor(ICursor cursor)
        {
            Vendedor vendedor = new Vendedor();
            vendedor.Codigo = cursor.ObtenhaString("CodigoVendedor");
            vendedor.Nome = RemoveAcentosCaracteres(cursor.ObtenhaString("NomeVendedor"));
            vendedor.CodigoSupervisor = cursor.ObtenhaString("CodigoSupervisor");
            vendedor.NomeSupervisor = RemoveAcentosCaracteres(cursor.ObtenhaString("NomeSupervisor"));
            vendedor.CodigoGerente = cursor.ObtenhaString("CodigoGerente");
            vendedor.NomeGerente = RemoveAcentosCaracteres(cursor.ObtenhaString("NomeGerente"));
            vendedor.Status = cursor.ObtenhaString("StatusVendedor");
            // DataDesligamento is read as a date. For active sellers it carries the query's
            // current_date, not a real termination date.
            vendedor.DataDesligamento = cursor.ObtenhaData("DataDesligamento");
            return vendedor;
        }

        #endregion 

        #region Produtos

        /// <summary>
        /// Parâmetros de consulta
        /// NeoGrid distribuição = SegmentoIndustrial = False
        /// NeoGrid industria = SegmetoIndustrial = True
        /// </summary>
        public List<Produto> ObterProdutos(ParametrosConsulta parametrosConsulta)
        {
            // Returns an empty list when no product qualifies.
            List<Produto> listaProdutos = new List<Produto>();
            
            try
            {
                StringBuilder sql = new StringBuilder();
                // The industrial branch emits one row per product–supplier link and uses the
                // supplier's own product code (codfornecedor) as CodigoProduto. The other branch
                // emits barcode rows: the main barcode, then one row per secondary-unit barcode.
                if (parametrosConsulta.SegmentoIndustrial)
                {
                    sql.Append(" SELECT CNPPIndustria,CodigoItem,CodigoProduto,Regular,QtdeEmbalagem,PrecoTabelaUnidade,DescricaoItem,StatusProduto,Ordem ");
                    sql.Append(" FROM ( ");
                    sql.Append(" SELECT (FO.cgc) as CNPPIndustria,(PD.codigo) as CodigoItem,(FP.codfornecedor) as CodigoProduto,('01') as Regular,(1) as QtdeEmbalagem,(PD.preco_varejo) as PrecoTabelaUnidade, ");
                    sql.Append(" (PD.descricao) as DescricaoItem,(CASE WHEN PD.inativo = 0 THEN '01' ELSE '02' END) as StatusProduto,(1) as Ordem ");
                    sql.Append(" FROM produto PD ");
                    // A product linked to more than one listed supplier produces one row per
                    // supplier, each with that supplier's cgc as CNPPIndustria.
                    sql.Append(" INNER JOIN fornecedor_produtos FP ON FP.codigo_fornecedor IN("+ parametrosConsulta.Fornecedor +") AND FP.codigo_produto = PD.codigo ");
                    sql.Append(" INNER JOIN fornecedor FO ON FO.codigo = FP.codigo_fornecedor ");
                    // With ehCabecalho false, the subquery selects codigo_do_produto from the item
                    // tables (MNFS/MNFD/MNFC), so only products sold, returned or cancelled in the
                    // period are listed. The helper's output starts with "(", so no space is
                    // needed after IN.
                    sql.Append(" WHERE PD.codigo IN" + PreencheCondicaoPelaMovimentacao("codigo_do_produto", false, parametrosConsulta));
                    // Sorting by CodigoItem and then Ordem puts each product's rows together, with
                    // the Ordem 1 row ahead of any Ordem 2 rows.
                    sql.Append(" ) as tab ORDER BY CodigoItem,Ordem ASC ");
                }
                else
                {
                    sql.Append(" SELECT CNPPIndustria,CodigoItem,CodigoProduto,Regular,QtdeEmbalagem,PrecoTabelaUnidade,DescricaoItem,StatusProduto,Ordem ");
                    sql.Append(" FROM ( ");
                    sql.Append(" SELECT (FO.cgc) as CNPPIndustria,(PD.codigo) as CodigoItem,(PD.codigo_barras) as CodigoProduto,('01') as Regular,(1) as QtdeEmbalagem,(PD.preco_varejo) as PrecoTabelaUnidade, ");
                    sql.Append(" (PD.descricao) as DescricaoItem,(CASE WHEN PD.inativo = 0 THEN '01' ELSE '02' END) as StatusProduto,(1) as Ordem ");
                    sql.Append(" FROM produto PD ");
                    sql.Append(" INNER JOIN fornecedor_produtos FP ON FP.codigo_fornecedor IN(" + parametrosConsulta.Fornecedor + ") AND FP.codigo_produto = PD.codigo ");
                    sql.Append(" INNER JOIN fornecedor FO ON FO.codigo = FP.codigo_fornecedor ");
                    // Only main barcodes exactly 13 characters long are exported. A product with a
                    // barcode of any other length gets no Ordem 1 row.
                    sql.Append(" WHERE LENGTH(PD.codigo_barras) = 13 AND PD.codigo IN" + PreencheCondicaoPelaMovimentacao("codigo_do_produto", false, parametrosConsulta));
                    sql.Append(" UNION ALL ");
                    // Secondary units scale quantity and price by fator_conversao. For example, a
                    // retail price of 2.50 with factor 12 gives QtdeEmbalagem 12 and
                    // PrecoTabelaUnidade 30.00. These rows carry Ordem 2.
                    sql.Append(" SELECT (FO.cgc) as CNPPIndustria,(PD.codigo) as CodigoItem,(USC.fk_codigo_barras) as CodigoProduto,('01') as Regular,(1 * US.fator_conversao) as QtdeEmbalagem,(PD.preco_varejo * US.fator_conversao) as PrecoTabelaUnidade, ");
                    sql.Append(" (PD.descricao) as DescricaoItem,(CASE WHEN PD.inativo = 0 THEN '01' ELSE '02' END) as StatusProduto,(2) as Ordem ");
                    sql.Append(" FROM produto PD ");
                    sql.Append(" INNER JOIN tb_unidadesecundaria_codigobarras USC ON USC.fk_produto = PD.codigo ");
                    sql.Append(" INNER JOIN tb_unidade_secundaria US ON US.pk_codigo = USC.fk_unidade_secundaria ");
                    sql.Append(" INNER JOIN fornecedor_produtos FP ON FP.codigo_fornecedor IN(" + parametrosConsulta.Fornecedor + ") AND FP.codigo_produto = PD.codigo ");
                    sql.Append(" INNER JOIN fornecedor FO ON FO.codigo = FP.codigo_fornecedor ");
                    // Secondary barcodes are also limited to exactly 13 characters and to products
                    // moved in the period.
                    sql.Append(" WHERE LENGTH(USC.fk_codigo_barras) = 13 AND PD.codigo IN" + PreencheCondicaoPelaMovimentacao("codigo_do_produto", false, parametrosConsulta));
                    sql.Append(" ) as tab ORDER BY CodigoItem,Ordem ASC ");
                }

                ICursor rs = ObtenhaComando(sql.ToString()).ObtenhaCursor();
                while (rs.Proximo())
                {
                    listaProdutos.Add(PreencherDominioProblemaProduto(rs));
                }
                rs.Dispose();
            }
            catch (Exception ex)
            {
                throw new Exception("Falha ao obter os dados dos produtos!" + ex.Message);
            }
            return listaProdutos;
        }

        /// <summary>
        /// Preenche todos os dados do produto
        /// </summary>
        private Produto PreencherDominioProblemaProduto(ICursor cursor)
        {
            Produto produto = new Produto();
            // The property CNPJIndustria is filled from the SQL alias CNPPIndustria. Renaming
            // either side breaks the lookup.
            produto.CNPJIndustria = cursor.ObtenhaString("CNPPIndustria");
            produto.CodigoItem = cursor.ObtenhaString("CodigoItem");
            produto.CodigoProduto = cursor.ObtenhaString("CodigoProduto");
            // TipoItem always receives the constant '01' that every SELECT branch puts in the
            // Regular column.
            produto.TipoItem = cursor.ObtenhaString("Regular");
            produto.QuantidadeEmbalagem = cursor.ObtenhaDouble("QtdeEmbalagem");
            produto.PrecoTabela = cursor.ObtenhaDouble("PrecoTabelaUnidade");
            produto.DescricaoItem = RemoveAcentosCaracteres(cursor.ObtenhaString("DescricaoItem"));
            produto.Status = cursor.ObtenhaString("StatusProduto");

            return produto;
        }

        #endregion

        #region Estoque

        public List<Estoque> ObterEstoque(ParametrosConsulta parametrosConsulta)
        {
            // Entries for every day of the range are added to one list, so a product can appear
            // once per day.
            List<Estoque> listaEstoque = new List<Estoque>();
            

            try
            {             
                // Walks the range one day at a time and runs one full stock query per day. For
                // example, a three-day range runs three queries. If DataInicial is after
                // DataFinal, no query runs and the list is empty.
                DateTime dataInicialEstoque = parametrosConsulta.DataInicial;

                // CompareTo >= 0 makes DataFinal inclusive. Because it compares full DateTime
                // values, the time-of-day parts also count.
                while (parametrosConsulta.DataFinal.CompareTo(dataInicialEstoque) >= 0)
                {
                    // Despite its name, this holds day 1 of the month of the day being processed.
                    // It bounds both the inventory lookup and the start of every movement window
                    // below.
                    DateTime ultimoDiaDoMesAnterior = new DateTime(dataInicialEstoque.Year,dataInicialEstoque.Month, 1);

                    StringBuilder sql = new StringBuilder();
                    // The outer query sums inflows and outflows per product across the union of
                    // the blocks below. The balance is SUM(quantidade) minus
                    // SUM(quantidade_saida).
                    sql.Append(" SELECT (SUM(quantidade) - SUM (quantidade_saida)) as quantidade,codigoproduto FROM ");
                    // Adds a zero row for every product of the listed suppliers. This row changes
                    // no balance and cannot pass the HAVING filter by itself.
                    sql.Append(" ((SELECT (0) as quantidade, (0) as quantidade_saida, (PDR.codigo) as codigoproduto FROM produto PDR INNER JOIN fornecedor_produtos FP ON FP.codigo_fornecedor IN(" + parametrosConsulta.Fornecedor + ") AND FP.codigo_produto = PDR.codigo) ");
                    sql.Append(" UNION ALL ");
                    sql.Append(" (SELECT coalesce((TII.quantidade),0) as quantidade,(0) as quantidade_saida,(PD.codigo) as codigoproduto ");
                    sql.Append(" FROM produto PD ");
                    sql.Append(" INNER JOIN fornecedor_produtos FP ON FP.codigo_fornecedor IN(" + parametrosConsulta.Fornecedor + ") AND FP.codigo_produto = PD.codigo ");
                    // Base quantity: the latest inventory of the company with situacao '2' dated
                    // strictly before day 1 of the month. Products with no item in that inventory
                    // get 0 through coalesce.
                    sql.Append(" LEFT JOIN tb_inventario TFI ON (fk_empresa,pk_inventario) IN  ");
                    sql.Append(" (SELECT fk_empresa,pk_inventario FROM tb_inventario TI WHERE TI.fk_empresa = '" + parametrosConsulta.CodigoEmpresa.ToString()+ "' and TI.data_inventario < '"+ ultimoDiaDoMesAnterior .ToString("yyyy-MM-dd")+ "' and TI.situacao = '2' ORDER BY data_inventario desc LIMIT 1) ");
                    // Services and inactive products contribute no inventory base. Their movements
                    // in the later blocks are still summed.
                    sql.Append(" LEFT JOIN tb_item_inventario TII ON TII.fk_inventario = TFI.pk_inventario and TII.fk_empresa = TFI.fk_empresa and TII.fk_produto = PD.codigo WHERE PD.servico_produto <> 'Serviço' and PD.inativo = '0' ORDER BY PD.subcodigo asc) ");
                    sql.Append(" UNION ALL ");
                    sql.Append(" (SELECT SUM(MN.quantidade) as quantidade,(0) as quantidade_saida,(codigo_do_produto) as codigoproduto ");
                    sql.Append(" FROM movimento_cabecalho_nota_fiscal_entrada MCNFE ");
                    sql.Append(" INNER JOIN movimento_nota_fiscal_entrada MN ON MN.empresa = MCNFE.empresa and MN.sequencia = MCNFE.sequencia ");
                    sql.Append(" INNER JOIN fornecedor_produtos FP ON FP.codigo_fornecedor IN(" + parametrosConsulta.Fornecedor + ") AND FP.codigo_produto = MN.codigo_do_produto ");
                    // Entry invoices count as inflow when data_de_entrada is between day 1 of the
                    // month and the current day, both ends included, because BETWEEN is inclusive.
                    sql.Append(" WHERE MCNFE.empresa = '" + parametrosConsulta.CodigoEmpresa.ToString() + "' and MCNFE.data_de_entrada BETWEEN  '"+ ultimoDiaDoMesAnterior .ToString("yyyy-MM-dd") + "' AND '"+ dataInicialEstoque.ToString("yyyy-MM-dd")+ "' ");
                    sql.Append(" and MN.influencia_estoque <> 'N' GROUP BY codigo_do_produto ) ");
                    sql.Append(" UNION ALL ");
                    sql.Append(" (SELECT SUM(MN.quantidade) as quantidade,0,codigo_do_produto ");
                    // Returned invoices are added as inflow for the same window, dated by
                    // data_de_emissao.
                    sql.Append(" FROM movimento_cabecalho_nota_fiscal_devolvida MCD ");
                    sql.Append(" INNER JOIN movimento_nota_fiscal_devolvida MN ON MN.empresa = MCD.empresa and MN.sequencia = MCD.sequencia ");
                    sql.Append(" INNER JOIN fornecedor_produtos FP ON FP.codigo_fornecedor IN(" + parametrosConsulta.Fornecedor + ") AND FP.codigo_produto = MN.codigo_do_produto ");
                    sql.Append(" WHERE MCD.empresa = '" + parametrosConsulta.CodigoEmpresa.ToString() + "' and  MCD.data_de_emissao BETWEEN  '" + ultimoDiaDoMesAnterior.ToString("yyyy-MM-dd") + "' AND '" + dataInicialEstoque.ToString("yyyy-MM-dd") + "' and MN.influencia_estoque <> 'N' GROUP BY codigo_do_produto  ) ");
                    sql.Append(" UNION ALL ");
                    sql.Append(" (SELECT SUM(CS.quantidade) as quantidade,0,codigo ");
                    sql.Append(" FROM conserta_estoque CS ");
                    sql.Append(" INNER JOIN fornecedor_produtos FP ON FP.codigo_fornecedor IN(" + parametrosConsulta.Fornecedor + ") AND FP.codigo_produto = CS.codigo ");
                    // Stock adjustments from conserta_estoque are added as inflow. This block
                    // filters only by date and supplier link, with no company condition.
                    sql.Append(" WHERE CS.data_emissao BETWEEN  '"+ ultimoDiaDoMesAnterior.ToString("yyyy-MM-dd") + "' AND '" + dataInicialEstoque.ToString("yyyy-MM-dd") + "' GROUP BY codigo ) ");
                    sql.Append(" UNION ALL ");
                    // Sales invoice items count as outflow. Like the inflows, items marked
                    // influencia_estoque 'N' are left out.
                    sql.Append(" (SELECT 0,SUM(MN.quantidade),codigo_do_produto ");
                    sql.Append(" FROM movimento_nota_fiscal_saida MN ");
                    sql.Append(" INNER JOIN fornecedor_produtos FP ON FP.codigo_fornecedor IN(" + parametrosConsulta.Fornecedor + ") AND FP.codigo_produto = MN.codigo_do_produto ");
                    sql.Append(" WHERE MN.empresa = '" + parametrosConsulta.CodigoEmpresa.ToString() + "' and MN.data_de_emissao BETWEEN  '"+ ultimoDiaDoMesAnterior.ToString("yyyy-MM-dd") + "' AND '" + dataInicialEstoque.ToString("yyyy-MM-dd") + "' ");
                    sql.Append(" and MN.influencia_estoque <> 'N' GROUP BY codigo_do_produto ) ");
                    sql.Append(" UNION ALL ");
                    // Rows in movimento_orcamento with status R, V or ES also count as outflow for
                    // the company and window.
                    sql.Append(" (SELECT 0,SUM(MO.quantidade),codigo_do_produto FROM movimento_orcamento MO ");
                    sql.Append(" INNER JOIN fornecedor_produtos FP ON FP.codigo_fornecedor IN(" + parametrosConsulta.Fornecedor + ") AND FP.codigo_produto = MO.codigo_do_produto ");
                    sql.Append(" WHERE MO.empresa = '" + parametrosConsulta.CodigoEmpresa.ToString() + "' and MO.status IN ('R','V','ES') AND MO.data_de_emissao BETWEEN '" + ultimoDiaDoMesAnterior.ToString("yyyy-MM-dd") + "' AND '" + dataInicialEstoque.ToString("yyyy-MM-dd") + "' GROUP BY codigo_do_produto) ");
                    // A product must have moved somewhere in the whole query period, not just on
                    // this day, and must end with a positive balance. For example, an inventory of
                    // 10 plus 5 in and 12 out gives 3 and is kept. With 15 out the result is -0,
                    // so the product is dropped.
                    sql.Append(" )as Qtde WHERE codigoproduto IN" + PreencheCondicaoPelaMovimentacao("codigo_do_produto", false, parametrosConsulta) + " GROUP BY codigoproduto HAVING SUM(quantidade) - SUM(quantidade_saida) > 0 ");


                    ICursor rs = ObtenhaComando(sql.ToString()).ObtenhaCursor();
                    
                    while (rs.Proximo())
                    {
                        // The day being processed is passed so that each entry is stamped with its
                        // own day.
                        listaEstoque.Add(PreencherDominioProblemaEstoque(rs, dataInicialEstoque));
                    }
                    rs.Dispose();
                   
                    // Moves on to the next calendar day. The month start is recomputed at the top
                    // of the loop, so crossing into a new month picks a new inventory base.
                    dataInicialEstoque = dataInicialEstoque.AddDays(1);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Falha ao obter estoque dos produtos!" + ex.Message);
            }
            return listaEstoque;
        }

        /// <summary>
        /// Preenche todos os dados do estoque
        /// </summary>
        private Estoque PreencherDominioProblemaEstoque(ICursor cursor, DateTime dataEstoque)
        {
            Estoque estoque = new Estoque();
            // The column names are read as CodigoProduto and Quantidade, while the SQL aliases are
            // codigoproduto and quantidade.
            estoque.CodigoItem = cursor.ObtenhaString("CodigoProduto");
            estoque.QuantidadeEstoque = cursor.ObtenhaDouble("Quantidade");
            //As informações de estoque estão apenas no ATP, não existe um local onde está indicando a quantidade que está
            //em trânsito.
            estoque.QuantidadeTransito = 0;
            // The current day is stamped with the present moment. Any other day is stamped at
            // 23:59:59 of that day, marking a closing balance.
            if (dataEstoque.Date == DateTime.Now.Date)
            {
                estoque.DataHoraEstoque = DateTime.Now;
            }else
            {
                estoque.DataHoraEstoque = new DateTime(dataEstoque.Year, dataEstoque.Month, dataEstoque.Day, 23, 59, 59);            
            }
                        
            return estoque;
        }

        #endregion

        #region Movimentacoes

        public List<NotaFiscal> ObterVendas(ParametrosConsulta parametrosConsulta)
        {
            // Each NotaFiscal in this list comes with its items already loaded by a separate
            // query.
            List<NotaFiscal> listaDotacoes = new List<NotaFiscal>();
            
            try
            {
                StringBuilder sql = new StringBuilder();
                // The join to the item table yields one row per item. Because no item columns are
                // selected, DISTINCT collapses them back to one row per invoice.
                sql.Append(" SELECT DISTINCT TipoFaturamento,NumeroNF,SerieNF,TipoNF,DataEmissaoNF,CodigoVendedor,CodigoCliente,UFEmissor,CEPEmissor,UFDestinatario,CEPDestinatario,CondicaoEntrega, ");
                // DiasPagamento is the absolute number of days between the latest due date and the
                // issue date. For example, a due date 30 days after issue gives 30, and an invoice
                // with no receivable gives 0.
                sql.Append(" (coalesce(abs(DATE_PART('day', DataVencimento::timestamp - DataEmissaoNF::timestamp)),0)) AS DiasPagamento,Sequencia FROM ( ");
                // TipoFaturamento is '02' when atacado_varejo = 1 and '01' otherwise. A positive
                // coupon number replaces the invoice number, and a series of 'NF' is swapped for
                // the company's series. TipoNF '01' marks issued invoices.
                sql.Append(" (SELECT (CASE WHEN CL.atacado_varejo = 1 THEN '02' ELSE '01' END) as TipoFaturamento,(CASE WHEN MCNFS.numero_do_cupom > 0 THEN MCNFS.numero_do_cupom ELSE MCNFS.numero_nf END) as NumeroNF,(CASE WHEN MCNFS.serie_nf = 'NF' THEN EM.serie ELSE MCNFS.serie_nf END) as SerieNF,('01') as TipoNF, ");
                sql.Append(" (MCNFS.data) as DataEmissaoNF,(MCNFS.codigo_do_vendedor) as CodigoVendedor,(CL.cgc) as CodigoCliente,(EM.estado) as UFEmissor,(EM.cep) as CEPEmissor, ");
                // tipo_frete 1 maps to CIF and 2 maps to FOB. Any other value leaves
                // CondicaoEntrega null.
                sql.Append(" (CL.uf) as UFDestinatario,(CL.cep) as CEPDestinatario,(CASE WHEN MCNFS.tipo_frete = 1 THEN 'CIF' WHEN MCNFS.tipo_frete = 2 THEN 'FOB' END) as CondicaoEntrega, ");
                // DataVencimento is the latest due date across the open receivables
                // (duplicata_receber) and the settled ones (duplicatas_baixadas) linked to this
                // invoice's sequence.
                sql.Append(" (SELECT data_do_vencimento FROM ((SELECT DR.data_do_vencimento FROM duplicata_receber DR WHERE DR.sequencia_nf = MCNFS.sequencia ORDER BY DR.data_do_vencimento DESC LIMIT 1) ");
                sql.Append(" UNION ALL ");
                sql.Append(" (SELECT DB.data_do_vencimento FROM duplicatas_baixadas DB WHERE DB.sequencia_nf = MCNFS.sequencia ORDER BY Db.data_do_vencimento DESC LIMIT 1)) as Vencimento ORDER BY data_do_vencimento DESC LIMIT 1) as DataVencimento,MCNFS.Sequencia ");
                sql.Append(" FROM movimento_cabecalho_nota_fiscal_saida MCNFS ");
                sql.Append(" INNER JOIN cliente CL ON CL.codigo = MCNFS.codigo_do_cliente ");
                sql.Append(" INNER JOIN empresas EM ON EM.codigo = MCNFS.empresa ");
                sql.Append(" INNER JOIN movimento_nota_fiscal_saida MNFS ON MNFS.empresa = MCNFS.empresa AND MNFS.sequencia = MCNFS.sequencia ");
                sql.Append(" INNER JOIN fornecedor_produtos FP ON FP.codigo_fornecedor IN(" + parametrosConsulta.Fornecedor + ") AND FP.codigo_produto = MNFS.codigo_do_produto ");
                // Only headers with saida_dev 'S' are included. The period is checked on
                // data_de_emissao, while DataEmissaoNF is taken from the data column.
                sql.Append(" WHERE MCNFS.saida_dev= 'S' AND MCNFS.data_de_emissao BETWEEN '" + parametrosConsulta.DataInicial.ToString("yyyy-MM-dd") + "' AND '" + parametrosConsulta.DataFinal.ToString("yyyy-MM-dd") + "' ORDER BY MCNFS.data_de_emissao ASC) ");
                sql.Append(" UNION ALL ");
                // Returns get TipoNF '02' and always use numero_nf. The seller code comes from the
                // item table (MNFD), and CondicaoEntrega is fixed as 'FOB'.
                sql.Append(" (SELECT (CASE WHEN CL.atacado_varejo = 1 THEN '02' ELSE '01' END) as TipoFaturamento,(MCNFD.numero_nf) as NumeroNF,(CASE WHEN MCNFD.serie_nf = 'NF' THEN EM.serie ELSE MCNFD.serie_nf END) as SerieNF,('02') as TipoNF, ");
                sql.Append(" (MCNFD.data) as DataEmissaoNF,(MNFD.codigo_do_vendedor) as CodigoVendedor,(CL.cgc) as CodigoCliente,(EM.estado) as UFEmissor,(EM.cep) as CEPEmissor, (CL.uf) as UFDestinatario,(CL.cep) as CEPDestinatario,('FOB') as CondicaoEntrega, ");
                sql.Append(" (SELECT data_do_vencimento FROM ((SELECT DR.data_do_vencimento FROM duplicata_receber DR WHERE DR.sequencia_nf = MCNFD.sequencia ORDER BY DR.data_do_vencimento DESC LIMIT 1) ");
                sql.Append(" UNION ALL ");
                sql.Append(" (SELECT DB.data_do_vencimento FROM duplicatas_baixadas DB WHERE DB.sequencia_nf = MCNFD.sequencia ORDER BY Db.data_do_vencimento DESC LIMIT 1)) as Vencimento ORDER BY data_do_vencimento DESC LIMIT 1) as DataVencimento,MCNFD.Sequencia ");
                sql.Append(" FROM movimento_cabecalho_nota_fiscal_devolvida MCNFD ");
                sql.Append(" INNER JOIN cliente CL ON CL.codigo = MCNFD.codigo_do_cliente ");
                sql.Append(" INNER JOIN empresas EM ON EM.codigo = MCNFD.empresa ");
                sql.Append(" INNER JOIN movimento_nota_fiscal_devolvida MNFD ON MNFD.empresa = MCNFD.empresa AND MNFD.sequencia = MCNFD.sequencia ");
                sql.Append(" INNER JOIN fornecedor_produtos FP ON FP.codigo_fornecedor IN(" + parametrosConsulta.Fornecedor + ") AND FP.codigo_produto = MNFD.codigo_do_produto ");
                // This block has no saida_dev filter, unlike the issued and cancelled blocks.
                sql.Append(" WHERE MCNFD.data_de_emissao BETWEEN '" + parametrosConsulta.DataInicial.ToString("yyyy-MM-dd") + "' AND '" + parametrosConsulta.DataFinal.ToString("yyyy-MM-dd") + "' ORDER BY MCNFD.data_de_emissao ASC) ");
                sql.Append(" UNION ALL ");
                // Cancelled invoices mirror the issued block, but with TipoNF '03' and the
                // cancelled header and item tables.
                sql.Append(" (SELECT (CASE WHEN CL.atacado_varejo = 1 THEN '02' ELSE '01' END) as TipoFaturamento,(CASE WHEN MCNFC.numero_do_cupom > 0 THEN MCNFC.numero_do_cupom ELSE MCNFC.numero_nf END) as NumeroNF,(CASE WHEN MCNFC.serie_nf = 'NF' THEN EM.serie ELSE MCNFC.serie_nf END) as SerieNF,('03') as TipoNF, ");
                sql.Append(" (MCNFC.data) as DataEmissaoNF,(MCNFC.codigo_do_vendedor) as CodigoVendedor,(CL.cgc) as CodigoCliente,(EM.estado) as UFEmissor,(EM.cep) as CEPEmissor, (CL.uf) as UFDestinatario,(CL.cep) as CEPDestinatario,(CASE WHEN MCNFC.tipo_frete = 1 THEN 'CIF' WHEN MCNFC.tipo_frete = 2 THEN 'FOB' END) as CondicaoEntrega, ");
                sql.Append(" (SELECT data_do_vencimento FROM ((SELECT DR.data_do_vencimento FROM duplicata_receber DR WHERE DR.sequencia_nf = MCNFC.sequencia ORDER BY DR.data_do_vencimento DESC LIMIT 1) ");
                sql.Append(" UNION ALL ");
                sql.Append(" (SELECT DB.data_do_vencimento FROM duplicatas_baixadas DB WHERE DB.sequencia_nf = MCNFC.sequencia ORDER BY Db.data_do_vencimento DESC LIMIT 1)) as Vencimento ORDER BY data_do_vencimento DESC LIMIT 1) as DataVencimento,MCNFC.Sequencia ");
                sql.Append(" FROM movimento_cabecalho_nota_fiscal_cancelada MCNFC ");
                sql.Append(" INNER JOIN cliente CL ON CL.codigo = MCNFC.codigo_do_cliente ");
                sql.Append(" INNER JOIN empresas EM ON EM.codigo = MCNFC.empresa ");
                sql.Append(" INNER JOIN movimento_nota_fiscal_cancelada MNFC ON MNFC.empresa = MCNFC.empresa AND MNFC.sequencia = MCNFC.sequencia ");
                sql.Append(" INNER JOIN fornecedor_produtos FP ON FP.codigo_fornecedor IN(" + parametrosConsulta.Fornecedor + ") AND FP.codigo_produto = MNFC.codigo_do_produto ");
                sql.Append(" WHERE MCNFC.saida_dev= 'S' AND MCNFC.data_de_emissao BETWEEN '" + parametrosConsulta.DataInicial.ToString("yyyy-MM-dd") + "' AND '" + parametrosConsulta.DataFinal.ToString("yyyy-MM-dd") + "' ORDER BY MCNFC.data_de_emissao ASC)) as Movimentacoes ");

                ICursor rs = ObtenhaComando(sql.ToString()).ObtenhaCursor();
                
                while (rs.Proximo())
                {
                    // Each header row triggers another query for its items, so the number of
                    // queries grows with the number of invoices.
                    listaDotacoes.Add(PreencherDominioProblemaVenda(rs, parametrosConsulta.Bonificacao, parametrosConsulta.Fornecedor));
                }
                rs.Dispose();
                
            }
            catch (Exception ex)
            {
                throw new Exception("Falha ao obter informações das vendas!" + ex.Message);
            }
            return listaDotacoes;
        }

        /// <summary>
        /// Preenche todos os dados dos pedidos/vendas
        /// </summary>
        private NotaFiscal PreencherDominioProblemaVenda(ICursor cursor,string bonificacao,string fornecedor)
        {
            NotaFiscal venda = new NotaFiscal();
            venda.TipoFaturamento = cursor.ObtenhaString("TipoFaturamento");
            venda.Numero = cursor.ObtenhaString("NumeroNF");
            venda.Serie = cursor.ObtenhaString("SerieNF");
            venda.Tipo = cursor.ObtenhaString("TipoNF");
            venda.DataEmissao = cursor.ObtenhaData("DataEmissaoNF");
            venda.CodigoVendedor = cursor.ObtenhaString("CodigoVendedor");
            venda.CodigoCliente = cursor.ObtenhaString("CodigoCliente");
            venda.UFEmissor = cursor.ObtenhaString("UFEmissor");
            venda.CEPEmissor = cursor.ObtenhaInteiro("CEPEmissor");
            venda.UFDestinatario = cursor.ObtenhaString("UFDestinatario");
            venda.CEPDestinatario = cursor.ObtenhaInteiro("CEPDestinatario");
            venda.CondicaoEntrega = cursor.ObtenhaString("CondicaoEntrega");
            venda.DiasPagamento = cursor.ObtenhaInteiro("DiasPagamento");
            // TipoNF chooses the item table and Sequencia identifies the invoice. The same
            // supplier list restricts the items, so products of other suppliers on the invoice are
            // omitted.
            venda.itens.AddRange(PreencheItensMovimentacao( cursor.ObtenhaString("TipoNF"), cursor.ObtenhaLongo("Sequencia"),bonificacao,fornecedor));
            return venda;
        }

        /// <summary>
        /// Pemite obter os itens da nota
        /// </summary>
        private List<ItemNotaFiscal> PreencheItensMovimentacao(String tipoNf,long sequencia, string bonificacao,string fornecedor)
        {
            List<ItemNotaFiscal> itensNf = new List<ItemNotaFiscal>();
            try
            {
                StringBuilder sql = new StringBuilder();
                // TipoNF comes only from the constants '01', '02' and '03' in ObterVendas, so
                // every header row reaches one of the three cases.
                switch (tipoNf)
                {
                    case "01":
                        // Bonificacao is 'S' when the header's tipo_do_documento is in the
                        // bonification list, and 'N' otherwise. ValorTotalBruto is quantity times
                        // unit price; for example, 4 × 2.50 gives 10.00. The net value comes from
                        // valor_total, and PIS and COFINS are added together.
                        sql.Append(" SELECT (MN.codigo_do_produto) as CodigoItem,(MN.quantidade) as QuantidadeVenda,(MN.valor_unitario) as PrecoUnitario,(CASE WHEN MCN.tipo_do_documento IN("+bonificacao+") THEN 'S' ELSE 'N' END) as Bonificacao, ");
                        sql.Append(" (MN.quantidade * MN.valor_unitario) as ValorTotalBruto,(MN.valor_total) as ValorTotalLiquido,(MN.preco_ipi) as ValorIPI,(MN.preco_pis + MN.preco_cofins) as ValorPISCOFINS, ");
                        sql.Append(" (MN.valor_icms_substituicao) as ValorSubstituicao, (MN.valor_do_icms) as ValorICMS,(MN.desconto_pe) as Desconto ");
                        sql.Append(" FROM movimento_nota_fiscal_saida MN ");
                        sql.Append(" INNER JOIN movimento_cabecalho_nota_fiscal_saida MCN ON MCN.empresa = MN.empresa AND MCN.sequencia = MN.sequencia ");
                        sql.Append(" INNER JOIN fornecedor_produtos FP ON FP.codigo_produto = MN.codigo_do_produto AND FP.codigo_fornecedor IN (" + fornecedor + ") ");
                        // Items are selected by sequencia. The join on empresa and sequencia ties
                        // each item to its header.
                        sql.Append(" WHERE MN.sequencia = " + sequencia.ToString());                      
                        break;
                    case "02":                       
                        sql.Append(" SELECT (MN.codigo_do_produto) as CodigoItem,(MN.quantidade) as QuantidadeVenda,(MN.valor_unitario) as PrecoUnitario,(CASE WHEN MCN.tipo_do_documento IN(" + bonificacao + ") THEN 'S' ELSE 'N' END) as Bonificacao, ");
                        sql.Append(" (MN.quantidade * MN.valor_unitario) as ValorTotalBruto,(MN.valor_total) as ValorTotalLiquido,(MN.preco_ipi) as ValorIPI,(MN.preco_pis + MN.preco_cofins) as ValorPISCOFINS, ");
                        // The returned-item table uses valor_icms and desconto_produto. The other
                        // two tables use valor_do_icms and desconto_pe under the same aliases.
                        sql.Append(" (MN.valor_icms_substituicao) as ValorSubstituicao, (MN.valor_icms) as ValorICMS,(MN.desconto_produto) as Desconto ");
                        sql.Append(" FROM movimento_nota_fiscal_devolvida MN ");
                        sql.Append(" INNER JOIN movimento_cabecalho_nota_fiscal_devolvida MCN ON MCN.empresa = MN.empresa AND MCN.sequencia = MN.sequencia ");
                        sql.Append(" INNER JOIN fornecedor_produtos FP ON FP.codigo_produto = MN.codigo_do_produto AND FP.codigo_fornecedor IN (" + fornecedor + ") ");
                        sql.Append(" WHERE MN.sequencia = " + sequencia.ToString());                       
                        break;
                    case "03":                        
                        sql.Append(" SELECT (MN.codigo_do_produto) as CodigoItem,(MN.quantidade) as QuantidadeVenda,(MN.valor_unitario) as PrecoUnitario,(CASE WHEN MCN.tipo_do_documento IN(" + bonificacao + ") THEN 'S' ELSE 'N' END) as Bonificacao, ");
                        sql.Append(" (MN.quantidade * MN.valor_unitario) as ValorTotalBruto,(MN.valor_total) as ValorTotalLiquido,(MN.preco_ipi) as ValorIPI,(MN.preco_pis + MN.preco_cofins) as ValorPISCOFINS, ");
                        sql.Append(" (MN.valor_icms_substituicao) as ValorSubstituicao, (MN.valor_do_icms) as ValorICMS,(MN.desconto_pe) as Desconto ");
                        sql.Append(" FROM movimento_nota_fiscal_cancelada MN ");
                        sql.Append(" INNER JOIN movimento_cabecalho_nota_fiscal_cancelada MCN ON MCN.empresa = MN.empresa AND MCN.sequencia = MN.sequencia ");
                        sql.Append(" INNER JOIN fornecedor_produtos FP ON FP.codigo_produto = MN.codigo_do_produto AND FP.codigo_fornecedor IN (" + fornecedor + ") ");
                        sql.Append(" WHERE MN.sequencia = " + sequencia.ToString());                      
                        break;
                    default:
                        break;
                }
                ICursor rs = ObtenhaComando(sql.ToString()).ObtenhaCursor();

                while (rs.Proximo())
                {
                    ItemNotaFiscal itemNf = new ItemNotaFiscal();
                    itemNf.CodigoItem = rs.ObtenhaString("CodigoItem");
                    itemNf.QuantidadeVendida = rs.ObtenhaDouble("QuantidadeVenda");
                    itemNf.PrecoUnitario = rs.ObtenhaDouble("PrecoUnitario");                    
                    itemNf.Bonificacao = rs.ObtenhaString("Bonificacao");
                    itemNf.ValorTotalBruto = rs.ObtenhaDouble("ValorTotalBruto");
                    itemNf.ValorTotalLiquido = rs.ObtenhaDouble("ValorTotalLiquido");
                    itemNf.ValorIPI = rs.ObtenhaDouble("ValorIPI");
                    // The property ValorPISConfins receives the sum of the PIS and COFINS columns.
                    itemNf.ValorPISConfins = rs.ObtenhaDouble("ValorPISCOFINS");
                    itemNf.ValorSubstituicao = rs.ObtenhaDouble("ValorSubstituicao");
                    itemNf.ValorIMCS = rs.ObtenhaDouble("ValorICMS");
                    itemNf.ValorDescontos = rs.ObtenhaDouble("Desconto");
                    itensNf.Add(itemNf);
                }
                rs.Dispose();
            }
            catch (Exception ex)
            {
                // Since this runs inside ObterVendas's loop, a failure is wrapped twice, giving a
                // message like "Falha ao obter informações das vendas!Falha ao obter itens das
                // vendas!" followed by the original text.
                throw new Exception("Falha ao obter itens das vendas!" + ex.Message);
            }
            return itensNf;
        }

        #endregion

        #region Reutilizável

        /// <summary>
        /// Esse método realiza a preenche da cláusula IN contendo os códigos das movimentações que aconteceram no período informado
        /// </summary>
        private string PreencheCondicaoPelaMovimentacao(string campo,bool ehCabecalho,ParametrosConsulta parametrosConsulta)
        {
            // Returns a parenthesised union of three SELECTs over issued, returned and cancelled
            // invoices. It is meant to follow an IN in the caller's WHERE.
            StringBuilder stringRetorno = new StringBuilder();
            String aliasCabecalho = "";
            String aliasDevolvido = "";
            String aliasCancelado = "";

            // ehCabecalho picks the header aliases (MCNF*) or the item aliases (MNF*). For
            // example, "codigo_do_produto" with false becomes MNFS.codigo_do_produto,
            // MNFD.codigo_do_produto and MNFC.codigo_do_produto. The column named by campo must
            // exist in whichever table is chosen.
            if (ehCabecalho == true)
            {
                aliasCabecalho = "MCNFS.";
                aliasDevolvido = "MCNFD.";
                aliasCancelado = "MCNFC.";
            }
            else
            {
                aliasCabecalho = "MNFS.";
                aliasDevolvido = "MNFD.";
                aliasCancelado = "MNFC.";
            }

            stringRetorno.Append("(");
            stringRetorno.Append(" (SELECT " + aliasCabecalho + campo);
            stringRetorno.Append(" FROM movimento_cabecalho_nota_fiscal_saida MCNFS ");
            stringRetorno.Append(" INNER JOIN movimento_nota_fiscal_saida MNFS ON MNFS.empresa = MCNFS.empresa AND MNFS.sequencia = MCNFS.sequencia ");
            // Every part keeps only invoices that contain at least one item of the listed
            // suppliers.
            stringRetorno.Append(" INNER JOIN fornecedor_produtos FP ON FP.codigo_produto = MNFS.codigo_do_produto AND FP.codigo_fornecedor IN (" + parametrosConsulta.Fornecedor + ")");
            // GROUP BY removes repeats within each part. Repeats across parts can remain under
            // UNION ALL, which an IN test ignores. The dates are formatted as yyyy-MM-dd and
            // compared inclusively.
            stringRetorno.Append(" WHERE MCNFS.data_de_emissao BETWEEN '" + parametrosConsulta.DataInicial.ToString("yyyy-MM-dd") + "' AND '" + parametrosConsulta.DataFinal.ToString("yyyy-MM-dd")+"' GROUP BY " + aliasCabecalho + campo+")");
            stringRetorno.Append(" UNION ALL ");
            stringRetorno.Append(" (SELECT " + aliasDevolvido + campo);
            stringRetorno.Append(" FROM movimento_cabecalho_nota_fiscal_devolvida MCNFD ");
            stringRetorno.Append(" INNER JOIN movimento_nota_fiscal_devolvida MNFD ON MNFD.empresa = MCNFD.empresa AND MNFD.sequencia = MCNFD.sequencia ");
            stringRetorno.Append(" INNER JOIN fornecedor_produtos FP ON FP.codigo_produto = MNFD.codigo_do_produto AND FP.codigo_fornecedor IN (" + parametrosConsulta.Fornecedor + ")");
            stringRetorno.Append(" WHERE MCNFD.data_de_emissao BETWEEN '" + parametrosConsulta.DataInicial.ToString("yyyy-MM-dd") + "' AND '" + parametrosConsulta.DataFinal.ToString("yyyy-MM-dd") + "' GROUP BY " + aliasDevolvido + campo + ")");
            stringRetorno.Append(" UNION ALL ");
            stringRetorno.Append(" (SELECT " + aliasCancelado + campo);
            stringRetorno.Append(" FROM movimento_cabecalho_nota_fiscal_cancelada MCNFC ");
            stringRetorno.Append(" INNER JOIN movimento_nota_fiscal_cancelada MNFC ON MNFC.empresa = MCNFC.empresa AND MNFC.sequencia = MCNFC.sequencia ");
            stringRetorno.Append(" INNER JOIN fornecedor_produtos FP ON FP.codigo_produto = MNFC.codigo_do_produto AND FP.codigo_fornecedor IN (" + parametrosConsulta.Fornecedor + ")");
            stringRetorno.Append(" WHERE MCNFC.data_de_emissao BETWEEN '" + parametrosConsulta.DataInicial.ToString("yyyy-MM-dd") + "' AND '" + parametrosConsulta.DataFinal.ToString("yyyy-MM-dd") + "' GROUP BY " + aliasCancelado + campo+")");
            // These subqueries filter by date and supplier only. No company or saida_dev condition
            // is applied here.
            stringRetorno.Append(")");
            return stringRetorno.ToString();
        }

        public String ObtenhaCnpjEmissor(long codigoEmpresa)
        {
            // Returns an empty string when no company has that code. Only the first row read is
            // used.
            String CNPJEmissor ="";
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT cgc FROM empresas WHERE codigo = " + codigoEmpresa.ToString());
                ICursor rs = ObtenhaComando(sql.ToString()).ObtenhaCursor();
                if (rs.Proximo())
                {
                    CNPJEmissor = rs.ObtenhaString("cgc");
                }
                rs.Dispose();
            }
            catch (Exception ex)
            {
                throw new Exception("Falha ao obter o CNPJ do emissor!" + ex.Message);
            }

            return CNPJEmissor;
        }

        public String ObtenhaCnpjFornecedor(long codigoFornecedor)
        {
            // The variable name CNPJEmissor is reused, but it holds the supplier's cgc. An unknown
            // code returns an empty string.
            String CNPJEmissor = "";
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT cgc FROM fornecedor WHERE codigo = " + codigoFornecedor.ToString());
                ICursor rs = ObtenhaComando(sql.ToString()).ObtenhaCursor();
                if (rs.Proximo())
                {
                    CNPJEmissor = rs.ObtenhaString("cgc");
                }
                rs.Dispose();
            }
            catch (Exception ex)
            {
                throw new Exception("Falha ao obter o CNPJ do fornecedor!" + ex.Message);
            }

            return CNPJEmissor;
        }
        /// <summary>
        /// Runs the two UtilitarioTexto routines in a fixed order, removing accents first and then
        /// special characters. It is applied to names, addresses, descriptions and contacts before
        /// they are exported.
        /// </summary>
        private string RemoveAcentosCaracteres(string valor)
        {
            valor = UtilitarioTexto.RemoverAcentos(valor);
            valor = UtilitarioTexto.RemoverCaracteresEspeciais(valor);
            return valor;
        }

        #endregion
    }
}
