/*
 * Loads a service order from the database into an OrdemServico object, in four variants. Each
 * public method runs one header query on movimento_cabecalho_servicos, which is left-joined twice
 * to funcionario (technician and salesperson) and once to condicao_pagamento. It fills the order
 * from the first row, resolves company and customer through MapeadorEmpresa and MapeadorCliente,
 * and loads item lists from movimento_ordem_servicos by opcao code through ObterItens or
 * ObterItensSeparacao. The separation, reversal and alteration variants differ in how the product
 * list is built: from qtd_alterada, or by clearing it and refilling it from a second query over
 * qtde_estornada or qtd_alterada. Two private lookups turn the status and warranty codes into
 * display text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GalraRex.DominioProblema.Movimentacao;
using GalraRex.FachadaPersistencia.Mapeadores.Cadastros;
using GalraRex.FachadaPersistencia.Mapeadores.Papel;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Persistencia.ConexaoBancoDados; 

namespace GalraRex.FachadaPersistencia.Mapeadores.Movimentacao
{
    /// <summary>
    /// Maps service order rows to domain objects using commands obtained from the base class
    /// through ObtenhaComando. It has no fields of its own, so each call builds its own query text,
    /// helper mappers and result object from scratch.
    /// </summary>
    public class MapeadorOrdemServico : MapeadorAbstrato
    {
        /// <summary>
        /// Initialization hook required by MapeadorAbstrato; it is left empty because this mapper
        /// keeps no state to prepare.
        /// </summary>
        protected override void iniciar()
        {
        }

        /// <summary>
        /// Turns the stored status code into display text, for example "A" gives ABERTA and "EA"
        /// gives EM ANDAMENTO. Any other code, including null, falls to the default case and yields
        /// an empty string, so an unknown status shows as blank instead of raising an error.
        /// </summary>
        private String ObterDescricaoStatus(String status)
        {
            switch (status)
            {
                case "A": return "ABERTA";
                case "F": return "FECHADA";
                case "CA": return "CANCELADA";
                case "EA": return "EM ANDAMENTO";
                default: return "";
            }
        }

        /// <summary>
        /// Only the value 0 maps to COM GARANTIA; every other value, such as 1 or -1, maps to SEM
        /// GARANTIA.
        /// </summary>
        private String ObterDescricaoTipoGarantia(long tipoGarantia)
        {
            if (tipoGarantia == 0)
                return "COM GARANTIA";
            else
                return "SEM GARANTIA";
        }

        /// <summary>
        /// Reads every item row of one order that has one opcao code and returns the rows in query
        /// order; when there are no rows the result is an empty list, not null. Which columns are
        /// copied depends on the code: R and D get only code and description, B adds quantity and
        /// unit, other codes such as S also get unit price, discount and subtotal, and P also gets
        /// the three location columns.
        /// </summary>
        private List<ItemOrdemServico> ObterItens(long sequencia, String tipoItem)
        {
            StringBuilder stbComando;
            stbComando = new StringBuilder();

            // Only products join the produto table, to fetch the location columns. Because the
            // join is INNER, a product row whose cod_item has no matching produto.codigo is left
            // out of the result.
            if (tipoItem == "P")
            {
                stbComando.Append("SELECT MOS.cod_item,MOS.nome_item,MOS.unidade,MOS.quantidade, ");
                stbComando.Append("MOS.preco_unitario,MOS.desconto,MOS.sub_total, ");
                stbComando.Append("PD.locacao_1, PD.locacao_2, PD.locacao_3 ");
                stbComando.Append("FROM movimento_ordem_servicos as MOS ");
                stbComando.Append("INNER JOIN produto PD ON PD.codigo = MOS.cod_item ");
                // The numeric order number is written into the SQL without quotes, while tipoItem
                // is placed between single quotes as a text literal.
                stbComando.Append("WHERE numero_servico = " + sequencia.ToString() + " AND opcao = '" + tipoItem + "'");
            }
            else
            {
                // Non-product types select the same columns minus the locations and use no join,
                // so every row of the requested type is returned.
                stbComando.Append("SELECT cod_item,nome_item,unidade,quantidade,preco_unitario,desconto,sub_total ");
                stbComando.Append("FROM movimento_ordem_servicos ");
                stbComando.Append("WHERE numero_servico = " + sequencia.ToString() + " AND opcao = '" + tipoItem + "'");
            }

            // Runs the query through the base class and gets a cursor. Each Proximo call moves it
            // forward by one row, and the loop below ends when Proximo returns false.
            ICursor cursor = ObtenhaComando(stbComando.ToString()).ObtenhaCursor();
            List<ItemOrdemServico> itens;
            itens = new List<ItemOrdemServico>();

            // One item is created per row. Fields that are not read for a given type keep whatever
            // values a new ItemOrdemServico starts with.
            while (cursor.Proximo())
            {
                ItemOrdemServico item = new ItemOrdemServico();

                item.Codigo = cursor.ObtenhaString("cod_item");
                item.Descricao = cursor.ObtenhaString("nome_item");

                // For D and R, nothing beyond code and description is read, so quantity, unit and
                // values stay at their initial state.
                if (tipoItem != "R" && tipoItem != "D")
                {
                    item.Quantidade = cursor.ObtenhaDouble("quantidade");
                    item.Unidade = cursor.ObtenhaString("unidade");

                    // Items of type B, which callers store in BensCliente, get quantity and unit
                    // but no price fields.
                    if (tipoItem != "B")
                    {
                        item.ValorUnitario = cursor.ObtenhaDouble("preco_unitario");
                        item.ValorDesconto = cursor.ObtenhaDouble("desconto");
                        item.ValorTotal = cursor.ObtenhaDouble("sub_total");

                        // The location columns exist only in the P query, because only that query
                        // selects them from produto. Reading them for any other type would ask the
                        // cursor for a column it does not have.
                        if (tipoItem == "P")
                        {
                            item.Localizacao1 = cursor.ObtenhaString("locacao_1");
                            item.Localizacao2 = cursor.ObtenhaString("locacao_2");
                            item.Localizacao3 = cursor.ObtenhaString("locacao_3");
                        }
                    }
                }

                // Items are appended in the order the cursor returns them. The query has no ORDER
                // BY, so that order is whatever the database produces.
                itens.Add(item);
            }

            ((IDisposable)cursor).Dispose();

            // The list is returned only after the cursor has been disposed on the line above, so
            // callers never receive an open cursor.
            return itens;
        }//ObterItens(long sequencia, String tipoItem)

        /// <summary>
        /// Loads the complete order with number sequencia. If no header row matches, the method
        /// still returns a new OrdemServico with nothing read into it, not null, so callers have to
        /// tell a missing order apart by its contents.
        /// </summary>
        public OrdemServico ObterOrdemServico(long sequencia)
        { 
            // Fresh mapper instances are created on every call and used only to resolve the
            // company and the customer from the codes in the header row.
            MapeadorCliente mapeadorCliente = new MapeadorCliente();
            MapeadorEmpresa mapeadorEmpresa = new MapeadorEmpresa();
           
            OrdemServico OS;
            OS = new OrdemServico();

            // Header query. The three LEFT JOINs keep the order row even when its technician,
            // salesperson or payment condition code has no match; the joined columns then come
            // back empty.
            StringBuilder stbComando = new StringBuilder();
            stbComando.Append("SELECT MCS.numero_servico, ");
            stbComando.Append("       MCS.data_abertura,  ");
            stbComando.Append("       MCS.data_entrada, ");
            stbComando.Append("       MCS.data_entrega, ");
            stbComando.Append("       MCS.status, ");
            stbComando.Append("       MCS.tipo_garantia, ");
            stbComando.Append("       MCS.prazo_entrega, ");
            stbComando.Append("       MCS.prazo_garantia, ");
            stbComando.Append("       MCS.empresa, ");
            stbComando.Append("       MCS.codigo_cliente, ");
            stbComando.Append("       MCS.nome_cliente, ");
            stbComando.Append("       FUNT.codigo AS codigo_tecnico, ");
            stbComando.Append("       FUNT.nome AS nome_tecnico, ");
            stbComando.Append("       FUNV.codigo AS codigo_vendedor, ");
            stbComando.Append("       FUNV.nome AS nome_vendedor, ");
            stbComando.Append("       CP.codigo AS codigo_pagamento, ");
            stbComando.Append("       CP.descricao AS descricao_pagamento, ");
            stbComando.Append("       MCS.valor_frete, ");
            stbComando.Append("       MCS.outras_despesas, ");
            stbComando.Append("       MCS.total_desconto, ");
            stbComando.Append("       MCS.total_produtos, ");
            stbComando.Append("       MCS.total_servicos, ");
            stbComando.Append("       MCS.observacoes, ");
            stbComando.Append("       MCS.hora_abertura ");
            stbComando.Append("FROM movimento_cabecalho_servicos AS MCS LEFT JOIN ");
            stbComando.Append("     funcionario AS FUNT ON MCS.cod_tecnico = FUNT.codigo LEFT JOIN ");
            stbComando.Append("     funcionario AS FUNV ON MCS.cod_vendedor = FUNV.codigo LEFT JOIN ");
            stbComando.Append("     condicao_pagamento AS CP ON MCS.cod_pagamento = CP.codigo ");
            // Filters on numero_servico only. Just the first row is read below, so if the number
            // were repeated, any later rows would be ignored.
            stbComando.Append("WHERE numero_servico = " + sequencia.ToString());

            // This cursor stays open while the company, customer and item queries below run, and
            // it is disposed only after all header fields have been read.
            ICursor cursor = ObtenhaComando(stbComando.ToString()).ObtenhaCursor(); 

            // Only the first row is read. When none exists, no property of OS is assigned and no
            // item query runs.
            if (cursor.Proximo()) 
            {
                // Company and customer are loaded through their own mappers using codes from the
                // header, each in a separate database round trip.
                OS.Empresa = mapeadorEmpresa.ObterRegistro(cursor.ObtenhaLongo("empresa"));

                OS.Cliente = mapeadorCliente.ObterRegistro(cursor.ObtenhaLongo("codigo_cliente"));
                // The customer name stored on the order replaces the name from the customer
                // record, so the result shows the name saved with the order. This needs
                // ObterRegistro to return a non-null object.
                OS.Cliente.Nome = cursor.ObtenhaString("nome_cliente");

                // Technician and salesperson are written into objects that the new OrdemServico
                // must already hold. When the LEFT JOIN finds no employee, they receive whatever
                // the cursor returns for a null column.
                OS.Tecnico.Codigo = cursor.ObtenhaLongo("codigo_tecnico");
                OS.Tecnico.Nome = cursor.ObtenhaString("nome_tecnico");

                OS.Vendedor.Codigo = cursor.ObtenhaLongo("codigo_vendedor");
                OS.Vendedor.Nome = cursor.ObtenhaString("nome_vendedor");

                // The payment condition is copied only when its code reads as non-empty text;
                // otherwise CondicaoPagamento keeps its initial values. The check reads the column
                // as a string, and the value is then read as a long.
                if (cursor.ObtenhaString("codigo_pagamento") != "")
                {
                    OS.CondicaoPagamento.Codigo = cursor.ObtenhaLongo("codigo_pagamento");
                    OS.CondicaoPagamento.Descricao = cursor.ObtenhaString("descricao_pagamento");
                }

                // Numero is taken from the row, not from the parameter, and it is the key passed
                // to every item query below.
                OS.Numero = cursor.ObtenhaLongo("numero_servico");
                OS.DataAbertura = cursor.ObtenhaData("data_abertura");
                OS.DataEntrada = cursor.ObtenhaData("data_entrada");
                OS.DataEntrega = cursor.ObtenhaData("data_entrega");
                OS.Status = cursor.ObtenhaString("status");
                // Each description is derived right after its raw code is read; for example,
                // status "F" gives FECHADA and tipo_garantia 0 gives COM GARANTIA.
                OS.DescricaoStatus = ObterDescricaoStatus(OS.Status);
                OS.TipoGarantia = cursor.ObtenhaLongo("tipo_garantia");
                OS.DescricaoTipoGarantia = ObterDescricaoTipoGarantia(OS.TipoGarantia);
                OS.PrazoGarantia = cursor.ObtenhaLongo("prazo_garantia");
                OS.PrazoEntrega = cursor.ObtenhaLongo("prazo_entrega");
                    
                // Five further queries, one per item type in the order P, S, B, D, R. Each one
                // opens and disposes its own cursor while the header cursor stays open.
                OS.Produtos = ObterItens(OS.Numero, "P");
                OS.Servicos = ObterItens(OS.Numero, "S");
                OS.BensCliente = ObterItens(OS.Numero, "B");
                OS.Defeitos = ObterItens(OS.Numero, "D");
                OS.RazoesDefeitos = ObterItens(OS.Numero, "R");

                // Totals are read as stored in the header; they are not recomputed from the item
                // lists loaded above.
                OS.ValorFrete = cursor.ObtenhaDouble("valor_frete");
                OS.ValorOutrasDespesas = cursor.ObtenhaDouble("outras_despesas");
                OS.ValorDesconto = cursor.ObtenhaDouble("total_desconto");
                OS.ValorTotalProdutos = cursor.ObtenhaDouble("total_produtos");
                OS.ValorTotalServicos = cursor.ObtenhaDouble("total_servicos");

                OS.Observacoes = cursor.ObtenhaString("observacoes");

                // Only this method and the separation variant select hora_abertura, and the value
                // is kept as text.
                OS.Hora = cursor.ObtenhaString("hora_abertura");
            }

            ((IDisposable)cursor).Dispose();
            
            // Returns the filled order, or the untouched new order when no header row was found.
            return OS;
        }//ObterOrdemServico(long sequencia)

        /// <summary>
        /// Works like ObterItens but reads qtd_alterada: the quantity comes from that column, and
        /// any row whose qtd_alterada is zero or negative is skipped, whatever the type. For
        /// example, rows with qtd_alterada 2, 0 and 0.5 give two items, with quantities 2 and 0.5.
        /// In this class it is called only with P.
        /// </summary>
        private List<ItemOrdemServico> ObterItensSeparacao(long sequencia, String tipoItem)
        {
            StringBuilder stbComando;
            stbComando = new StringBuilder();

            // Products join produto to get the locations and select qtd_alterada in place of
            // quantidade; the INNER JOIN drops any product that has no produto row.
            if (tipoItem == "P")
            {
                stbComando.Append("SELECT MOS.cod_item,MOS.nome_item,MOS.unidade,MOS.qtd_alterada, ");
                stbComando.Append("MOS.preco_unitario,MOS.desconto,MOS.sub_total, ");
                stbComando.Append("PD.locacao_1, PD.locacao_2, PD.locacao_3 ");
                stbComando.Append("FROM movimento_ordem_servicos as MOS ");
                stbComando.Append("INNER JOIN produto PD ON PD.codigo = MOS.cod_item ");
                stbComando.Append("WHERE numero_servico = " + sequencia.ToString() + " AND opcao = '" + tipoItem + "'");
            }
            else
            {
                stbComando.Append("SELECT cod_item,nome_item,unidade,qtd_alterada,preco_unitario,desconto,sub_total ");
                stbComando.Append("FROM movimento_ordem_servicos ");
                stbComando.Append("WHERE numero_servico = " + sequencia.ToString() + " AND opcao = '" + tipoItem + "'");
            }

            // Opens a cursor over the rows; the quantity filter is applied in code below, so rows
            // that get skipped are still fetched from the database.
            ICursor cursor = ObtenhaComando(stbComando.ToString()).ObtenhaCursor();
            List<ItemOrdemServico> itens;
            itens = new List<ItemOrdemServico>();

            while (cursor.Proximo())
            {
                // A qtd_alterada of exactly 0 fails this test, so that row produces no item at all
                // instead of an item with zero quantity.
                if (cursor.ObtenhaDouble("qtd_alterada") > 0)
                {
                    ItemOrdemServico item = new ItemOrdemServico();

                    item.Codigo = cursor.ObtenhaString("cod_item");
                    item.Descricao = cursor.ObtenhaString("nome_item");

                    if (tipoItem != "R" && tipoItem != "D")
                    {
                        // The item quantity is the altered amount; the original quantidade is not
                        // selected by this query.
                        item.Quantidade = cursor.ObtenhaDouble("qtd_alterada");
                        item.Unidade = cursor.ObtenhaString("unidade");

                        if (tipoItem != "B")
                        {
                            item.ValorUnitario = cursor.ObtenhaDouble("preco_unitario");
                            item.ValorDesconto = cursor.ObtenhaDouble("desconto");
                            item.ValorTotal = cursor.ObtenhaDouble("sub_total");

                            if (tipoItem == "P")
                            {
                                item.Localizacao1 = cursor.ObtenhaString("locacao_1");
                                item.Localizacao2 = cursor.ObtenhaString("locacao_2");
                                item.Localizacao3 = cursor.ObtenhaString("locacao_3");
                            }
                        }
                    }

                    // Only rows that passed the qtd_alterada test reach this point, so the list
                    // can be shorter than the number of rows returned.
                    itens.Add(item);
                }
            }

            ((IDisposable)cursor).Dispose();
            return itens;
        }//ObterItensSeparacao(long sequencia, String tipoItem)

        /// <summary>
        /// Same header mapping as ObterOrdemServico, with two differences. Products come from
        /// ObterItensSeparacao, so only products with a positive qtd_alterada appear, and with that
        /// quantity. The customer name is not replaced, because this query does not select
        /// nome_cliente.
        /// </summary>
        public OrdemServico ObterOrdemServicoSeparacao(long sequencia)
        {
            MapeadorCliente mapeadorCliente = new MapeadorCliente();
            MapeadorEmpresa mapeadorEmpresa = new MapeadorEmpresa();
           
            OrdemServico OS;
            OS = new OrdemServico();

            StringBuilder stbComando = new StringBuilder();
            stbComando.Append("SELECT MCS.numero_servico, ");
            stbComando.Append("       MCS.data_abertura,  ");
            stbComando.Append("       MCS.data_entrada, ");
            stbComando.Append("       MCS.data_entrega, ");
            stbComando.Append("       MCS.status, ");
            stbComando.Append("       MCS.tipo_garantia, ");
            stbComando.Append("       MCS.prazo_entrega, ");
            stbComando.Append("       MCS.prazo_garantia, ");
            stbComando.Append("       MCS.empresa, ");
            stbComando.Append("       MCS.codigo_cliente, ");
            stbComando.Append("       FUNT.codigo AS codigo_tecnico, ");
            stbComando.Append("       FUNT.nome AS nome_tecnico, ");
            stbComando.Append("       FUNV.codigo AS codigo_vendedor, ");
            stbComando.Append("       FUNV.nome AS nome_vendedor, ");
            stbComando.Append("       CP.codigo AS codigo_pagamento, ");
            stbComando.Append("       CP.descricao AS descricao_pagamento, ");
            stbComando.Append("       MCS.valor_frete, ");
            stbComando.Append("       MCS.outras_despesas, ");
            stbComando.Append("       MCS.total_desconto, ");
            stbComando.Append("       MCS.total_produtos, ");
            stbComando.Append("       MCS.total_servicos, ");
            stbComando.Append("       MCS.observacoes, ");
            stbComando.Append("       MCS.hora_abertura ");
            stbComando.Append(" FROM movimento_cabecalho_servicos AS MCS LEFT JOIN ");
            stbComando.Append("     funcionario AS FUNT ON MCS.cod_tecnico = FUNT.codigo LEFT JOIN ");
            stbComando.Append("     funcionario AS FUNV ON MCS.cod_vendedor = FUNV.codigo LEFT JOIN ");
            stbComando.Append("     condicao_pagamento AS CP ON MCS.cod_pagamento = CP.codigo ");
            stbComando.Append(" WHERE numero_servico = " + sequencia.ToString());

            // The header cursor stays open while the company, customer and item queries run, and
            // it is disposed after the last header field is read.
            ICursor cursor = ObtenhaComando(stbComando.ToString()).ObtenhaCursor(); 

            // Only the first matching row is used. When there is none, the returned order has
            // nothing read into it.
            if (cursor.Proximo()) 
            {
                OS.Empresa = mapeadorEmpresa.ObterRegistro(cursor.ObtenhaLongo("empresa"));

                // Customer keeps the name from its own record, since the order's stored name is
                // not read here.
                OS.Cliente = mapeadorCliente.ObterRegistro(cursor.ObtenhaLongo("codigo_cliente"));

                OS.Tecnico.Codigo = cursor.ObtenhaLongo("codigo_tecnico");
                OS.Tecnico.Nome = cursor.ObtenhaString("nome_tecnico");

                OS.Vendedor.Codigo = cursor.ObtenhaLongo("codigo_vendedor");
                OS.Vendedor.Nome = cursor.ObtenhaString("nome_vendedor");

                // Same test as in ObterOrdemServico: CondicaoPagamento is filled only when the
                // joined code reads as non-empty text.
                if (cursor.ObtenhaString("codigo_pagamento") != "")
                {
                    OS.CondicaoPagamento.Codigo = cursor.ObtenhaLongo("codigo_pagamento");
                    OS.CondicaoPagamento.Descricao = cursor.ObtenhaString("descricao_pagamento");
                }

                // Numero read from the row becomes the key for the item queries below.
                OS.Numero = cursor.ObtenhaLongo("numero_servico");
                OS.DataAbertura = cursor.ObtenhaData("data_abertura");
                OS.DataEntrada = cursor.ObtenhaData("data_entrada");
                OS.DataEntrega = cursor.ObtenhaData("data_entrega");
                OS.Status = cursor.ObtenhaString("status");
                OS.DescricaoStatus = ObterDescricaoStatus(OS.Status);
                OS.TipoGarantia = cursor.ObtenhaLongo("tipo_garantia");
                OS.DescricaoTipoGarantia = ObterDescricaoTipoGarantia(OS.TipoGarantia);
                OS.PrazoGarantia = cursor.ObtenhaLongo("prazo_garantia");
                OS.PrazoEntrega = cursor.ObtenhaLongo("prazo_entrega");

                // Only products use the altered quantities. Services, goods, defects and reasons
                // are the same lists that ObterOrdemServico loads.
                OS.Produtos = ObterItensSeparacao(OS.Numero, "P");
                OS.Servicos = ObterItens(OS.Numero, "S");
                OS.BensCliente = ObterItens(OS.Numero, "B");
                OS.Defeitos = ObterItens(OS.Numero, "D");
                OS.RazoesDefeitos = ObterItens(OS.Numero, "R");

                // Totals are read as stored in the header, so they do not reflect products that
                // were skipped for a non-positive qtd_alterada.
                OS.ValorFrete = cursor.ObtenhaDouble("valor_frete");
                OS.ValorOutrasDespesas = cursor.ObtenhaDouble("outras_despesas");
                OS.ValorDesconto = cursor.ObtenhaDouble("total_desconto");
                OS.ValorTotalProdutos = cursor.ObtenhaDouble("total_produtos");
                OS.ValorTotalServicos = cursor.ObtenhaDouble("total_servicos");

                OS.Observacoes = cursor.ObtenhaString("observacoes");

                OS.Hora = cursor.ObtenhaString("hora_abertura");
            }

            ((IDisposable)cursor).Dispose();

            // Returns the order, or the untouched new order when no header row was found.
            return OS;
        }//ObterOrdemServicoSeparacao(long sequencia)

        /// <summary>
        /// Obter a ordem de serviço com produtos estornados na execução da O.S, geralmente chamada de O.S do Estorno
        /// </summary>
        public OrdemServico ObterEstornoProduto(long sequencia)
        {
            // The header is filled as in ObterOrdemServico, but without hora_abertura and without
            // replacing the customer name. The product list is then replaced by the rows from a
            // second query.
            MapeadorCliente   mapeadorCliente     = new MapeadorCliente();
            MapeadorEmpresa   mapeadorEmpresa     = new MapeadorEmpresa();
            OrdemServico OS                       = new OrdemServico();

            // This builder is reused later for the product query, after being cleared.
            StringBuilder stbComando = new StringBuilder();
            stbComando.Append("SELECT MCS.numero_servico, ");
            stbComando.Append("       MCS.data_abertura,  ");
            stbComando.Append("       MCS.data_entrada, ");
            stbComando.Append("       MCS.data_entrega, ");
            stbComando.Append("       MCS.status, ");
            stbComando.Append("       MCS.tipo_garantia, ");
            stbComando.Append("       MCS.prazo_entrega, ");
            stbComando.Append("       MCS.prazo_garantia, ");
            stbComando.Append("       MCS.empresa, ");
            stbComando.Append("       MCS.codigo_cliente, ");
            stbComando.Append("       FUNT.codigo AS codigo_tecnico, ");
            stbComando.Append("       FUNT.nome AS nome_tecnico, ");
            stbComando.Append("       FUNV.codigo AS codigo_vendedor, ");
            stbComando.Append("       FUNV.nome AS nome_vendedor, ");
            stbComando.Append("       CP.codigo AS codigo_pagamento, ");
            stbComando.Append("       CP.descricao AS descricao_pagamento, ");
            stbComando.Append("       MCS.valor_frete, ");
            stbComando.Append("       MCS.outras_despesas, ");
            stbComando.Append("       MCS.total_desconto, ");
            stbComando.Append("       MCS.total_produtos, ");
            stbComando.Append("       MCS.total_servicos, ");
            stbComando.Append("       MCS.observacoes ");
            stbComando.Append("FROM movimento_cabecalho_servicos AS MCS LEFT JOIN ");
            stbComando.Append("     funcionario AS FUNT ON MCS.cod_tecnico = FUNT.codigo LEFT JOIN ");
            stbComando.Append("     funcionario AS FUNV ON MCS.cod_vendedor = FUNV.codigo LEFT JOIN ");
            stbComando.Append("     condicao_pagamento AS CP ON MCS.cod_pagamento = CP.codigo ");
            stbComando.Append("WHERE numero_servico = " + sequencia.ToString());

            // Reads the header; this cursor is disposed before the variable is reused for the
            // second query.
            ICursor cursor = ObtenhaComando(stbComando.ToString()).ObtenhaCursor(); 

            // When no header row exists, this block is skipped, but the product query below still
            // runs.
            if (cursor.Proximo()) 
            {
                OS.Empresa = mapeadorEmpresa.ObterRegistro(cursor.ObtenhaLongo("empresa"));
                OS.Cliente = mapeadorCliente.ObterRegistro(cursor.ObtenhaLongo("codigo_cliente"));
                OS.Tecnico.Codigo = cursor.ObtenhaLongo("codigo_tecnico");
                OS.Tecnico.Nome = cursor.ObtenhaString("nome_tecnico");

                OS.Vendedor.Codigo = cursor.ObtenhaLongo("codigo_vendedor");
                OS.Vendedor.Nome = cursor.ObtenhaString("nome_vendedor");

                if (cursor.ObtenhaString("codigo_pagamento") != "")
                {
                    OS.CondicaoPagamento.Codigo = cursor.ObtenhaLongo("codigo_pagamento");
                    OS.CondicaoPagamento.Descricao = cursor.ObtenhaString("descricao_pagamento");
                }

                // Numero comes from the row and is used for the item lists. The later product
                // query uses the sequencia parameter instead.
                OS.Numero = cursor.ObtenhaLongo("numero_servico");
                OS.DataAbertura = cursor.ObtenhaData("data_abertura");
                OS.DataEntrada = cursor.ObtenhaData("data_entrada");
                OS.DataEntrega = cursor.ObtenhaData("data_entrega");
                OS.Status = cursor.ObtenhaString("status");
                OS.DescricaoStatus = ObterDescricaoStatus(OS.Status);
                OS.TipoGarantia = cursor.ObtenhaLongo("tipo_garantia");
                OS.DescricaoTipoGarantia = ObterDescricaoTipoGarantia(OS.TipoGarantia);
                OS.PrazoGarantia = cursor.ObtenhaLongo("prazo_garantia");
                OS.PrazoEntrega  = cursor.ObtenhaLongo("prazo_entrega");

                // ObterItens loads all P rows here, but that list is cleared below and refilled
                // from the reversal query, so the returned Produtos holds only the rows that query
                // selects.
                OS.Produtos = ObterItens(OS.Numero, "P");
                OS.Servicos = ObterItens(OS.Numero, "S");
                OS.BensCliente = ObterItens(OS.Numero, "B");
                OS.Defeitos = ObterItens(OS.Numero, "D");
                OS.RazoesDefeitos = ObterItens(OS.Numero, "R");

                // Header totals are kept as stored; they are not recomputed from the replacement
                // product list.
                OS.ValorFrete = cursor.ObtenhaDouble("valor_frete");
                OS.ValorOutrasDespesas = cursor.ObtenhaDouble("outras_despesas");
                OS.ValorDesconto = cursor.ObtenhaDouble("total_desconto");
                OS.ValorTotalProdutos = cursor.ObtenhaDouble("total_produtos");
                OS.ValorTotalServicos = cursor.ObtenhaDouble("total_servicos");

                // hora_abertura is not selected in this variant, so Hora is never assigned.
                OS.Observacoes = cursor.ObtenhaString("observacoes");
            }

            ((IDisposable)cursor).Dispose();

            // Clear empties the header SQL so that the product query does not get appended to it.
            stbComando.Clear();
            stbComando.Append("SELECT MOS.cod_item,MOS.nome_item,MOS.unidade,MOS.ordem,MOS.preco_unitario, ");
            stbComando.Append("MOS.qtde_estornada,MOS.desconto,MOS.sub_total, ");
            stbComando.Append("PD.locacao_1, PD.locacao_2, PD.locacao_3 ");
            stbComando.Append("FROM movimento_ordem_servicos MOS ");
            stbComando.Append("INNER JOIN produto PD ON PD.codigo = MOS.cod_item ");
            // A row qualifies only when all three conditions hold: impresso is 'N', opcao is 'EX',
            // and alterado_execucao is true. Because opcao is fixed to one value, the ORDER BY in
            // practice sorts by ordem ascending.
            stbComando.Append("WHERE  numero_servico = " + sequencia.ToString() + " and impresso = 'N' and opcao = 'EX' AND alterado_execucao = true ORDER BY opcao DESC,ordem ASC");
            
            // The header cursor was disposed above, so reusing the variable leaves no cursor open.
            cursor = ObtenhaComando(stbComando.ToString()).ObtenhaCursor();
            // Clear needs Produtos to already be a list. When no header was found, it is the list
            // the new OrdemServico holds; otherwise it is the list ObterItens returned.
            OS.Produtos.Clear();

            while (cursor.Proximo())// ESTE LACO E PARA SOBREPOR OS PRODUTOS DA OBTERORDEM SERVICO POR QUE AQUI ESTA VINDO AS QUANTIDADES ALTERADAS
            {
                ItemOrdemServico item;
                item = new ItemOrdemServico();

                // Each qualifying row becomes one product item; no quantity test is applied, so a
                // row with qtde_estornada 0 is still added.
                item.Codigo = cursor.ObtenhaString("cod_item");
                item.Descricao = cursor.ObtenhaString("nome_item");
                // Identificador is set explicitly to empty text, which ObterItens never does.
                item.Identificador = "";
                // The quantity is the reversed amount. Unit price, discount and subtotal are
                // copied as stored on the row, so a row with sub_total 100 and qtde_estornada 2
                // gives an item with ValorTotal 100 and Quantidade 2.
                item.Quantidade = cursor.ObtenhaDouble("qtde_estornada");
                item.Unidade = cursor.ObtenhaString("unidade");
                item.ValorDesconto = cursor.ObtenhaDouble("desconto");
                item.ValorTotal = cursor.ObtenhaDouble("sub_total");
                item.ValorUnitario = cursor.ObtenhaDouble("preco_unitario");
                // Every row here comes through the INNER JOIN with produto, so the location
                // columns are always present in this query.
                item.Localizacao1 = cursor.ObtenhaString("locacao_1");
                item.Localizacao2 = cursor.ObtenhaString("locacao_2");
                item.Localizacao3 = cursor.ObtenhaString("locacao_3");

                // Items are added in ordem sequence, as the query sorted them.
                OS.Produtos.Add(item);
            }
            ((IDisposable)cursor).Dispose();

            // Returns the header data together with the reversal product list. When no header row
            // matched, the product list is still filled from the rows found for sequencia.
            return OS;
        }//ObterEstornoProduto

        /// <summary>
        /// Obter a ordem de serviço com produtos alterados na execução da O.S, geralmente chamada de O.S do Retorno
        /// </summary>
        public OrdemServico ObterAlteracaoProduto(long sequencia)
        {
            // The header is read as in ObterEstornoProduto, but ObterItens is never called for P.
            // Produtos therefore starts as the list the new OrdemServico holds and is filled only
            // by the second query.
            MapeadorCliente mapeadorCliente = new MapeadorCliente();
            MapeadorEmpresa mapeadorEmpresa = new MapeadorEmpresa();

            OrdemServico OS;
            OS = new OrdemServico();

            // This builder is cleared and reused for the product query in the region below.
            StringBuilder stbComando = new StringBuilder();
            stbComando.Append("SELECT MCS.numero_servico, ");
            stbComando.Append("       MCS.data_abertura,  ");
            stbComando.Append("       MCS.data_entrada, ");
            stbComando.Append("       MCS.data_entrega, ");
            stbComando.Append("       MCS.status, ");
            stbComando.Append("       MCS.tipo_garantia, ");
            stbComando.Append("       MCS.prazo_entrega, ");
            stbComando.Append("       MCS.prazo_garantia, ");
            stbComando.Append("       MCS.empresa, ");
            stbComando.Append("       MCS.codigo_cliente, ");
            stbComando.Append("       FUNT.codigo AS codigo_tecnico, ");
            stbComando.Append("       FUNT.nome AS nome_tecnico, ");
            stbComando.Append("       FUNV.codigo AS codigo_vendedor, ");
            stbComando.Append("       FUNV.nome AS nome_vendedor, ");
            stbComando.Append("       CP.codigo AS codigo_pagamento, ");
            stbComando.Append("       CP.descricao AS descricao_pagamento, ");
            stbComando.Append("       MCS.valor_frete, ");
            stbComando.Append("       MCS.outras_despesas, ");
            stbComando.Append("       MCS.total_desconto, ");
            stbComando.Append("       MCS.total_produtos, ");
            stbComando.Append("       MCS.total_servicos, ");
            stbComando.Append("       MCS.observacoes ");
            stbComando.Append("FROM movimento_cabecalho_servicos AS MCS LEFT JOIN ");
            stbComando.Append("     funcionario AS FUNT ON MCS.cod_tecnico = FUNT.codigo LEFT JOIN ");
            stbComando.Append("     funcionario AS FUNV ON MCS.cod_vendedor = FUNV.codigo LEFT JOIN ");
            stbComando.Append("     condicao_pagamento AS CP ON MCS.cod_pagamento = CP.codigo ");
            stbComando.Append("WHERE numero_servico = " + sequencia.ToString());

            // Reads the header; this cursor is disposed before the variable is reused for the
            // product query.
            ICursor cursor = ObtenhaComando(stbComando.ToString()).ObtenhaCursor(); 

            // When there is no header row this block is skipped, and the product query below still
            // runs with sequencia.
            if (cursor.Proximo()) 
            {
                // The customer comes from the customer record alone; nome_cliente is neither
                // selected nor applied in this variant.
                OS.Empresa = mapeadorEmpresa.ObterRegistro(cursor.ObtenhaLongo("empresa"));
                OS.Cliente = mapeadorCliente.ObterRegistro(cursor.ObtenhaLongo("codigo_cliente"));
                OS.Tecnico.Codigo = cursor.ObtenhaLongo("codigo_tecnico");
                OS.Tecnico.Nome = cursor.ObtenhaString("nome_tecnico");

                OS.Vendedor.Codigo = cursor.ObtenhaLongo("codigo_vendedor");
                OS.Vendedor.Nome = cursor.ObtenhaString("nome_vendedor");

                if (cursor.ObtenhaString("codigo_pagamento") != "")
                {
                    OS.CondicaoPagamento.Codigo = cursor.ObtenhaLongo("codigo_pagamento");
                    OS.CondicaoPagamento.Descricao = cursor.ObtenhaString("descricao_pagamento");
                }

                OS.Numero = cursor.ObtenhaLongo("numero_servico");
                OS.DataAbertura = cursor.ObtenhaData("data_abertura");
                OS.DataEntrada = cursor.ObtenhaData("data_entrada");
                OS.DataEntrega = cursor.ObtenhaData("data_entrega");
                OS.Status = cursor.ObtenhaString("status");
                OS.DescricaoStatus = ObterDescricaoStatus(OS.Status);
                OS.TipoGarantia = cursor.ObtenhaLongo("tipo_garantia");
                OS.DescricaoTipoGarantia = ObterDescricaoTipoGarantia(OS.TipoGarantia);
                OS.PrazoGarantia = cursor.ObtenhaLongo("prazo_garantia");
                OS.PrazoEntrega = cursor.ObtenhaLongo("prazo_entrega");

                // Only four item types are loaded here; products are loaded by the query in the
                // PRODUTOS region.
                OS.Servicos = ObterItens(OS.Numero, "S");
                OS.BensCliente = ObterItens(OS.Numero, "B");
                OS.Defeitos = ObterItens(OS.Numero, "D");
                OS.RazoesDefeitos = ObterItens(OS.Numero, "R");

                // Totals are taken from the header as stored, not derived from the altered product
                // quantities.
                OS.ValorFrete = cursor.ObtenhaDouble("valor_frete");
                OS.ValorOutrasDespesas = cursor.ObtenhaDouble("outras_despesas");
                OS.ValorDesconto = cursor.ObtenhaDouble("total_desconto");
                OS.ValorTotalProdutos = cursor.ObtenhaDouble("total_produtos");
                OS.ValorTotalServicos = cursor.ObtenhaDouble("total_servicos");

                OS.Observacoes = cursor.ObtenhaString("observacoes");
            }

            ((IDisposable)cursor).Dispose();

            #region PRODUTOS

            // Reuses the builder for the product query. Unlike ObterItensSeparacao, this query
            // selects ordem and sorts by it.
            stbComando.Clear();
            stbComando.Append("SELECT MOS.cod_item,MOS.nome_item,MOS.unidade,MOS.ordem,MOS.preco_unitario, ");
            stbComando.Append("MOS.qtd_alterada,MOS.desconto,MOS.sub_total, ");
            stbComando.Append("PD.locacao_1, PD.locacao_2, PD.locacao_3 ");
            stbComando.Append("FROM movimento_ordem_servicos MOS ");
            stbComando.Append("INNER JOIN produto PD ON PD.codigo = MOS.cod_item ");
            // Filters on opcao 'P' with no impresso or alterado_execucao condition, and uses
            // sequencia rather than OS.Numero.
            stbComando.Append("WHERE  numero_servico = " + sequencia.ToString() + " and opcao = 'P' ORDER BY opcao DESC,ordem ASC");

            // The earlier header cursor has already been disposed, so this reassignment does not
            // leave two cursors open.
            cursor = ObtenhaComando(stbComando.ToString()).ObtenhaCursor();
            // Clearing first means only rows that pass the quantity test below end up in Produtos.
            OS.Produtos.Clear();

            while (cursor.Proximo())
            {
                if (cursor.ObtenhaDouble("qtd_alterada") > 0) //Se quantidade alterada for 0 eh por que o produto nao foi alterado, quer dizer que voltou todo na alteracao
                {
                    ItemOrdemServico item;
                    item = new ItemOrdemServico();

                    // Each kept row becomes a product item, with Identificador set to empty text
                    // as in the reversal variant.
                    item.Codigo = cursor.ObtenhaString("cod_item");
                    item.Descricao = cursor.ObtenhaString("nome_item");
                    item.Identificador = "";
                    // For example, rows with qtd_alterada 3 and 0 give a single item with quantity
                    // 3. Prices and subtotal are copied as stored on the row.
                    item.Quantidade = cursor.ObtenhaDouble("qtd_alterada");
                    item.Unidade = cursor.ObtenhaString("unidade");
                    item.ValorDesconto = cursor.ObtenhaDouble("desconto");
                    item.ValorTotal = cursor.ObtenhaDouble("sub_total");
                    item.ValorUnitario = cursor.ObtenhaDouble("preco_unitario");
                    item.Localizacao1 = cursor.ObtenhaString("locacao_1");
                    item.Localizacao2 = cursor.ObtenhaString("locacao_2");
                    item.Localizacao3 = cursor.ObtenhaString("locacao_3");

                    OS.Produtos.Add(item);
                }
            }
            ((IDisposable)cursor).Dispose();
            #endregion
            // Returns the header data together with only the products whose altered quantity is
            // positive.
            return OS;
        }//ObterAlteracaoProduto
    }
}
