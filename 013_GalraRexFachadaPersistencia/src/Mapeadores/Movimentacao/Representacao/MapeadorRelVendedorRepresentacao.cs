/*
 * Builds stock-by-seller report data from orders in two independent ways. The first path loads
 * orders through the order mapper and walks each order's items in memory, building seller, brand,
 * grade and reference objects with quantities fetched per item. The second path receives the order
 * list, runs one grouped SQL query limited to those order ids and the logged-in company, and folds
 * each row into a seller → brand → grade → reference tree. Each row counts as positive, negative
 * or not at all, depending on order type and the pairing of order and item situations. A final
 * pass prunes references, grades and brands whose pair count nets to zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Utilitarios;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao.Representacao;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Relatorios;
using GalraRex.PrototipoCriador.Criadores.Metadados.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using JalteTia.Seguranca.Contexto;

namespace GalraRex.FachadaPersistencia.Mapeadores.Movimentacao.Representacao
{
    public class MapeadorRelVendedorRepresentacao : MapeadorAbstrato, IMapeadorRelVendedorRepresentacao
    {
  
        #region Metodos

        /// <summary>
        /// Empty override, so this mapper does no setup of its own when initialised.
        /// </summary>
        protected override void iniciar()
        {

        }

        /// <summary>
        /// Returns the sign a row contributes: 1 for purchase or entry orders, -1 for sale or exit
        /// orders, 0 when the order/item situation pair is not listed. Because &amp;&amp; binds
        /// tighter than ||, each line of the conditions is one order-situation/item-situation pair.
        /// Example: a purchase order Faturado with an item Devolvido gives 1, while a sale order
        /// EmAberto with an item Despachado gives -1.
        /// </summary>
        private int Considerar(int tipopedido, int situacaopedido, int situacaoitem)
        {
            if (ETipoPedido.Compra.Identificador == tipopedido || ETipoPedido.Entrada.Identificador == tipopedido)
            { 
                // Purchase/entry pairs: open order with delivered item, delivered/delivered,
                // invoiced/invoiced, invoiced order with returned item, and partially invoiced
                // order with an open or invoiced item.
                if (ESituacao.EmAberto.Identificador == situacaopedido && ESituacao.Entregue.Identificador == situacaoitem ||
                    ESituacao.Entregue.Identificador == situacaopedido && ESituacao.Entregue.Identificador == situacaoitem ||
                    ESituacao.Faturado.Identificador == situacaopedido && ESituacao.Faturado.Identificador == situacaoitem ||
                    ESituacao.Faturado.Identificador == situacaopedido && ESituacao.Devolvido.Identificador == situacaoitem ||
                    ESituacao.ParcialmenteFaturado.Identificador == situacaopedido && 
                    (ESituacao.EmAberto.Identificador == situacaoitem || ESituacao.Faturado.Identificador == situacaoitem))
                    return 1;
            }
            else if (ETipoPedido.Venda.Identificador == tipopedido || ETipoPedido.Saida.Identificador == tipopedido)
            {
                // Sale/exit pairs: open order with a delivered or dispatched item,
                // delivered/delivered, invoiced/invoiced, and partially invoiced order with a
                // dispatched, delivered or invoiced item. A returned item on a sale order falls
                // through to 0.
                if (ESituacao.EmAberto.Identificador == situacaopedido &&
                    (ESituacao.Entregue.Identificador == situacaoitem ||
                    ESituacao.Despachado.Identificador == situacaoitem) ||
                    ESituacao.Entregue.Identificador == situacaopedido &&
                    ESituacao.Entregue.Identificador == situacaoitem ||
                    ESituacao.Faturado.Identificador == situacaopedido &&
                    ESituacao.Faturado.Identificador == situacaoitem ||
                    ESituacao.ParcialmenteFaturado.Identificador == situacaopedido && 
                    (ESituacao.Despachado.Identificador == situacaoitem || 
                    ESituacao.Entregue.Identificador == situacaoitem || ESituacao.Faturado.Identificador == situacaoitem))
                    return -1;
            }

            // Any other order type or pairing is ignored by callers, which skip rows where this is
            // 0.
            return 0;
        }

        /// <summary>
        /// Signs a quantity or value by the row's classification. Example: 12 pairs from a sale row
        /// become -12 and 12 pairs from a purchase row stay 12, so the two cancel in the totals.
        /// </summary>
        private decimal AcumularCondicionado(int tipopedido, int situacaopedido, int situacaoitem, decimal valor)
        {
            return Considerar(tipopedido, situacaopedido, situacaoitem) * valor;
        }

        /// <summary>
        /// Object-based path: loads orders matching the optional seller, brand and supplier through
        /// the order mapper, then groups them per seller without running any SQL here.
        /// </summary>
        public IList<IVendedorRelatorioEstoquePorVendedor> ObterDadosRelatorioEstoquePorVendedor(
            IFuncionario vendedor,
            IFabricante marca, 
            IFornecedor fornecedor)
        {
            IMapeadorPedido mapeadorPedido = CriadorMapeadoresPedido.CrieMapeadorPedido();
            IList<IPedido> listaPedidos = mapeadorPedido.ObtenhaPedidosPorVendedorMarcaFornecedor(vendedor, marca, fornecedor);
            return ObterVendedores(listaPedidos);
        }

        public IList<IDadosVendedorRelatorioEstoque> ObtenhaDadosRelatorioEstoquePorVendedor(
            IFuncionario vendedor,
            IFabricante marca,
            IFornecedor fornecedor,
            IList<IPedido> listaPedidos)
        {
              StringBuilder sb = new StringBuilder(" SELECT PED.numero,PED.codigo_tipo_de_pedido as tipped, PED.codigo_situacao as sitped, ITP.codigo_situacao as sitiped, ")
                .Append("FUN.codigo as idvendedor, FUN.nome as vendedor,FAB.nome_fabricante as marca,FAB.telefone as fonemarca,CGD.grade_descricao as grade, ")
                .Append("PROD.produto_fornecedor as referencia,CGD.grade_id as codgrade,COR.descricao as cor, (SUM(TIPED.quantidade) / CXS.unidades) as caixas, ")
                .Append("ITP.preco_unitario_compra_bruto as vlrunt,SUM(TIPED.quantidade) as pares, MGD.movg_tamanho as tamanho, ")
                .Append("(SUM(TIPED.quantidade) * ITP.preco_unitario_compra_bruto) as total  ")
                .Append("FROM pedidos PED ")
                .Append("INNER JOIN itens_de_pedido ITP ON  PED.id = ITP.id_pedido ")
                .Append("INNER JOIN cadastro_caixas CXS ON CXS.codigo = ITP.codigo_caixa ")
                .Append("INNER JOIN produto PROD ON PROD.codigo = ITP.codigo_produto ")
                .Append("INNER JOIN cadastro_caracteristica CAR ON CAR.codigo_produto = PROD.codigo ")
                .Append("INNER JOIN tamanhos_itens_de_pedido TIPED ON TIPED.codigo_item_de_pedido = ITP.codigo ")
                .Append("INNER JOIN movimento_grade MGD ON MGD.codigo = TIPED.codigo_tamanho ")
                .Append("INNER JOIN cad_grade CGD ON CGD.grade_id = MGD.movg_cadg_id ")
                .Append("INNER JOIN cadastro_fabricante FAB ON FAB.codigo = CAR.codigo_fabricante ")
                .Append("INNER JOIN funcionario FUN ON PED.codigo_vendedor = FUN.codigo ")
                .Append("INNER JOIN cadastro_cores COR ON COR.codigo = ITP.codigo_cor ")
                .Append("WHERE  PED.empresa = {0} AND  PED.codigo_situacao in ({3}) AND ITP.codigo_situacao IN ({4})")
                .Append("{1}  AND PED.id IN ({2}) ")
                .Append("GROUP BY PED.numero, PED.codigo_tipo_de_pedido,PED.codigo_situacao, ")
                .Append("ITP.codigo_situacao, FUN.codigo, FUN.nome,FAB.nome_fabricante,FAB.telefone, CGD.grade_id, ")
                .Append("CGD.grade_descricao ,PROD.produto_fornecedor,COR.descricao,ITP.preco_unitario_compra_bruto, ")
                .Append("MGD.movg_tamanho, CXS.unidades, TIPED.quantidade ")
                .Append("ORDER BY FAB.nome_fabricante ASC");

            // Lazy projection of the received orders' identifiers; it is enumerated only by the
            // loop that builds the id list.
            IEnumerable<string> ids = listaPedidos.Select(p => p.Identificador.ToString());

            // Each optional filter starts with " AND " so it can be appended straight after the
            // item-situation clause through placeholder {1}; a null argument adds nothing.
            string condicoes = vendedor != null ?
                " AND FUN.codigo = " + vendedor.Codigo.ToString() :
                "";

            condicoes += marca != null ?
                " AND FAB.codigo = " + marca.Codigo.ToString() : 
                "";

            condicoes += fornecedor != null ? 
                " AND CAR.codigo_fornecedor = " + fornecedor.Codigo.ToString() : 
                "";
    

            // Comma-separated order ids for the IN clause; the flag below keeps a comma off the
            // front. Example: ids 5, 8 and 13 become "5,8,13".
            string codsids = "";                

            bool primeiro = true;


            foreach (string i in ids)
            {
                codsids += (primeiro ? "" : ",") + i;
                primeiro = false;
            }

            // With no orders, the query would contain an empty "IN ()" list, so an empty report is
            // returned before any SQL runs.
            if (codsids == "")
                return new List<IDadosVendedorRelatorioEstoque>();

            // Broad prefilter for order situations; the exact pairings are still checked row by
            // row by Considerar.
            string sids = 
                ESituacao.EmAberto.Identificador.ToString() + "," +
                ESituacao.Entregue.Identificador.ToString() + "," +
                ESituacao.Faturado.Identificador.ToString() + "," +
                ESituacao.ParcialmenteFaturado.Identificador.ToString();

            // Item situations the query may return. Returned items are included because purchase
            // orders that are Faturado count them.
            string sitens = ESituacao.EmAberto.Identificador.ToString() + "," +
                ESituacao.Despachado.Identificador.ToString() + "," +
                ESituacao.Entregue.Identificador.ToString() + "," +
                ESituacao.Devolvido.Identificador.ToString() + "," +
                ESituacao.Faturado.Identificador.ToString();
               

            // The company comes from the session item "EmpresaLogada", so results are always
            // limited to the logged-in company.
            ICursor cursor = ObtenhaComando(string.Format(sb.ToString(), ContextoPrincipal.Principal.Sessao.ObtenhaItem<DradaRix.PrototipoCriador.Interfaces.DominioProblema.IEmpresa>("EmpresaLogada").Codigo, condicoes, codsids, sids, sitens)).ObtenhaCursor(1000);

            // One report entry per seller code; rows for the same seller share the entry.
            IDictionary<long, IDadosVendedorRelatorioEstoque> vendedores = new Dictionary<long, IDadosVendedorRelatorioEstoque>();

            while (cursor.Proximo())
            {
                // Verificar o estado dos pedidos e dos itens de pedidos para contabilizar as quantidades, pares
                // e valores de forma compatível

                int tipoPedido = cursor.ObtenhaInteiro("tipped");
                // The order type and both situations drive the sign of every amount added from
                // this row.
                int situacaoPedido = cursor.ObtenhaInteiro("sitped");
                int situacaoItemPedido = cursor.ObtenhaInteiro("sitiped");

                // Rows whose pairing classifies as 0 are dropped entirely, so they create no
                // seller, brand, grade or reference entry.
                if (Considerar(tipoPedido, situacaoPedido, situacaoItemPedido) != 0)
                {
                    // A seller is created on the first row that counts for them, with zeroed
                    // totals and an empty brand list.
                    long idVendedor = cursor.ObtenhaLongo("idvendedor");

                    IDadosVendedorRelatorioEstoque dadosVendedor;
                    if (!vendedores.ContainsKey(idVendedor))
                    {
                        dadosVendedor = CriadorRelatorioEstoquePorVendedor.CrieDadosVendedorRelatorioEstoque();
                        dadosVendedor.NomeVendedor = cursor.ObtenhaString("vendedor");
                        dadosVendedor.CodigoVendedor = idVendedor;
                        dadosVendedor.TotalPares = 0;
                        dadosVendedor.Total = 0;
                        dadosVendedor.Marcas = new List<IDadosMarcaRelatorioEstoque>();
                        vendedores.Add(idVendedor, dadosVendedor);
                    }
                    else
                        dadosVendedor = vendedores[idVendedor];

                    // A fresh brand object is built for every row and used only to look up an
                    // existing entry. Whether a match is found depends on how the brand type
                    // defines equality.
                    IDadosMarcaRelatorioEstoque dadosMarca = CriadorRelatorioEstoquePorVendedor.CrieDadosMarcaRelatorioEstoque();
                    dadosMarca.NomeMarca = cursor.ObtenhaString("marca");
                    dadosMarca.FoneMarca = cursor.ObtenhaString("fonemarca");

                    decimal pares = cursor.ObtenhaDecimal("pares");
                    decimal valor = cursor.ObtenhaDecimal("total");    

                    // When the brand exists, the stored instance is updated and reassigned to
                    // dadosMarca. Later grade lookups use dadosMarca, and the fresh object never
                    // had its grade list created.
                    if (dadosVendedor.Marcas.Contains(dadosMarca))
                    {
                        IDadosMarcaRelatorioEstoque m = dadosVendedor.Marcas[dadosVendedor.Marcas.IndexOf(dadosMarca)];
                        m.Total += AcumularCondicionado(tipoPedido, situacaoPedido, situacaoItemPedido, valor);
                        m.TotalPares += AcumularCondicionado(tipoPedido, situacaoPedido, situacaoItemPedido, pares);
                        dadosMarca = m;
                    }
                    else
                    {
                        // A new brand starts with this row's signed value and pairs and an empty
                        // grade list.
                        dadosMarca.Total = AcumularCondicionado(tipoPedido, situacaoPedido, situacaoItemPedido, valor);
                        dadosMarca.TotalPares = AcumularCondicionado(tipoPedido, situacaoPedido, situacaoItemPedido, pares); ;
                        dadosMarca.Grades = new List<IDadosGradeRelatorioEstoque>();
                        dadosVendedor.Marcas.Add(dadosMarca);
                    }


                    // Grades are matched the same way as brands. The code and description read
                    // from the row are what the grade's equality sees.
                    IDadosGradeRelatorioEstoque grade = CriadorRelatorioEstoquePorVendedor.CrieDadosGradeRelatorioEstoque();
                    grade.Codigo = cursor.ObtenhaInteiro("codgrade");
                    grade.NomeGrade = cursor.ObtenhaString("grade");

                    // As with brands, reassigning to the stored grade is what lets the reference
                    // and size steps below reach lists that exist.
                    if (dadosMarca.Grades.Contains(grade))
                    {
                        IDadosGradeRelatorioEstoque g = dadosMarca.Grades[dadosMarca.Grades.IndexOf(grade)];
                        g.Total += AcumularCondicionado(tipoPedido, situacaoPedido, situacaoItemPedido, valor);
                        g.TotalPares += AcumularCondicionado(tipoPedido, situacaoPedido, situacaoItemPedido, pares); ;
                        grade = g;
                    }
                    else
                    {
                        // A new grade gets empty reference and size lists here. This is the only
                        // place those lists are created.
                        grade.Total = AcumularCondicionado(tipoPedido, situacaoPedido, situacaoItemPedido, valor);
                        grade.TotalPares = AcumularCondicionado(tipoPedido, situacaoPedido, situacaoItemPedido, pares); ;
                        grade.Referencias = new List<IDadosReferenciaRelatorioEstoque>();
                        grade.Tamanhos = new List<string>();
                        dadosMarca.Grades.Add(grade);
                    }

                    // The new reference gets an empty quantity dictionary. If an equal reference
                    // already exists, that instance and its dictionary are used instead and this
                    // one is discarded.
                    IDadosReferenciaRelatorioEstoque referencia = CriadorRelatorioEstoquePorVendedor.CrieDadosReferenciaRelatorioEstoque();

                    referencia.Cor = cursor.ObtenhaString("cor");
                    referencia.Referencia = cursor.ObtenhaString("referencia");
                    referencia.ValorUnitario = cursor.ObtenhaDecimal("vlrunt");
                    referencia.Quantidades = new Dictionary<string, decimal>();

                    if (grade.Referencias.Contains(referencia))
                    {
                        IDadosReferenciaRelatorioEstoque r = grade.Referencias[grade.Referencias.IndexOf(referencia)];
                        referencia = r;
                    }
                    else
                        grade.Referencias.Add(referencia);

                    // Sizes are collected once per grade in the order they are first seen.
                    string tamanho = cursor.ObtenhaString("tamanho");

                    // Duplicates are skipped, so a size repeated across references or orders
                    // appears once.
                    if (!grade.Tamanhos.Contains(tamanho))
                        grade.Tamanhos.Add(tamanho);

                    // Per-size quantities are signed and summed. Example: size "37" with 6
                    // purchased pairs and 2 sold pairs ends at 4.
                    if (referencia.Quantidades.ContainsKey(tamanho))
                        referencia.Quantidades[tamanho] += AcumularCondicionado(tipoPedido, situacaoPedido, situacaoItemPedido, pares);
                    else
                        referencia.Quantidades.Add(tamanho, AcumularCondicionado(tipoPedido, situacaoPedido, situacaoItemPedido, pares));

                    // Reference pairs and totals accumulate across all its sizes. A reference
                    // whose purchases and sales cancel ends with 0 pairs and is removed later.
                    referencia.Pares += AcumularCondicionado(tipoPedido, situacaoPedido, situacaoItemPedido, pares);
                    referencia.Total += AcumularCondicionado(tipoPedido, situacaoPedido, situacaoItemPedido, valor);

                    // Seller totals accumulate row by row from the signed amounts. Removed brands
                    // are subtracted from these totals afterwards.
                    dadosVendedor.Total += AcumularCondicionado(tipoPedido, situacaoPedido, situacaoItemPedido, valor);
                    dadosVendedor.TotalPares += AcumularCondicionado(tipoPedido, situacaoPedido, situacaoItemPedido, pares);
                }
            }
            
            // Pruning runs after all rows are folded in, because a reference's net pairs are only
            // known once every row is counted.
            RemoverDadosZerados(vendedores);

            return vendedores.Values.ToList();
        }

        /// <summary>
        /// Removes references whose net pairs are exactly zero, grades left with no references, and
        /// brands left with no grades. Sellers themselves are never removed, even if all their
        /// brands go.
        /// </summary>
        private void RemoverDadosZerados(IDictionary<long, IDadosVendedorRelatorioEstoque> dic)
        {
           
            // Items to remove are gathered first and removed with RemoveAll after each loop.
            // Changing a list inside foreach over it would throw.
            foreach(IDadosVendedorRelatorioEstoque v in dic.Values)
            {

                foreach (IDadosMarcaRelatorioEstoque m in v.Marcas)
                {
                    List<IDadosGradeRelatorioEstoque> remGrade = new List<IDadosGradeRelatorioEstoque>();

                    foreach (IDadosGradeRelatorioEstoque g in m.Grades)
                    {
                        List<IDadosReferenciaRelatorioEstoque> remRef = new List<IDadosReferenciaRelatorioEstoque>();
                        foreach (IDadosReferenciaRelatorioEstoque r in g.Referencias)
                            if (r.Pares.Equals(0m))
                                remRef.Add(r);

                        // A grade whose references were all removed is queued for removal from its
                        // brand.
                        g.Referencias.RemoveAll(remRef.Contains);

                        if (g.Referencias.Count == 0)
                            remGrade.Add(g);
                    }

                    m.Grades.RemoveAll(remGrade.Contains);
                }

                List<IDadosMarcaRelatorioEstoque> remMarca = new List<IDadosMarcaRelatorioEstoque>();

                foreach (IDadosMarcaRelatorioEstoque m in v.Marcas)
                    if (m.Grades.Count == 0)
                    {
                        // Only brands removed entirely are subtracted from the seller's totals.
                        // Example: a seller with total 900 losing a brand with total 300 ends at
                        // 600.
                        v.Total -= m.Total;
                        v.TotalPares -= m.TotalPares;
                        remMarca.Add(m);
                    }

                v.Marcas.RemoveAll(remMarca.Contains);
            }
        }
        
        /// <summary>
        /// Obtém uma lista de vendedores a partir da lista de pedidos
        /// </summary>
        /// <param name="listaPedidos"></param>
        /// <returns></returns>
        private IList<IVendedorRelatorioEstoquePorVendedor> ObterVendedores(IList<IPedido> listaPedidos)
        {
            // Deduplicates sellers with Contains, which relies on the seller type's equality. Each
            // distinct seller is processed once, on its first order.
            IList<IVendedorRelatorioEstoquePorVendedor> vendedoresPorPedido = new List<IVendedorRelatorioEstoquePorVendedor>();
            IList<IFuncionario> vendedoresJaLidos = new List<IFuncionario>();
            foreach (IPedido pedido in listaPedidos)
            {
                if (!vendedoresJaLidos.Contains(pedido.Vendedor))
                {
                    vendedoresJaLidos.Add(pedido.Vendedor);
                    IVendedorRelatorioEstoquePorVendedor vendedorRelatorio = CriadorRelatorioEstoquePorVendedor.CrieVendedorRelatorioEstoquePorVendedor();
                    vendedorRelatorio.Vendedor = pedido.Vendedor;
                    // Brands are gathered from the whole order list, not just the current order.
                    // ObtenhaMarcasPorPedidos returns a List, so the cast succeeds.
                    vendedorRelatorio.Marcas = ObtenhaMarcasPorPedidos(pedido.Vendedor, listaPedidos) as List<IMarcaRelatorioEstoquePorVendedor>;
                    vendedoresPorPedido.Add(vendedorRelatorio);
                }
                    
            }
           
            return (vendedoresPorPedido);
        }

        /// <summary>
        /// Visits every item of every order belonging to the seller and keeps one entry per
        /// manufacturer code.
        /// </summary>
        private IList<IMarcaRelatorioEstoquePorVendedor> ObtenhaMarcasPorPedidos(IFuncionario vendedor, IList<IPedido> pedidos)
        {
            IList<IMarcaRelatorioEstoquePorVendedor> marcas = new List<IMarcaRelatorioEstoquePorVendedor>();
            foreach (IPedido pedido in pedidos)
            {
                if (pedido.Vendedor.Equals(vendedor))
                {
                    foreach (IItemPedido item in pedido.Itens)
                    {
                        // Grades are built for each item before the duplicate check, so the kept
                        // entry holds the grades found in the first order that has that
                        // manufacturer.
                        IMarcaRelatorioEstoquePorVendedor marca = CriadorRelatorioEstoquePorVendedor.CrieMarcaRelatorioEstoquePorVendedor();
                        marca.Marca = item.Produto.Fabricante;
                        marca.Grades = ObtemGrades(pedido, marca.Marca, pedidos) as List<IGradeRelatorioEstoquePorVendedor>; ;
                        if(!ListaDeMarcasContemMarca(marcas, marca))
                            marcas.Add(marca);

                    }
                }
                

            }
            return marcas;
        }

        private bool ListaDeMarcasContemMarca(IList<IMarcaRelatorioEstoquePorVendedor> marcas, IMarcaRelatorioEstoquePorVendedor marca)
        {

            // Brands match by manufacturer code only, not by object equality.
            if (marcas.Any(m => m.Marca.Codigo == marca.Marca.Codigo))
                return true;
            
            return false;
        
        }
        /// <summary>
        /// Only items of this one order whose manufacturer code matches are used. Each matching
        /// item adds its own grade entry, with no deduplication.
        /// </summary>
        private IList<IGradeRelatorioEstoquePorVendedor> ObtemGrades(IPedido pedido, IFabricante marca, IList<IPedido> pedidos)
        {
            IList<IGradeRelatorioEstoquePorVendedor> grades = new List<IGradeRelatorioEstoquePorVendedor>();
            foreach (IItemPedido itemPedido in pedido.Itens)
            {
                    if (itemPedido.Produto.Fabricante.Codigo != marca.Codigo)
                        continue;
                    IGradeRelatorioEstoquePorVendedor gradeRelatorio = CriadorRelatorioEstoquePorVendedor.CrieGradeRelatorioEstoquePorVendedor();
                    gradeRelatorio.Grade = itemPedido.Produto.Grade;
                    // References are looked up across all orders for the item's grade, not only
                    // the current order.
                    gradeRelatorio.Referencias = ObtemReferenciasPorGrade(pedidos, itemPedido.Produto.Grade) as List<IItemReferenciaRelatorio>;
                    grades.Add(gradeRelatorio);
              
            }
            return grades;
        }

        /// <summary>
        /// Builds one entry per product reference among the items the item mapper returns for the
        /// grade and orders.
        /// </summary>
        private IList<IItemReferenciaRelatorio> ObtemReferenciasPorGrade(IList<IPedido> pedidos, IGrade grade)
        {
            IList<IItemReferenciaRelatorio> referencias = new List<IItemReferenciaRelatorio>();

            IMapeadorItemPedido mapeadorItemPedido = CriadorMapeadoresPedido.CrieMapeadorItemPedido();

            IList<IItemPedido> itensPorGrade = mapeadorItemPedido.ObterItensPorGrade(pedidos, grade);
            IMapeadorQuantidadeItemPedido mapeadorQuantidadeItemPedido = CriadorMapeadoresPedido.CrieMapeadorQuantidadeItemPedido();

            foreach (IItemPedido itemPedido in itensPorGrade)
            {
                // A repeated reference is not added again; JaEstahNaLista merges the item's
                // quantities into the entry already listed.
                if (!JaEstahNaLista(referencias, itemPedido))
                {

                    IItemReferenciaRelatorio referenciaRelatorio = CriadorRelatorioEstoquePorVendedor.CrieItemReferenciaRelatorio();
                    referenciaRelatorio.Referencia = itemPedido.Produto.Referencia;
                    referenciaRelatorio.Cor = itemPedido.Cor.Descricao;
                    referenciaRelatorio.ValorUnitario = itemPedido.PrecoUnitarioVenda;
                    // Unit value comes from the item's sale price, and pairs from the item's own
                    // total at the time the entry is created.
                    referenciaRelatorio.Pares = itemPedido.TotalPares();

                    // The codes list holds only the current item, so each new reference receives
                    // its own quantities.
                    string codigos = ManipuladorDeLista.ObtemValoresSeparadosPorVirgula(new List<long> { itemPedido.Codigo });
                    // The quantity list keeps the order in which ObterQuantidades returns rows for
                    // this single item.
                    referenciaRelatorio.Quantidades = ObtemQuantidades(mapeadorQuantidadeItemPedido.ObterQuantidades(codigos));

                    referencias.Add(referenciaRelatorio);

                }


            }

            return referencias;
        
        }

        /// <summary>
        /// Returns whether the reference already exists and also merges the item's quantities into
        /// every matching entry. The merge is a side effect of the check.
        /// </summary>
        private bool JaEstahNaLista(IList<IItemReferenciaRelatorio> referencias, IItemPedido itemPedido)
        {
            bool jaEstah = false;
            foreach (IItemReferenciaRelatorio referencia in referencias)
            {
                // References are compared as plain strings, so different colours of one reference
                // fold into the same entry.
                if (referencia.Referencia == itemPedido.Produto.Referencia)
                {
                    referencia.UnificarQuantidades(referencia, itemPedido);
                    jaEstah = true;
                }
            }
            return jaEstah;
        }

        /// <summary>
        /// Copies each quantity into a new list in the order received. An empty input gives an
        /// empty list.
        /// </summary>
        private List<decimal> ObtemQuantidades(IList<IQuantidadeItemPedido> quantidades)
        {
            List<decimal> listaDeQuantidades = new List<decimal>();
            foreach (IQuantidadeItemPedido quantidade in quantidades)
            {
                decimal quatidadeEspecifica = quantidade.Quantidade;
                listaDeQuantidades.Add(quatidadeEspecifica);
            }
            return listaDeQuantidades;
        }
        #endregion


    }

}
