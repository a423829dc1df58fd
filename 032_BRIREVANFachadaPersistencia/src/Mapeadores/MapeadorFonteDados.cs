/*
 * Builds two datasets, sell-out lines and indirect customers, as raw SQL run through the base
 * mapper's command and cursor. Each row comes back as a dictionary from column position to value.
 * ObtenhaTodosSellOut reads invoice items for one supplier and period and records the ship-to
 * client of every row in a static list. ObtenhaTodosIndirectCustomer then reads only those
 * clients, so the sell-out query has to run first.
 */
using System.Text;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Utilitarios;
using System.Collections.Generic;
using System;
using System.Globalization;
using System.Linq;
using BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces;
using BRIREVAN.FachadaPersistencia.Mapeadores.Interfaces;
using JalteTia.Persistencia.Interfaces;

namespace BRIREVAN.FachadaPersistencia.Mapeadores
{
    public class MapeadorFonteDados: MapeadorAbstrato, IMapeadorFonteDados
    {
        /// <summary>
        /// Only ObtenhaTodosSellOut fills this list, adding one entry per sell-out row, so a client
        /// appears once for each of its invoice items. Because it is static, every instance and
        /// thread shares it and it outlives the mapper that filled it. That is what lets a newly
        /// created mapper run the customer query.
        /// </summary>
        public static IList<long> listaCodigosClientes;
        /// <summary>
        /// Returns one dictionary per listed client that was created or changed within the period,
        /// or every listed client when primeiroRelatorio is true, ordered by client code.
        /// </summary>
        public IList<IDictionary<int, Object>> ObtenhaTodosIndirectCustomer(DateTime dataInicio, DateTime dataFim, bool primeiroRelatorio, string codigoDistribuidor)
        {
            // Before any sell-out run the list is still null, so this call depends on
            // ObtenhaTodosSellOut having run. An empty list returns an empty result without
            // querying.
            if (!listaCodigosClientes.Any()) 
                return new List<IDictionary<int, Object>>();
            
            // These codes become the text inside IN ({0}). Duplicate codes add no rows, because IN
            // only filters cliente.
            string codigosClientes = ManipuladorDeLista.ObtemValoresSeparadosPorVirgula(listaCodigosClientes);
            // CreditTermsCode gathers parcela_1 to parcela_12 from the payment condition of every
            // outgoing invoice header of the client and keeps the largest. Values 30, 60 and 0
            // give '60D', and all values 0 or null give 'COD'. With no invoices at all, Max is
            // null and the = 0 test is unknown, so standard SQL takes the ELSE branch and returns
            // null.
            StringBuilder sql = new StringBuilder();

            // The distributor code is appended through ObtenhaValorSql before string.Format runs,
            // so a number goes in bare and text in quotes. Semicolons in endereco and bairro
            // become commas, which keeps ';' (the separator ETipoArquivo gives these files) out of
            // the address. UpdatingFlag is 'I' when the client was created within the period or
            // this is the first report, and 'V' otherwise, so a client created earlier but changed
            // inside the period gets 'V'.
            sql.Append("SELECT ").Append(ObtenhaValorSql(codigoDistribuidor)).Append(" AS DistributorCode,")
                .Append("CL.codigo AS CostumerCode,")
                .Append("CL.cgc AS CostumerSalesTaxNumber,")
                .Append("CL.razao_social AS CostumerName, ")
                .Append("REPLACE (CL.endereco || ' ' || CL.bairro, ';', ',') AS CustomerAddress1,")
                .Append("CL.cep AS CustomerPostCode,")
                .Append("CL.cidade AS CostumerCity,")
                .Append("CL.uf AS CostumerRegion,")
                .Append("'' AS CostumerLocationCode,")
                .Append("'BR' AS CostumerCountry,")
                .Append("' ' AS CommercialDenomination,")
                .Append("CL.data_cadastro AS StartValidityDate,")
                .Append("'BRN506' AS SalesArea,")
                .Append("('S') AS DeliverySpecification,")
                .Append("('S') AS BillingSpecification,")
                .Append("CL.codigo AS CustomerSoldTo,")
                .Append("2 AS CostumerCategoryCode,")
                .Append("CL.nome_grupo_cliente AS SuperiorGroupCode,")
                .Append("991231 AS DateChangeGroup,")
                .Append("'' AS PreviousCostumerCode,")
                .Append("'' AS SuccessorCostumerCode,")
                .Append("'' AS PreviousBrand,")
                .Append("'' AS SuccessorBrand,")
                .Append("999999 AS StoreType,")
                .Append("'X' AS TradelceFood,")
                .Append("991231 AS CostumerCreationDate,")
                .Append("CL.inativo AS CustomerStatus,")
                .Append("CL.inativo AS CustomerTerminationReasonCode,")
                .Append("991231 AS CostumerTerminationDate,")
                .Append("CASE CL.data_cadastro BETWEEN '{1}' AND '{2}' \n")
                .Append("OR {3} WHEN TRUE THEN 'I' ELSE 'V' END AS UpdatingFlag,")
                .Append("0 AS ReminderLevelCode,")
                .Append("CL.email AS CostumerEmailAddress,")
                .Append("2 AS CostumerType,")
                .Append("'BRN5060000' AS Hierarchy6_Code,")
                .Append("'BRN5060000' AS TerritoryCode,")
                .Append("(99999999) AS CreditLimit,")
                .Append("(SELECT ( CASE WHEN Max(coalesce(parcela,0)) = 0  THEN 'COD' ELSE Max(parcela) || 'D' END ) as CreditTermsCode ")
                .Append("FROM  (((SELECT ( CP1.parcela_1 ) AS parcela ")
                .Append("FROM   condicao_pagamento CP1 ")
                .Append("INNER JOIN movimento_cabecalho_nota_fiscal_saida MS1 ON MS1.codigo_do_cliente = CL.codigo ")
                .Append("WHERE  CP1.codigo = MS1.forma_pagamento) ")
                .Append("UNION ALL ")
                .Append("(SELECT ( CP2.parcela_2 ) AS parcela ")
                .Append("FROM   condicao_pagamento CP2 ")
                .Append("INNER JOIN movimento_cabecalho_nota_fiscal_saida MS2 ON MS2.codigo_do_cliente = CL.codigo ")
                .Append("WHERE  CP2.codigo = MS2.forma_pagamento) ")
                .Append("UNION ALL ")
                .Append("(SELECT ( CP3.parcela_3 ) AS parcela ")
                .Append("FROM   condicao_pagamento CP3 ")
                .Append("INNER JOIN movimento_cabecalho_nota_fiscal_saida MS3 ON MS3.codigo_do_cliente = CL.codigo ")
                .Append("WHERE  CP3.codigo = MS3.forma_pagamento) ")
                .Append("UNION ALL ")
                .Append("(SELECT ( CP4.parcela_4 ) AS parcela ")
                .Append("FROM   condicao_pagamento CP4 ")
                .Append("INNER JOIN movimento_cabecalho_nota_fiscal_saida MS4 ON MS4.codigo_do_cliente = CL.codigo ")
                .Append("WHERE  CP4.codigo = MS4.forma_pagamento) ")
                .Append("UNION ALL ")
                .Append("(SELECT ( CP5.parcela_5 ) AS parcela ")
                .Append("FROM   condicao_pagamento CP5 ")
                .Append("INNER JOIN movimento_cabecalho_nota_fiscal_saida MS5 ON MS5.codigo_do_cliente = CL.codigo ")
                .Append("WHERE  CP5.codigo = MS5.forma_pagamento) ")
                .Append("UNION ALL ")
                .Append("(SELECT (CP6.parcela_6 ) AS parcela ")
                .Append("FROM   condicao_pagamento CP6 ")
                .Append("INNER JOIN movimento_cabecalho_nota_fiscal_saida MS6 ON MS6.codigo_do_cliente = CL.codigo ")
                .Append("WHERE  CP6.codigo = MS6.forma_pagamento) ")
                .Append("UNION ALL ")
                .Append("(SELECT ( CP7.parcela_7 ) AS parcela ")
                .Append("FROM   condicao_pagamento CP7 ")
                .Append("INNER JOIN movimento_cabecalho_nota_fiscal_saida MS7 ON MS7.codigo_do_cliente = CL.codigo ")
                .Append("WHERE  CP7.codigo = MS7.forma_pagamento) ")
                .Append("UNION ALL ")
                .Append("(SELECT ( CP8.parcela_8 ) AS parcela ")
                .Append("FROM   condicao_pagamento CP8 ")
                .Append("INNER JOIN movimento_cabecalho_nota_fiscal_saida MS8 ON MS8.codigo_do_cliente = CL.codigo ")
                .Append("WHERE  CP8.codigo = MS8.forma_pagamento) ")
                .Append("UNION ALL ")
                .Append("(SELECT ( CP9.parcela_9 ) AS parcela ")
                .Append("FROM   condicao_pagamento CP9 ")
                .Append("INNER JOIN movimento_cabecalho_nota_fiscal_saida MS9 ON MS9.codigo_do_cliente = CL.codigo ")
                .Append("WHERE  CP9.codigo = MS9.forma_pagamento) ")
                .Append("UNION ALL ")
                .Append("(SELECT ( CP10.parcela_10 ) AS parcela ")
                .Append("FROM   condicao_pagamento CP10 ")
                .Append("INNER JOIN movimento_cabecalho_nota_fiscal_saida MS10 ON MS10.codigo_do_cliente = CL.codigo ")
                .Append("WHERE  CP10.codigo = MS10.forma_pagamento) ")
                .Append("UNION ALL ")
                .Append("(SELECT ( CP11.parcela_11 ) AS parcela ")
                .Append("FROM   condicao_pagamento CP11 ")
                .Append("INNER JOIN movimento_cabecalho_nota_fiscal_saida MS11 ON MS11.codigo_do_cliente = CL.codigo ")
                .Append("WHERE  CP11.codigo = MS11.forma_pagamento) ")
                .Append("UNION ALL ")
                .Append("(SELECT ( CP12.parcela_12 ) AS parcela ")
                .Append("FROM   condicao_pagamento CP12 ")
                .Append("INNER JOIN movimento_cabecalho_nota_fiscal_saida MS12 ON MS12.codigo_do_cliente = CL.codigo ")
                .Append("WHERE  CP12.codigo = MS12.forma_pagamento))) AS parcela), ")
                .Append("CL.contatos AS CostumerContactPerson,")
                .Append("CL.telefone AS CostumerPhoneNumber,")
                .Append("CL.fax AS CostumerFaxNumber, ")
                .Append("CL.endereco_cobranca AS CostumerAddress2,")
                .Append("CL.endereco_pai AS CostumerAddress3, ")
                .Append("CL.endereco_trabalho AS CostumerAddress4,")
                .Append("'' AS CostumerAddress5,")
                .Append("CL.desconto_duplicatas AS CashDiscount,")
                .Append("CL.codigo_vendedor  AS SalesManCode,")
                .Append("CL.nome_vendedor AS SalesManDescription,")
                .Append("CL.codigo_rota  AS SalesRouteCode,")
                .Append("CL.nome_rota AS SalesRouteDescription,")
                .Append("'NÃO' AS OtherDetail1,")
                .Append("'' AS OtherDetail2,")
                .Append("'' AS OtherDetail3,")
                .Append("'' AS OtherDetail4,")
                .Append("'' AS OtherDetail5,")
                .Append("'UNK' AS POCResponsableGroup ")
                .Append("FROM cliente CL ")
                .Append(" WHERE CL.codigo IN ({0}) \n")
                .Append(" AND (CL.data_cadastro BETWEEN '{1}' AND '{2}' \n")
                .Append(" OR CL.data_alteracao BETWEEN '{1}' AND '{2}' OR {3})")
                .Append("ORDER BY CL.codigo ASC");

            // Format fills {0} with the client codes and {1} and {2} with the period as yyyy-MM-dd
            // text, inclusive at both ends through BETWEEN. {3} becomes TRUE or FALSE.
            // UpdatingFlag and the WHERE clause use the same {1}, {2} and {3}, so they always
            // agree.
            var comando = ObtenhaComando(string.Format(sql.ToString(), codigosClientes,dataInicio.ToString("yyyy-MM-dd"),dataFim.ToString("yyyy-MM-dd"), primeiroRelatorio? "TRUE":"FALSE"));
            var cursor = comando.ObtenhaCursor(5000);
            IList<IDictionary<int, object>> listaIndirectCustomer = new List<IDictionary<int, object>>();
            using (cursor)
            {
                while (cursor.Proximo())
                {
                    var linha = new Dictionary<int, object>();
                    // Keys are column positions 0 to n-1 in SELECT order and are the only link to
                    // a column name. Inserting or moving a column shifts every later key that
                    // callers read.
                    for (int i = 0; i < cursor.QuantidadeCampos(); i++)
                    {
                        linha.Add(i, cursor.ObtenhaValor(i));
                    }
                    listaIndirectCustomer.Add(linha);
                }
            }
            return listaIndirectCustomer;
        }

        /// <summary>
        /// Overrides the base hook with no setup, since both queries build their own commands.
        /// </summary>
        protected override void iniciar()
        {
        }

        /// <summary>
        /// Returns one dictionary per outgoing invoice item in the period whose product belongs to
        /// the supplier, ordered by invoice number. As a side effect it replaces
        /// listaCodigosClientes with the ship-to client of each row.
        /// </summary>
        public IList<IDictionary<int, object>> ObtenhaTodosSellOut(DateTime dataInicio, DateTime dataFim,
            string codigoFornecedor, string codigoDistribuidor)
        {
            var sqlSellOut = new StringBuilder();

            sqlSellOut.Append("SELECT ");
            sqlSellOut.Append(ObtenhaValorSql(codigoDistribuidor));
            sqlSellOut.Append("            AS Distributorcode, \n");
            sqlSellOut.Append("       FR.codigo_do_cliente  AS CustomerShipTo, \n");
            sqlSellOut.Append("       FR.codigo_do_cliente  AS CustomerSoldTo, \n");
            sqlSellOut.Append("       ''                    AS PriceGroup, \n");
            sqlSellOut.Append("       'VE'                  AS DocType, \n");
            sqlSellOut.Append("       FR.nome_do_vendedor   AS SalesAgent, \n");
            // When numero_nf is 0, numero_do_cupom is used as DocNumber.
            sqlSellOut.Append(
                "       (CASE FR.numero_nf WHEN 0 THEN FR.numero_do_cupom ELSE FR.numero_nf END) AS DocNumber, \n");
            sqlSellOut.Append("       FR.data_de_emissao    AS DocDate, \n");
            // MaterialCode comes from the supplier link row, so it is null for rows matched only
            // through P.codigo_fornecedor.
            sqlSellOut.Append("       IFOR.codfornecedor AS MaterialCode, \n");
            sqlSellOut.Append("       IFR.quantidade        AS QuantityInSalesUnitsOfMeasure, \n");
            // REPLACE works on substrings, so 'UN' becomes 'CT' and 'UNID' becomes 'CTID'.
            sqlSellOut.Append("       REPLACE (IFR.unidade, 'UN', 'CT')  AS UnitOfMeasure, \n");
            sqlSellOut.Append("       IFR.valor_total       AS RowTotal, \n");
            sqlSellOut.Append("       IFR.preco_custo       AS BasePrice, \n");
            sqlSellOut.Append("       0                     AS AmountOfTheGpr, \n");
            sqlSellOut.Append("       IFR.valor_total       AS AmountOfTheTts, \n");
            sqlSellOut.Append("       1                     AS ArticleProgressiveRow, \n");
            sqlSellOut.Append("       'V'                   AS RowReason, \n");
            sqlSellOut.Append("       '2'                   AS Handwritten, \n");
            sqlSellOut.Append("       ''                    AS VendorCustomerCode, \n");
            sqlSellOut.Append("       'BRN506'              AS SalesArea \n");
            sqlSellOut.Append("FROM   movimento_cabecalho_nota_fiscal_saida FR \n");
            sqlSellOut.Append("       inner join movimento_nota_fiscal_saida IFR \n");
            sqlSellOut.Append("               ON IFR.sequencia = FR.sequencia \n");
            sqlSellOut.Append("       inner join produto P \n");
            sqlSellOut.Append("               ON p.codigo = IFR.codigo_do_produto \n");
            // Only links to this supplier are joined; being a left join, products without such a
            // link still appear through P.codigo_fornecedor.
            sqlSellOut.Append("       left join fornecedor_produtos IFOR \n");
            // The supplier code {2} appears three times, and one Format argument covers all of
            // them.
            sqlSellOut.Append("               ON IFOR.codigo_produto = p.codigo AND IFOR.codigo_fornecedor = {2} \n");
            sqlSellOut.Append("WHERE  FR.data_de_emissao BETWEEN '{0}' AND '{1}' \n");
            sqlSellOut.Append("       AND (P.codigo_fornecedor = {2} OR IFOR.codigo_fornecedor = {2}) \n");
            // Orders by numero_nf rather than DocNumber, so all rows with numero_nf 0 sort
            // together.
            sqlSellOut.Append("ORDER  BY FR.numero_nf ASC ");

            // {0} and {1} receive the period as yyyy-MM-dd, and {2} the supplier code as
            // ObtenhaValorSql renders it.
            var comandoSellOut = ObtenhaComando(string.Format(sqlSellOut.ToString(), dataInicio.ToString("yyyy-MM-dd"),
                dataFim.ToString("yyyy-MM-dd"), ObtenhaValorSql(codigoFornecedor)));

            var cursor = comandoSellOut.ObtenhaCursor();
            IList<IDictionary<int, object>> listaSellOut = new List<IDictionary<int, object>>();
            using (cursor)
            {
                // The list is replaced at the start of every read, so a later customer query sees
                // only this run's clients. If opening the cursor throws, this line is never
                // reached and the previous list stays.
                listaCodigosClientes = new List<long>();
                while (cursor.Proximo())
                {
                    // Reads the alias CustomerShipTo as a long, once per row, duplicates included.
                    listaCodigosClientes.Add(cursor.ObtenhaLongo("CustomerShipTo"));
                    var linha = new Dictionary<int, object>();
                    for (int i = 0; i < cursor.QuantidadeCampos(); i++)
                    {
                        linha.Add(i, cursor.ObtenhaValor(i));
                    }
                    listaSellOut.Add(linha);
                }
            }
            return listaSellOut;
        }

        /// <summary>
        /// Input that long.TryParse accepts under NumberStyles.Integer becomes plain invariant
        /// digits, so " 0042 " gives 42 and "-5" gives -5. Anything else, including null or a
        /// number too large for long, is wrapped in single quotes with inner quotes doubled: AB'C
        /// gives 'AB''C' and null gives ''.
        /// </summary>
        private static string ObtenhaValorSql(string valor)
        {
            long numero;
            if (long.TryParse(valor, NumberStyles.Integer, CultureInfo.InvariantCulture, out numero))
                return numero.ToString(CultureInfo.InvariantCulture);
            return "'" + (valor ?? string.Empty).Replace("'", "''") + "'";
        }
    }
}
