/*
 * Builds a table of SQL texts used to gather SPED ICMS/IPI and PIS/COFINS data, keyed by query
 * name. Shared fragments are composed once, either by plain concatenation or by replacing #NAME#
 * markers with table and column names, and the static constructor stores the finished texts in
 * _queries. The {n} placeholders are left for the caller's string.Format, and their meaning varies
 * by query. The period queries take the dates in {0} and {1} and the company in {2}. The company,
 * item, analytic and adjustment queries take the company in {0}.
 */
using System.Collections.Generic;

namespace BRIREVAN.Adapter.Servicos
{
    /// <summary>
    /// As consultas que os serviços de obtenção de dados do SPED formatam (string.Format) com o
    /// período (yyyy-MM-dd), a empresa e os demais valores que cada registro passa. Só as consultas
    /// dos registros dos leiautes entregues (036_SPEDFachadaPersistencia/layouts) estão aqui.
    /// </summary>
    public partial class QueriesObtencaoDadosSPEDFiscal
    {
        // Produtos movimentados no período: {0} data inicial, {1} data final, {2} empresa.
        private const string ProdutosDoPeriodo =
            "SELECT I.codigo_do_produto FROM movimento_nota_fiscal_saida I WHERE I.empresa = {2} AND I.data_de_emissao BETWEEN '{0}' AND '{1}' " +
            "UNION SELECT I.codigo_do_produto FROM movimento_nota_fiscal_entrada I WHERE I.empresa = {2} AND I.data_de_entrada BETWEEN '{0}' AND '{1}' ";

        /// <summary>
        /// Goes into the {3}{4} slot of Produtos. It begins with UNION and ends with a space, so it
        /// extends the IN list of ProdutosDoPeriodo and keeps the closing parenthesis intact. It
        /// has no period or company filter, so every fixed-asset product is included.
        /// </summary>
        private const string ProdutosAtivoFixo = "UNION SELECT B.fk_produto FROM tb_bem_imobilizado B ";

        /// <summary>
        /// The WHEN clauses are tested in order. A service gives '09' whatever its
        /// industria_revenda. Otherwise 'R' gives '00', 'P' gives '08', 'C' gives '07' and 'I'
        /// gives '04', and any other value, including NULL, gives '99'.
        /// </summary>
        private const string TipoItem =
            "CASE WHEN P.servico_produto = 'Serviço' THEN '09' WHEN P.industria_revenda = 'R' THEN '00' WHEN P.industria_revenda = 'P' THEN '08' " +
            "WHEN P.industria_revenda = 'C' THEN '07' WHEN P.industria_revenda = 'I' THEN '04' ELSE '99' END";

        /// <summary>
        /// Takes only the company code, in {0}. The LEFT JOIN keeps the company row even when its
        /// city is missing from cadastro_cidades, in which case estado and codmun come back NULL.
        /// </summary>
        private const string Empresa =
            "SELECT E.codigo, E.nome, E.fantasia, E.cgc, CC.estado, E.inscricao_estadual, E.inscricao_municipal, CC.codigo_municipio AS codmun, " +
            "E.cep, E.logradouro, E.numero, E.complemento, E.bairro, E.telefone, E.fax " +
            "FROM empresas E LEFT JOIN cadastro_cidades CC ON CC.codigo = E.cod_cidade WHERE E.codigo = {0}";

        // Participantes das notas do período: {0} data inicial, {1} data final, {2} empresa.
        private const string Participantes =
            "SELECT 'C' || CL.codigo AS codigo, CL.razao_social AS nome, '01058' AS cod_pais, CL.cgc, CL.inscricao_estadual AS ie, " +
            "CC.codigo_municipio AS codmunicipio, '' AS suframa, CL.endereco, CL.bairro " +
            "FROM cliente CL LEFT JOIN cadastro_cidades CC ON CC.codigo = CL.codigo_cidade " +
            "WHERE CL.empresa = {2} AND CL.codigo IN (SELECT M.codigo_do_cliente FROM movimento_cabecalho_nota_fiscal_saida M " +
            "WHERE M.empresa = {2} AND M.data_de_emissao BETWEEN '{0}' AND '{1}') " +
            "UNION ALL SELECT 'F' || F.codigo, F.nome, '01058', F.cgc, F.inscricao_estadual, CC.codigo_municipio, '', F.endereco, F.bairro " +
            "FROM fornecedor F LEFT JOIN cadastro_cidades CC ON CC.codigo = F.codigo_cidade " +
            "WHERE F.codigo IN (SELECT M.codigo_fornecedor FROM movimento_cabecalho_nota_fiscal_entrada M " +
            "WHERE M.empresa = {2} AND M.data_de_entrada BETWEEN '{0}' AND '{1}') ORDER BY 1";

        /// <summary>
        /// Collects the units of the period's products and also the units written on the invoice
        /// item lines, so a unit used only on an item still appears. DISTINCT keeps each unit and
        /// description pair once, ordered by unit code. Because it embeds ProdutosDoPeriodo, it
        /// takes {0} and {1} as dates and {2} as the company.
        /// </summary>
        private const string Unidades =
            "SELECT DISTINCT U.unidade, U.descricao AS descunidade FROM cadastro_unidades U WHERE U.unidade IN (" +
            "SELECT P.unidade FROM produto P WHERE P.codigo IN (" + ProdutosDoPeriodo + ") " +
            "UNION SELECT I.unidade FROM movimento_nota_fiscal_saida I WHERE I.empresa = {2} AND I.data_de_emissao BETWEEN '{0}' AND '{1}' " +
            "UNION SELECT I.unidade FROM movimento_nota_fiscal_entrada I WHERE I.empresa = {2} AND I.data_de_entrada BETWEEN '{0}' AND '{1}') ORDER BY 1";

        // Itens do período; {3} e {4} recebem os filtros de produtos da indústria do PIS/COFINS.
        private const string Produtos =
            "SELECT P.codigo, P.descricao, (SELECT CB.codigo_barras FROM codigo_barras CB WHERE CB.codigo = P.codigo LIMIT 1) AS codigobarras, " +
            "P.unidade, " + TipoItem + " AS tipo, P.codificacao_fiscal AS codigoncm, '' AS codigoex, P.codigo_genero_item AS codigogenero, " +
            "CASE WHEN P.codigo_lista_servico IN (0, 99) THEN NULL ELSE P.codigo_lista_servico END AS codlistaservico, " +
            "(SELECT A.aliquota_do_imposto FROM aliquota A WHERE A.codigo = P.aliquota_estadual LIMIT 1) AS aliquotaicms, P.cest " +
            "FROM produto P WHERE P.codigo IN (" + ProdutosDoPeriodo + "{3}{4}) ORDER BY P.codigo";

        // Documentos C100 do período, saídas antes das entradas: {0} data inicial, {1} data final, {2} empresa.
        private const string CabecalhoNota =
            "#EMIT# AS indemitente, #PART# AS codigoparticipante, M.modelo_nf AS modelo, M.codigo_situacao_sped AS codsituacao, " +
            "0 AS statusempresatare, M.serie_nf AS serie, M.numero_nf AS numerodocfiscal, M.chave_acesso_nfe AS chavenfe, " +
            "to_char(M.data_de_emissao, 'DD/MM/YYYY') AS dataemissao, to_char(M.#DATA#, 'DD/MM/YYYY') AS datasaidaentrada, " +
            "M.total_da_nota AS vlrtotalnota, CAST(M.forma_pagamento AS varchar) AS tipopagamento, M.valor_desconto AS vlrdesconto, 0 AS vlrabatzfm, " +
            "M.valor_total_produtos AS vlrprodserv, M.tipo_frete AS tipofrete, M.frete AS vlrfrete, M.valor_seguro AS vlrseguro, " +
            "M.valor_outras AS vlroutras, M.base_calculo_icms AS basecalcicms, M.valor_icms AS vlricms, M.base_calculo_st AS basecalcsubst, " +
            "M.valor_icms_st AS vlricmssubst, M.valor_ipi AS vlripi, M.valor_pis AS vlrpis, M.valor_cofins AS vlrcofins, " +
            "0 AS vlrpissubst, 0 AS vlrcofinssubst, M.sequencia " +
            "FROM #TABELA# M WHERE M.empresa = {2} AND M.#DATA# BETWEEN '{0}' AND '{1}' ";

        /// <summary>
        /// Static readonly rather than const because it is built with Replace at run time. C# runs
        /// static field initializers before the static constructor body, so the text is ready when
        /// _queries is filled. CabecalhoNota is used twice. Outgoing rows get status '1', operacao
        /// 'S', indemitente '0' and 'C' plus the customer code, dated by data_de_emissao. Incoming
        /// rows get '0', 'E', '1' and 'F' plus the supplier code, dated by data_de_entrada. The
        /// prefixes match the codes Participantes returns, and ORDER BY operacao DESC sorts 'S'
        /// above 'E'.
        /// </summary>
        private static readonly string NotaFiscal =
            "SELECT '1' AS status, M.nf_complementacao, 'S' AS operacao, " +
            CabecalhoNota.Replace("#EMIT#", "'0'").Replace("#PART#", "'C' || M.codigo_do_cliente")
                .Replace("#DATA#", "data_de_emissao").Replace("#TABELA#", "movimento_cabecalho_nota_fiscal_saida") +
            "UNION ALL SELECT '0', M.nf_complementacao, 'E', " +
            CabecalhoNota.Replace("#EMIT#", "'1'").Replace("#PART#", "'F' || M.codigo_fornecedor")
                .Replace("#DATA#", "data_de_entrada").Replace("#TABELA#", "movimento_cabecalho_nota_fiscal_entrada") +
            "ORDER BY operacao DESC, sequencia";

        // Itens dos documentos (C170) de uma tabela de itens: {0} empresa e, conforme o filtro, {1}
        // sequência do documento ou {2}/{3} período.
        private const string ItensDocumento =
            "SELECT P.codigo, P.descricao, I.quantidade, I.unidade, I.valor_total AS vlrprodservico, I.desconto_produto AS vlrdesconto, " +
            "'0' AS movfisico, I.cst, I.codificacao_fiscal AS cfop, '' AS codigonatureza, I.base_calculo_icms AS basecalcicms, " +
            "I.aliquota_icms AS aliqicms, I.valor_icms AS vlricms, I.base_calculo_st AS basecalcsubst, I.aliquota_st AS aliqsubst, " +
            "I.valor_icms_st AS vlricmssubst, '' AS indapuradoripi, I.cst_ipi AS cstipi, '' AS codenquadramentoipi, " +
            "I.base_calculo_ipi AS basecalcipi, I.aliquota_ipi AS aliqipi, I.valor_ipi AS vlripi, I.cst_pis AS cstpis, " +
            "I.base_calculo_pis AS basecalcpis, I.aliquota_pis AS aliqpis, '' AS qtdebasecalcpis, '' AS aliqpisreais, I.valor_pis AS vlrpis, " +
            "I.cst_cofins AS cstcofins, I.base_calculo_cofins AS basecalccofins, I.aliquota_cofins AS aliqcofinsperct, '' AS qtdebasecofins, " +
            "'' AS aliqcofinsreais, I.valor_cofins AS vlrcofins, I.conta_contabil AS codcontaanalitica, I.codigo_da_aliquota, I.sequencia " +
            "FROM #TABELA# I INNER JOIN produto P ON P.codigo = I.codigo_do_produto WHERE I.empresa = {0} AND #FILTRO# " +
            "ORDER BY I.sequencia, P.codigo";

        /// <summary>
        /// Puts the item table into #TABELA# and a condition into #FILTRO#, which ItensDocumento
        /// adds after the company test. Filters using {1} pick one document by sequence; filters
        /// using {2} and {3} pick a period, and for those string.Format needs at least four
        /// arguments or it throws a FormatException. The INNER JOIN with produto drops any item
        /// whose product row is missing.
        /// </summary>
        private static string Itens(string tabela, string filtro)
        {
            return ItensDocumento.Replace("#TABELA#", tabela).Replace("#FILTRO#", filtro);
        }

        // Registro analítico (C190) de todos os documentos do período: {0} empresa, {2} data inicial, {3} data final.
        private const string RegistroAnalitico =
            "SELECT I.sequencia, I.cst, I.codificacao_fiscal AS cfop, I.codigo_da_aliquota, I.aliquota_icms AS aliqicms, " +
            "SUM(I.valor_total - COALESCE(I.desconto_produto, 0) + COALESCE(I.valor_icms_st, 0) + COALESCE(I.valor_ipi, 0)) AS valorope, SUM(I.base_calculo_icms) AS valorbcicms, " +
            "SUM(I.valor_icms) AS valoricms, SUM(I.base_calculo_st) AS valorbcicmssub, SUM(I.valor_icms_st) AS valoricmssubstituicao, " +
            "SUM(I.valor_reducao_base) AS valorredbc, SUM(I.valor_ipi) AS valoripi " +
            "FROM #ITENS# I INNER JOIN #CABECALHO# M ON M.empresa = I.empresa AND M.sequencia = I.sequencia " +
            "WHERE I.empresa = {0} AND M.#DATA# BETWEEN '{2}' AND '{3}' " +
            "GROUP BY I.sequencia, I.cst, I.codificacao_fiscal, I.codigo_da_aliquota, I.aliquota_icms ORDER BY I.sequencia, I.codificacao_fiscal";

        /// <summary>
        /// Completes RegistroAnalitico for one direction: movimento 'saida' or 'entrada' completes
        /// both table names, and data picks the header date column. Each result row is one document
        /// sequence with one CST, CFOP, rate code and rate. In valorope, COALESCE turns a missing
        /// discount, ST or IPI into 0, so a value of 100 with a NULL discount, ST of 5 and IPI of
        /// 10 gives 115 rather than NULL. {1} is unused, and the dates sit in {2} and {3}.
        /// </summary>
        private static string Analitico(string movimento, string data)
        {
            return RegistroAnalitico.Replace("#ITENS#", "movimento_nota_fiscal_" + movimento)
                .Replace("#CABECALHO#", "movimento_cabecalho_nota_fiscal_" + movimento).Replace("#DATA#", data);
        }

        // Ajustes do PIS (M220) e da COFINS (M620): {0} empresa, {1} data inicial, {2} data final.
        private const string AjusteContribuicao =
            "SELECT COALESCE(SUM(A.valor), 0) AS vl_aj FROM tb_ajuste_contribuicao A WHERE A.fk_empresa = {0} AND A.registro = '#REGISTRO#' " +
            "AND A.data_ajuste BETWEEN '{1}' AND '{2}'";

        /// <summary>
        /// Runs once, before the type is first used. The dictionary uses the default case-sensitive
        /// comparer, so 'clienteAtivoFixo' must be requested with exactly that casing, and a key
        /// added twice would throw during type initialization. The majustespis220 and
        /// majustescofins620 texts wrap the sum in COALESCE, so a period with no adjustments
        /// returns 0 instead of NULL.
        /// </summary>
        static QueriesObtencaoDadosSPEDFiscal()
        {
            // cliente, clienteAtivoFixo, clientepis and clientepispresu all share Participantes.
            // It returns customers of company {2} that have invoices issued in the period and
            // suppliers that have entries of that company in the period. Codes are 'C' or 'F' plus
            // the number, the country is '01058' and SUFRAMA is empty, and ORDER BY 1 sorts by
            // code, customers first. produto and produtoinventario drop the {3}{4} slot, the two
            // ativofixo entries fill it with ProdutosAtivoFixo, and produtopis and produtopispresu
            // leave it for format arguments.
            _queries = new Dictionary<string, string>
            {
                // SPED ICMS/IPI
                { "empresa", Empresa },
                { "cliente", Participantes },
                { "produtounidades", Unidades },
                { "unidademedidaestoque", Unidades },
                { "todosprodutosdifal",
                  "SELECT DISTINCT P.codigo, P.descricao, P.unidade, " + TipoItem + " AS tipo, P.codificacao_fiscal " +
                  "FROM movimento_nota_fiscal_saida I INNER JOIN produto P ON P.codigo = I.codigo_do_produto " +
                  "WHERE I.empresa = {2} AND I.data_de_emissao BETWEEN '{0}' AND '{1}' AND I.icms_valor_origem > 0" },
                { "produto", Produtos.Replace("{3}{4}", "") },
                { "produtoinventario", Produtos.Replace("{3}{4}", "") },
                // With the accounting file the items also take the fixed assets' products; their
                // suppliers are participants through the invoices already.
                { "produtoativofixo", Produtos.Replace("{3}{4}", ProdutosAtivoFixo) },
                { "produtoinventarioativofixo", Produtos.Replace("{3}{4}", ProdutosAtivoFixo) },
                { "clienteAtivoFixo", Participantes },
                { "notafiscal", NotaFiscal },
                { "itensdocumentosaida", Itens("movimento_nota_fiscal_saida", "I.sequencia = {1}") },
                { "itensdocumentoentrada", Itens("movimento_nota_fiscal_entrada", "I.sequencia = {1}") },
                { "registroanaliticosaidatodos", Analitico("saida", "data_de_emissao") },
                { "registroanaliticoentradatodos", Analitico("entrada", "data_de_entrada") },

                // SPED PIS/COFINS
                { "empresapis", Empresa },
                { "regimeapuracao", "SELECT EA.cod_incidencia_tributaria FROM empresa_adicional EA WHERE EA.id_empresa = {0}" },
                { "cadastroestabelecimento",
                  "SELECT E.codigo AS codest, E.nome, E.cgc AS cnpj, CC.estado AS uf, E.inscricao_estadual AS ie, CC.codigo_municipio AS codmun, " +
                  "E.inscricao_municipal AS im FROM empresas E LEFT JOIN cadastro_cidades CC ON CC.codigo = E.cod_cidade WHERE E.codigo = {0}" },
                { "identestabelecimento", "SELECT E.cgc AS cnpj, E.codigo AS codest FROM empresas E WHERE E.codigo = {0}" },
                { "clientepispresu", Participantes },
                { "unidademedidapispresu", Unidades },
                { "produtopispresu", Produtos },
                { "filtroIndustria",
                  " UNION SELECT MI.codigo_mp FROM movimento_industria MI WHERE MI.data_pedido BETWEEN '{0}' AND '{1}' " +
                  "AND (MI.quantidade_mp > 0 OR MI.qtd_perda > 0) AND MI.status <> 'C'" },
                { "filtroMovimentoIndustria",
                  " UNION SELECT MI.codigo_produto FROM movimento_industria MI WHERE MI.data_pedido BETWEEN '{0}' AND '{1}' AND MI.status = 'F'" },
                { "notafiscalprod", NotaFiscal },
                { "itensdocumentosaidatodospresu", Itens("movimento_nota_fiscal_saida", "I.data_de_emissao BETWEEN '{2}' AND '{3}'") },
                { "itensdocumentoentradatodospresu", Itens("movimento_nota_fiscal_entrada", "I.data_de_entrada BETWEEN '{2}' AND '{3}'") },
                { "clientepis", Participantes },
                { "unidademedidapis", Unidades },
                { "produtopis", Produtos },
                { "notafiscalprodreal", NotaFiscal },
                { "itensdocumentosaidatodos", Itens("movimento_nota_fiscal_saida", "I.data_de_emissao BETWEEN '{2}' AND '{3}'") },
                { "itensdocumentoentradatodos", Itens("movimento_nota_fiscal_entrada", "I.data_de_entrada BETWEEN '{2}' AND '{3}'") },
                { "majustespis220", AjusteContribuicao.Replace("#REGISTRO#", "M220") },
                { "majustescofins620", AjusteContribuicao.Replace("#REGISTRO#", "M620") },
            };
        }
    }
}
