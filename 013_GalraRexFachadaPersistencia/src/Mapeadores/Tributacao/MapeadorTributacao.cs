/*
 * Recomputes PIS and COFINS data for fiscal movements inside the date range of a dtoTributacao,
 * entirely through SQL text built with StringBuilder and run through the command, cursor and
 * InicieTransacao/AceiteTransacao/RejeiteTransacao methods inherited from MapeadorAbstrato.
 * VerifiqueFormaFaturamento and VerifiquePropriedadeTributacao read the entrada, saida, devolvida
 * and cancelada tables; the first returns a report text, the second patches header tables through
 * AtualizaPropriedadeTributacao. ExecuteAtualizacao stores the dto in _tributacao, then inserts
 * missing movimento_impostos rows, writes bases, line prices and CSTs in a fixed order, and
 * returns a sum of row counts kept in instance fields.
 */
using System;

using System.Collections.Generic;

using System.Text;

using GalraRex.FachadaPersistencia.Mapeadores.Criadores;

using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tributacao;

using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Tributacao;

using JalteTia.Persistencia;

using JalteTia.Persistencia.ConexaoBancoDados;

using JalteTia.Persistencia.Interfaces;



namespace GalraRex.FachadaPersistencia.Mapeadores.Tributacao

{

    /// <summary>
    /// Builds on MapeadorAbstrato for command execution and transaction calls, and implements
    /// IMapeadorTributacao. An instance carries state between calls: the current dto in
    /// _tributacao, four one-shot flags used by AtualizaPropriedadeTributacao and thirteen
    /// row-count fields. The flags persist for the instance's lifetime. The counters are
    /// overwritten by each ExecuteAtualizacao run, so reusing an instance for another period keeps
    /// the flags but not the counts.
    /// </summary>
    public class MapeadorTributacao :

        MapeadorAbstrato, IMapeadorTributacao

    {

        #region Variaveis
       /// <summary>
       /// Period holder shared by every SQL builder below; each one reads DataInicio and DataFim
       /// from it for its BETWEEN bounds. Only ExecuteAtualizacao and
       /// VerifiquePropriedadeTributacao assign it. The public Insere* methods and
       /// InserirBaseDeCalculo therefore need one of those two to have run first on this instance;
       /// otherwise the field is null and reading DataInicio throws.
       /// </summary>
       private dtoTributacao _tributacao;
       /// <summary>
       /// These four flags make AtualizaPropriedadeTributacao emit each header UPDATE at most once
       /// per instance, one flag per Ordem letter ('E', 'S', 'D', 'C'). They start false, and the
       /// class only ever sets them to true. As a result, a later VerifiquePropriedadeTributacao
       /// call on the same instance does not repeat a header UPDATE that was already emitted.
       /// </summary>
       private bool _movCabEntradaAtualizado;
       private bool _movCabSaidaAtualizado;
       private bool _movCabDevolucaoAtualizado;
       private bool _movCabCancelamentoAtualizado;
        #endregion



        #region Struct



        /// <summary>
        /// Holds one row of the VerifiqueFormaFaturamento query: the property rates and CSTs, the
        /// forma de faturamento code and description, the tributação group description and the
        /// header UF. Because this is a struct, each List.Add stores a copy, which is what allows
        /// the reading loop to reuse a single variable.
        /// </summary>
        private struct FormaFaturamento

        {

            public decimal PercentualCofins;

            public decimal PercentualPis;

            public string CstPis;

            public string CstCofins;

            public string CstIpi;

            public long CodigoFormaFaturamento;

            public string DescricaoFormaFaturamento;

            public string DescricaoCadastroTributacao;

            public string Uf;

        }



        /// <summary>
        /// Holds one row of the VerifiquePropriedadeTributacao query. It keeps only the line key,
        /// the property's forma de faturamento and the letter naming the source table. The rates
        /// and CSTs selected alongside them are not read into it.
        /// </summary>
        private struct PropriedadeTributacao

        {

            public long Codigo;

            /// <summary>
            /// Holds fk_formafaturamento of the matched tb_propriedades_tributacao row as read by
            /// ObtenhaLongo. VerifiquePropriedadeTributacao treats the value 0 as a line with no
            /// matching property.
            /// </summary>
            public long FormaFaturamento;

            /// <summary>
            /// Literal tag set in each SELECT branch: 'E' for entrada, 'S' for both saida branches,
            /// 'D' for devolvida and 'C' for cancelada. AtualizaPropriedadeTributacao compares it
            /// with == to choose which header table to update.
            /// </summary>
            public string Ordem;            

        }

        #endregion Struct

        #region IMapeadorTributacao Members



        /// <summary>

        /// Verifique se consta todas as formas de faturamento

        /// </summary>

        public string VerifiqueFormaFaturamento(dtoTributacao trib)

        {

            // Builds one statement of four SELECTs joined by UNION ALL, one per movement family
            // (saida, entrada, devolvida, cancelada). Each branch pairs header and line tables
            // with produto, the header's forma_faturamento, tb_propriedades_tributacao and
            // tb_cadastro_tributacao, filtered on that family's own date column. The rows are read
            // into FormaFaturamento values, and those lacking a CST PIS become entries of a report
            // text.
            StringBuilder linha = new StringBuilder();



            // Branch tagged 'S'. Produto is an INNER JOIN, so a line whose codigo_do_produto has
            // no produto row is left out of the check altogether. Forma, property and cadastro are
            // LEFT JOINs, so their lines are kept with NULL columns when nothing matches.
            linha.Append("SELECT     ('S') as Ordem, ");

            linha.Append("           TPT.aliquota_pis  as PercentualPis, ");

            linha.Append("           TPT.aliquota_cofins as PercentualCofins, ");

            linha.Append("           TPT.cst_pis as CstPis       , ");

            linha.Append("           TPT.cst_cofins  as CstCofins   , ");

            linha.Append("           TPT.cst_ipi    as CstIpi    , ");

            linha.Append("           TCT.descricao  as DescCadTrib    , ");

            linha.Append("           FF.codigo   as CodFormaFaturamento      , ");

            linha.Append("           FF.descricao as DescFormaFaturamento, ");

            linha.Append("           MCNFS.uf     as UF ");

            linha.Append("FROM       movimento_cabecalho_nota_fiscal_saida MCNFS ");

            linha.Append("           INNER JOIN movimento_nota_fiscal_saida MNFS ");

            linha.Append("           ON         MNFS.empresa   = MCNFS.empresa ");

            linha.Append("           AND        MNFS.sequencia = MCNFS.sequencia ");

            linha.Append("           INNER JOIN produto PD ");

            linha.Append("           ON         PD.codigo = MNFS.codigo_do_produto ");

            linha.Append("           LEFT JOIN forma_faturamento FF ");

            linha.Append("           ON         FF.codigo = MCNFS.fk_forma_faturamento ");

            // The property is matched on three keys: company (pk_empresa equals the header
            // empresa), forma (FF.codigo) and the product's fk_cadastrotributacao. When no row
            // satisfies all three, every TPT column is NULL, which is the case the reading loop
            // singles out through CstPis. Unlike the update queries, this match has no estado
            // condition.
            linha.Append("           LEFT JOIN tb_propriedades_tributacao TPT ");

            linha.Append("           ON         TPT.pk_empresa            = MCNFS.empresa ");

            linha.Append("           AND        TPT.fk_formafaturamento          = FF.codigo ");

            linha.Append("           AND        TPT.fk_cadastrotributacao = PD.fk_cadastrotributacao ");

            linha.Append("           LEFT JOIN tb_cadastro_tributacao TCT ");

            linha.Append("           ON         TCT.pk_codigo = PD.fk_cadastrotributacao ");

            linha.Append("WHERE      MCNFS.data_de_emissao ");

            // BETWEEN includes both bounds, so headers dated exactly DataInicio or DataFim are
            // checked. The bounds are spliced into the text as produced by
            // UtilitarioConstrucaoConsulta.FormatarComoData, the same pattern used by every
            // statement of the class.
            linha.Append(" BETWEEN " + UtilitarioConstrucaoConsulta.FormatarComoData(trib.DataInicio) + " AND " + UtilitarioConstrucaoConsulta.FormatarComoData(trib.DataFim) + " ");

            // Grouping on every selected column except the Ordem literal collapses lines that
            // share a combination into one row. For example, 200 saida lines with the same group,
            // forma and UF and no property yield a single row, so the report lists each
            // combination once per branch.
            linha.Append("GROUP BY   TPT.cst_pis        , ");

            linha.Append("           TPT.cst_cofins     , ");

            linha.Append("           TPT.aliquota_pis   , ");

            linha.Append("           TPT.aliquota_cofins, ");

            linha.Append("           TPT.cst_ipi        , ");

            linha.Append("           TCT.descricao      , ");

            linha.Append("           FF.codigo          , ");

            linha.Append("           FF.descricao       , ");

            linha.Append("           MCNFS.uf");

            // UNION ALL keeps rows from different branches separate. The same group/forma/UF
            // combination can therefore appear up to four times, once per family.
            linha.Append(" UNION ALL ");

            linha.Append("SELECT     ('E')               AS Ordem              , ");

            linha.Append("           TPT.aliquota_pis    AS PercentualPis      , ");

            linha.Append("           TPT.aliquota_cofins AS PercentualCofins   , ");

            linha.Append("           TPT.cst_pis         AS CstPis             , ");

            linha.Append("           TPT.cst_cofins      AS CstCofins          , ");

            linha.Append("           TPT.cst_ipi         AS CstIpi             , ");

            linha.Append("           TCT.descricao       AS DescCadTrib        , ");

            linha.Append("           FF.codigo           AS CodFormaFaturamento, ");

            linha.Append("           FF.descricao        AS DescFormaFaturamento, ");

            linha.Append("           MCNFE.uf            AS UF ");

            linha.Append("FROM       movimento_cabecalho_nota_fiscal_entrada MCNFE ");

            linha.Append("           INNER JOIN movimento_nota_fiscal_entrada MNFE ");

            linha.Append("           ON         MNFE.empresa   = MCNFE.empresa ");

            linha.Append("           AND        MNFE.sequencia = MCNFE.sequencia ");

            linha.Append("           INNER JOIN produto PD ");

            linha.Append("           ON         PD.codigo = MNFE.codigo_do_produto ");

            linha.Append("           LEFT JOIN forma_faturamento FF ");

            // Entrada headers link to forma_faturamento through tipo_do_documento rather than an
            // fk_forma_faturamento column. Every entrada statement in the class uses this same
            // key.
            linha.Append("           ON         FF.codigo = MCNFE.tipo_do_documento ");

            linha.Append("           LEFT JOIN tb_propriedades_tributacao TPT ");

            linha.Append("           ON         TPT.pk_empresa            = MCNFE.empresa ");

            linha.Append("           AND        TPT.fk_formafaturamento   = FF.codigo ");

            linha.Append("           AND        TPT.fk_cadastrotributacao = PD.fk_cadastrotributacao ");

            linha.Append("           LEFT JOIN tb_cadastro_tributacao TCT ");

            linha.Append("           ON         TCT.pk_codigo = PD.fk_cadastrotributacao ");

            // Entrada rows are filtered by data_de_entrada, while the saida branch uses
            // data_de_emissao.
            linha.Append("WHERE      MCNFE.data_de_entrada ");

            linha.Append(" BETWEEN " + UtilitarioConstrucaoConsulta.FormatarComoData(trib.DataInicio) + " AND " + UtilitarioConstrucaoConsulta.FormatarComoData(trib.DataFim) + " ");

            linha.Append("GROUP BY   TPT.cst_pis        , ");

            linha.Append("           TPT.cst_cofins     , ");

            linha.Append("           TPT.aliquota_pis   , ");

            linha.Append("           TPT.aliquota_cofins, ");

            linha.Append("           TPT.cst_ipi        , ");

            linha.Append("           TCT.descricao      , ");

            linha.Append("           FF.codigo          , ");

            linha.Append("           FF.descricao       , ");

            linha.Append("           MCNFE.uf");

            linha.Append(" UNION ALL ");

            linha.Append("SELECT     ('D')               AS Ordem              , ");

            linha.Append("           TPT.aliquota_pis    AS PercentualPis      , ");

            linha.Append("           TPT.aliquota_cofins AS PercentualCofins   , ");

            linha.Append("           TPT.cst_pis         AS CstPis             , ");

            linha.Append("           TPT.cst_cofins      AS CstCofins          , ");

            linha.Append("           TPT.cst_ipi         AS CstIpi             , ");

            linha.Append("           TCT.descricao       AS DescCadTrib        , ");

            linha.Append("           FF.codigo           AS CodFormaFaturamento, ");

            linha.Append("           FF.descricao        AS DescFormaFaturamento, ");

            linha.Append("           MCNFD.uf            AS UF ");

            // Branch tagged 'D' over the devolvida tables, filtered by data_emissao_devolvida; its
            // joins mirror the saida branch.
            linha.Append("FROM       movimento_cabecalho_nota_fiscal_devolvida MCNFD ");

            linha.Append("           INNER JOIN movimento_nota_fiscal_devolvida MNFD ");

            linha.Append("           ON         MNFD.empresa   = MCNFD.empresa ");

            linha.Append("           AND        MNFD.sequencia = MCNFD.sequencia ");

            linha.Append("           INNER JOIN produto PD ");

            linha.Append("           ON         PD.codigo = MNFD.codigo_do_produto ");

            linha.Append("           LEFT JOIN forma_faturamento FF ");

            linha.Append("           ON         FF.codigo = MCNFD.fk_forma_faturamento ");

            linha.Append("           LEFT JOIN tb_propriedades_tributacao TPT ");

            linha.Append("           ON         TPT.pk_empresa            = MCNFD.empresa ");

            linha.Append("           AND        TPT.fk_formafaturamento   = FF.codigo ");

            linha.Append("           AND        TPT.fk_cadastrotributacao = PD.fk_cadastrotributacao ");

            linha.Append("           LEFT JOIN tb_cadastro_tributacao TCT ");

            linha.Append("           ON         TCT.pk_codigo = PD.fk_cadastrotributacao ");

            linha.Append("WHERE      MCNFD.data_emissao_devolvida ");

            linha.Append(" BETWEEN " + UtilitarioConstrucaoConsulta.FormatarComoData(trib.DataInicio) + " AND " + UtilitarioConstrucaoConsulta.FormatarComoData(trib.DataFim) + " ");

            linha.Append("GROUP BY   TPT.cst_pis        , ");

            linha.Append("           TPT.cst_cofins     , ");

            linha.Append("           TPT.aliquota_pis   , ");

            linha.Append("           TPT.aliquota_cofins, ");

            linha.Append("           TPT.cst_ipi        , ");

            linha.Append("           TCT.descricao      , ");

            linha.Append("           FF.codigo          , ");

            linha.Append("           FF.descricao       , ");

            linha.Append("           MCNFD.uf             ");

            linha.Append(" UNION ALL ");

            linha.Append("SELECT     ('C')               AS Ordem              , ");

            linha.Append("           TPT.aliquota_pis    AS PercentualPis      , ");

            linha.Append("           TPT.aliquota_cofins AS PercentualCofins   , ");

            linha.Append("           TPT.cst_pis         AS CstPis             , ");

            linha.Append("           TPT.cst_cofins      AS CstCofins          , ");

            linha.Append("           TPT.cst_ipi         AS CstIpi             , ");

            linha.Append("           TCT.descricao       AS DescCadTrib        , ");

            linha.Append("           FF.codigo           AS CodFormaFaturamento, ");

            linha.Append("           FF.descricao        AS DescFormaFaturamento, ");

            linha.Append("           MCNFC.uf            AS UF                    ");

            // Branch tagged 'C' over the cancelada tables, filtered by data_cancelamento. None of
            // the four branches of this query excludes 'CX' rows.
            linha.Append("FROM       movimento_cabecalho_nota_fiscal_cancelada MCNFC ");

            linha.Append("           INNER JOIN movimento_nota_fiscal_cancelada MNFC ");

            linha.Append("           ON         MNFC.empresa   = MCNFC.empresa ");

            linha.Append("           AND        MNFC.sequencia = MCNFC.sequencia ");

            linha.Append("           INNER JOIN produto PD ");

            linha.Append("           ON         PD.codigo = MNFC.codigo_do_produto ");

            linha.Append("           LEFT JOIN forma_faturamento FF ");

            linha.Append("           ON         FF.codigo = MCNFC.fk_forma_faturamento ");

            linha.Append("           LEFT JOIN tb_propriedades_tributacao TPT ");

            linha.Append("           ON         TPT.pk_empresa            = MCNFC.empresa ");

            linha.Append("           AND        TPT.fk_formafaturamento   = FF.codigo ");

            linha.Append("           AND        TPT.fk_cadastrotributacao = PD.fk_cadastrotributacao ");

            linha.Append("           LEFT JOIN tb_cadastro_tributacao TCT ");

            linha.Append("           ON         TCT.pk_codigo = PD.fk_cadastrotributacao ");

            linha.Append("WHERE      MCNFC.data_cancelamento ");

            linha.Append(" BETWEEN " + UtilitarioConstrucaoConsulta.FormatarComoData(trib.DataInicio) + " AND " + UtilitarioConstrucaoConsulta.FormatarComoData(trib.DataFim) + " ");

            linha.Append(" GROUP BY   TPT.cst_pis        , ");

            linha.Append("            TPT.cst_cofins     , ");

            linha.Append("            TPT.aliquota_pis   , ");

            linha.Append("            TPT.aliquota_cofins, ");

            linha.Append("            TPT.cst_ipi        , ");

            linha.Append("            TCT.descricao      , ");

            linha.Append("            FF.codigo          , ");

            linha.Append("            FF.descricao       , ");

            linha.Append("            MCNFC.uf             ");

            

            // The cursor is obtained before the try block. If ObtenhaComando or ObtenhaCursor
            // throws, there is nothing to dispose and the exception leaves the method directly.
            ICursor cursor = ObtenhaComando(linha.ToString()).ObtenhaCursor(10000);



            // A single struct variable is refilled for each row. FormaFaturamento is a value type,
            // so formasFaturamento.Add stores a copy and later rows do not overwrite earlier list
            // entries. Every field is assigned on every row, so no value carries over from the
            // previous one.
            FormaFaturamento formaFaturamento = new FormaFaturamento();


            IList<FormaFaturamento> formasFaturamento = new List<FormaFaturamento>();

            try

            {

                // Proximo advances the cursor, and each grouped row is read once.
                while (cursor.Proximo())

                {



                    formaFaturamento.PercentualPis = cursor.ObtenhaDecimal("PercentualPis");

                    formaFaturamento.PercentualCofins = cursor.ObtenhaDecimal("PercentualCofins");

                    formaFaturamento.CstPis = cursor.ObtenhaString("CstPis");

                    formaFaturamento.CstCofins = cursor.ObtenhaString("CstCofins");

                    formaFaturamento.CstIpi = cursor.ObtenhaString("CstIpi");

                    formaFaturamento.CodigoFormaFaturamento = cursor.ObtenhaLongo("CodFormaFaturamento");

                    formaFaturamento.DescricaoCadastroTributacao = cursor.ObtenhaString("DescCadTrib");

                    formaFaturamento.DescricaoFormaFaturamento = cursor.ObtenhaString("DescFormaFaturamento");

                    formaFaturamento.Uf = cursor.ObtenhaString("UF");

                    

                    // Only rows without a CST PIS are kept. A combination whose property row
                    // exists but has an empty cst_pis is treated the same as one with no property
                    // at all. Rows that do have a CST PIS pass this check even when other columns
                    // are empty.
                    if (string.IsNullOrEmpty(formaFaturamento.CstPis))

                    {

                        formasFaturamento.Add(formaFaturamento);

                    }

                }

            }

            finally

            {

                // The finally block disposes the cursor whether the loop finishes or a read
                // throws. The cursor was assigned before the try, so the null test only matters if
                // ObtenhaCursor can return null.
                if (cursor != null)

                    cursor.Dispose();

            }



            // The report is built only when at least one row lacks a CST. A caller can therefore
            // treat an empty result as a passed check.
            if (formasFaturamento.Count > 0)

            {

                StringBuilder erros = new StringBuilder();

                // Running number for the listed combinations, starting at 1 and incremented after
                // each use; a short holds values up to 32767.
                short cont = 1;

                erros.Append("Grupo de tributação não relacionado com formas de faturamento:\r\n\n");



                foreach (FormaFaturamento formasFaturamentoEx in formasFaturamento)

                {

                    // Each entry starts with a blank-line separator and reads "n - *GRUPO
                    // TRIBUTACAO: description, *FORMA DE FATURAMENTO: code - description, *UF:
                    // uf". For two missing combinations, the text is the header line followed by
                    // entries numbered 1 and 2. A null description string adds nothing, because
                    // StringBuilder.Append ignores null strings.
                    erros.Append("\n\r\n\n " ).Append(cont++).Append(" - ")

                    .Append(" *GRUPO TRIBUTACAO: ").Append(formasFaturamentoEx.DescricaoCadastroTributacao)

                    .Append("             ").Append("*FORMA DE FATURAMENTO: ").Append(formasFaturamentoEx.CodigoFormaFaturamento).Append(" - ").Append(formasFaturamentoEx.DescricaoFormaFaturamento).Append("             ")

                    .Append(" *UF: ").Append(formasFaturamentoEx.Uf);

                                                                                                            

                }

                return erros.ToString();

            }

            // An empty string means every grouped row came back with a CST PIS, or that the period
            // had no matching rows at all.
            return string.Empty;



        }



        #region Atualização

        
        /// <summary>
        /// Runs the whole recalculation for the dto's period in a fixed order that each step relies
        /// on. InserirBaseDeCalculo comes first, because every later UPDATE reaches a line only
        /// through an existing movimento_impostos row. AtualizarMovimentoImpostos then writes the
        /// PIS/COFINS bases. AtualizarMovimentos multiplies those bases by the stored percentages
        /// to get prices, and AtualizarCsts runs last to rewrite CSTs and percentages. The prices
        /// therefore use the percentages present before that last step; for rows inserted in this
        /// run, those are the rates copied by the insert.
        /// </summary>
        public long ExecuteAtualizacao(dtoTributacao tributacao)

        {



            // Must be assigned before any step, because every builder reads the period from this
            // field.
            _tributacao = tributacao;

            // Each step opens and closes its own InicieTransacao block. An exception from any step
            // propagates out of ExecuteAtualizacao, and the remaining steps are skipped.
            InserirBaseDeCalculo();

            // Must precede AtualizarMovimentos, which reads base_calculo_cofins as written here.
            AtualizarMovimentoImpostos();

            AtualizarMovimentos();

            AtualizarCsts();

            // Returns the sum of counters filled by the update steps. Rows inserted by
            // InserirBaseDeCalculo are not counted.
            return SomaResultadoAtualizacao();

        }



        /// <summary>
        /// Reads every movement line in the period together with the tb_propriedades_tributacao row
        /// it resolves to. For lines whose property reads back with forma 0, it calls
        /// AtualizaPropriedadeTributacao, which updates the matching header table. Because of the
        /// _movCab* flags, at most one header UPDATE per movement family runs per instance, however
        /// many lines lack a property.
        /// </summary>
        public void VerifiquePropriedadeTributacao(dtoTributacao tributacao)

        {

            // Storing the dto in the shared field also means a later InserirBaseDeCalculo call on
            // this instance reads this period.
            _tributacao = tributacao;

            StringBuilder linha = new StringBuilder();



            // Entrada branch. The property is matched only on fk_formafaturamento =
            // tipo_do_documento, with no company, cadastro or estado condition. A line can
            // therefore match several property rows and produce one result row per distinct
            // rate/CST combination.
            linha.Append(" SELECT MNFE.pk_codigo as Codigo, ");

            linha.Append(" TPT.aliquota_cofins as PercentualCofins, ");

            linha.Append(" TPT.aliquota_pis as PercentualPis, ");

            linha.Append(" TPT.cst_pis as CstPis, ");

            linha.Append(" TPT.cst_cofins as CstCofins, ");

            linha.Append(" TPT.cst_ipi as CstIpi, ");

            linha.Append(" TPT.fk_formafaturamento as FormaFaturamento, ");

            linha.Append(" ('E') as Ordem ");

            linha.Append(" FROM movimento_cabecalho_nota_fiscal_entrada MCNFE ");

            linha.Append("           INNER JOIN movimento_nota_fiscal_entrada MNFE ");

            linha.Append("           ON         MNFE.empresa   = MCNFE.empresa ");

            linha.Append("           AND        MNFE.sequencia = MCNFE.sequencia ");

            linha.Append("           LEFT JOIN tb_propriedades_tributacao TPT ");

            linha.Append("           ON         TPT.fk_formafaturamento = MCNFE.tipo_do_documento ");

            linha.Append("WHERE MCNFE.data_de_entrada ");

            linha.Append(" BETWEEN " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataInicio) + " AND " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataFim) + " ");

            // Headers whose serie is 'CX' are left out. The saida, devolvida and cancelada
            // branches apply the same exclusion to their outros column instead.
            linha.Append("AND        MCNFE.serie <> 'CX' ");

            // UNION, unlike UNION ALL, removes rows that are identical in every column, including
            // Codigo. Multiple property matches for one line collapse only when their rates and
            // CSTs also agree.
            linha.Append(" UNION ");

            linha.Append(" SELECT MNFS.pk_codigo as Codigo, ");

            linha.Append(" TPT.aliquota_cofins as PercentualCofins, ");

            linha.Append(" TPT.aliquota_pis as PercentualPis, ");

            linha.Append(" TPT.cst_pis as CstPis, ");

            linha.Append(" TPT.cst_cofins as CstCofins, ");

            linha.Append(" TPT.cst_ipi as CstIpi, ");

            linha.Append(" TPT.fk_formafaturamento as FormaFaturamento, ");

            linha.Append("           ('S') as Ordem ");

            linha.Append("FROM       movimento_cabecalho_nota_fiscal_saida MCNFS ");

            linha.Append("           INNER JOIN movimento_nota_fiscal_saida MNFS ");

            linha.Append("           ON         MNFS.empresa   = MCNFS.empresa ");

            linha.Append("           AND        MNFS.sequencia = MCNFS.sequencia ");

            // For saida_dev 'S', the state comes from the cliente row of the line's
            // codigo_do_cliente. The property must match forma, cadastro and that UF, so a missing
            // cliente or UF leaves the property columns NULL.
            linha.Append("           LEFT JOIN cliente CL ");

            linha.Append("           ON         CL.codigo = MNFS.codigo_do_cliente ");

            linha.Append("           LEFT JOIN produto PD ");

            linha.Append("           ON         PD.codigo = MNFS.codigo_do_produto ");

            linha.Append("           LEFT JOIN tb_cadastro_tributacao TCT ");

            linha.Append("           ON         TCT.pk_codigo = PD.fk_cadastrotributacao ");

            linha.Append("           LEFT JOIN tb_propriedades_tributacao TPT ");

            linha.Append("           ON         TPT.fk_formafaturamento   = MCNFS.fk_forma_faturamento ");

            linha.Append("           AND        TPT.fk_cadastrotributacao = TCT.pk_codigo ");

            linha.Append("           AND        TPT.estado                = CL.uf ");

            linha.Append("WHERE      MCNFS.data_de_emissao ");

            linha.Append(" BETWEEN " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataInicio) + " AND " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataFim) + " ");

            // saida_dev splits the saida tables into two branches: 'S' resolves the UF through
            // cliente, and 'D' below resolves it through fornecedor. Headers with any other
            // saida_dev value are not read by this query.
            linha.Append(" AND MCNFS.saida_dev = 'S' ");

            linha.Append(" AND        MCNFS.outros <> 'CX' ");

            linha.Append(" UNION ");

            linha.Append(" SELECT MNFS.pk_codigo as Codigo, ");

            linha.Append(" TPT.aliquota_cofins as PercentualCofins, ");

            linha.Append(" TPT.aliquota_pis as PercentualPis, ");

            linha.Append(" TPT.cst_pis as CstPis, ");

            linha.Append(" TPT.cst_cofins as CstCofins, ");

            linha.Append(" TPT.cst_ipi as CstIpi, ");

            linha.Append(" TPT.fk_formafaturamento as FormaFaturamento, ");

            linha.Append("           ('S') as Ordem ");

            linha.Append("FROM       movimento_cabecalho_nota_fiscal_saida MCNFS ");

            linha.Append("           INNER JOIN movimento_nota_fiscal_saida MNFS ");

            linha.Append("           ON         MNFS.empresa   = MCNFS.empresa ");

            linha.Append("           AND        MNFS.sequencia = MCNFS.sequencia ");

            // For saida_dev 'D', the same codigo_do_cliente column is looked up in fornecedor, and
            // the property is matched on the fornecedor's UF.
            linha.Append("           LEFT JOIN fornecedor FO ");

            linha.Append("           ON         FO.codigo = MNFS.codigo_do_cliente ");

            linha.Append("           LEFT JOIN produto PD ");

            linha.Append("           ON         PD.codigo = MNFS.codigo_do_produto ");

            linha.Append("           LEFT JOIN tb_cadastro_tributacao TCT ");

            linha.Append("           ON         TCT.pk_codigo = PD.fk_cadastrotributacao ");

            linha.Append("           LEFT JOIN tb_propriedades_tributacao TPT ");

            linha.Append("           ON         TPT.fk_formafaturamento   = MCNFS.fk_forma_faturamento ");

            linha.Append("           AND        TPT.fk_cadastrotributacao = TCT.pk_codigo ");

            linha.Append("           AND        TPT.estado                = FO.uf ");

            linha.Append("WHERE      MCNFS.data_de_emissao ");

            linha.Append(" BETWEEN " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataInicio) + " AND " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataFim) + " ");

            linha.Append(" AND MCNFS.saida_dev = 'D' ");

            linha.Append(" AND        MCNFS.outros <> 'CX' ");

            linha.Append("UNION ");

            // Devolvida branch: the UF comes from cliente through the line's codigo_do_cliente,
            // and rows are filtered by data_emissao_devolvida and outros <> 'CX'.
            linha.Append("SELECT     MNFD.pk_codigo  as Codigo, ");

            linha.Append(" TPT.aliquota_cofins as PercentualCofins, ");

            linha.Append(" TPT.aliquota_pis as PercentualPis, ");

            linha.Append(" TPT.cst_pis as CstPis, ");

            linha.Append(" TPT.cst_cofins as CstCofins, ");

            linha.Append(" TPT.cst_ipi as CstIpi, ");

            linha.Append(" TPT.fk_formafaturamento as FormaFaturamento, ");

            linha.Append("           ('D') as Ordem ");

            linha.Append("FROM       movimento_cabecalho_nota_fiscal_devolvida MCNFD ");

            linha.Append("           INNER JOIN movimento_nota_fiscal_devolvida MNFD ");

            linha.Append("           ON         MNFD.empresa   = MCNFD.empresa ");

            linha.Append("           AND        MNFD.sequencia = MCNFD.sequencia ");

            linha.Append("           LEFT JOIN cliente CL ");

            linha.Append("           ON         CL.codigo = MNFD.codigo_do_cliente ");

            linha.Append("           LEFT JOIN produto PD ");

            linha.Append("           ON         PD.codigo = MNFD.codigo_do_produto ");

            linha.Append("           LEFT JOIN tb_cadastro_tributacao TCT ");

            linha.Append("           ON         TCT.pk_codigo = PD.fk_cadastrotributacao ");

            linha.Append("           LEFT JOIN tb_propriedades_tributacao TPT ");

            linha.Append("           ON         TPT.fk_formafaturamento   = MCNFD.fk_forma_faturamento ");

            linha.Append("           AND        TPT.fk_cadastrotributacao = TCT.pk_codigo ");

            linha.Append("           AND        TPT.estado                = CL.uf ");

            linha.Append("WHERE      MCNFD.data_emissao_devolvida ");

            linha.Append(" BETWEEN " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataInicio) + " AND " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataFim) + " ");

            linha.Append("AND        MCNFD.outros <> 'CX' ");

            linha.Append("UNION ");

            // Cancelada branch, with the same shape as devolvida but filtered by
            // data_cancelamento.
            linha.Append("SELECT MNFC.pk_codigo as Codigo, ");

            linha.Append(" TPT.aliquota_cofins as PercentualCofins, ");

            linha.Append(" TPT.aliquota_pis as PercentualPis, ");

            linha.Append(" TPT.cst_pis as CstPis, ");

            linha.Append(" TPT.cst_cofins as CstCofins, ");

            linha.Append(" TPT.cst_ipi as CstIpi, ");

            linha.Append(" TPT.fk_formafaturamento as FormaFaturamento, ");

            linha.Append("           ('C') as Ordem ");

            linha.Append("FROM       movimento_cabecalho_nota_fiscal_cancelada MCNFC ");

            linha.Append("           INNER JOIN movimento_nota_fiscal_cancelada MNFC ");

            linha.Append("           ON         MNFC.empresa   = MCNFC.empresa ");

            linha.Append("           AND        MNFC.sequencia = MCNFC.sequencia ");

            linha.Append("           LEFT JOIN cliente CL ");

            linha.Append("           ON         CL.codigo = MNFC.codigo_do_cliente ");

            linha.Append("           LEFT JOIN produto PD ");

            linha.Append("           ON         PD.codigo = MNFC.codigo_do_produto ");

            linha.Append("           LEFT JOIN tb_cadastro_tributacao TCT ");

            linha.Append("           ON         TCT.pk_codigo = PD.fk_cadastrotributacao ");

            linha.Append("           LEFT JOIN tb_propriedades_tributacao TPT ");

            linha.Append("           ON         TPT.fk_formafaturamento   = MCNFC.fk_forma_faturamento ");

            linha.Append("           AND        TPT.fk_cadastrotributacao = TCT.pk_codigo ");

            linha.Append("           AND        TPT.estado                = CL.uf ");

            linha.Append("WHERE      MCNFC.data_cancelamento ");

            linha.Append(" BETWEEN " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataInicio) + " AND " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataFim) + " ");

            linha.Append("AND        MCNFC.outros <> 'CX'");



            // All five branches run as one command. As in VerifiqueFormaFaturamento, the cursor
            // exists before the try block, so the finally block only deals with an obtained
            // cursor.
            ICursor cursor = ObtenhaComando(linha.ToString()).ObtenhaCursor(10000);



            // The struct is reused across rows, and Add copies it into the list, so each entry
            // keeps the values of its own row.
            PropriedadeTributacao propriedade = new PropriedadeTributacao();

            IList<PropriedadeTributacao> propriedades = new List<PropriedadeTributacao>();

            try

            {

                while (cursor.Proximo())

                {

                    propriedade.Codigo = cursor.ObtenhaLongo("Codigo");

                    propriedade.FormaFaturamento = cursor.ObtenhaLongo("FormaFaturamento");

                    propriedade.Ordem = cursor.ObtenhaString("Ordem");

                    // Every row is collected, not only those without a property; filtering happens
                    // after the cursor is closed.
                    propriedades.Add(propriedade);

                }

            }

            finally

            {

                // Disposing the cursor before any UPDATE runs means the header updates below never
                // execute while this result set is open.
                if (cursor != null)

                    cursor.Dispose();

            }



            // Every collected row is visited. After the first call for an Ordem letter,
            // AtualizaPropriedadeTributacao builds no SQL for that letter and returns false. For
            // example, 500 entrada lines without a property lead to one UPDATE of the entrada
            // header table and 499 calls that do nothing.
            foreach (PropriedadeTributacao pt in propriedades)

            {

                // 0 marks a line with no matching property row; lines whose property has any other
                // forma are skipped.
                if (pt.FormaFaturamento == 0)

                {

                    AtualizaPropriedadeTributacao(pt);

                }

            }

        }

       /// <summary>
       /// Row counts from the UPDATE steps of ExecuteAtualizacao, kept as fields so
       /// SomaResultadoAtualizacao can add them after all steps. Each step overwrites its own
       /// counter on every run, including with 0 when nothing matched.
       /// </summary>
       private int _resulAtualizacaoMovimentoImpostosSaida, _resulAtualizacaoMovimentoImpostosEntrada, _resulAtualizacaoMovimentoImpostosDevolvida, _resulAtualizacaoMovimentoImpostosConhecimento;

       /// <summary>
       /// Counters for the price updates on the line tables and on the conhecimento header.
       /// </summary>
       private int _resulAtualizacaoMovimentoNotaFiscalSaida, _resulAtualizacaoMovimentoNotaFiscalEntrada, _resulAtualizacaoMovimentoNotaFiscalDevolvida, _resulAtualizacaoMovimentoConhecimento;

       /// <summary>
       /// Counters for the CST and percentage updates, one per movement family, with the saida
       /// tables split by saida_dev.
       /// </summary>
       private int _resulAtualizacaoCstEntrada, _resulAtualizacaoCstSaida, _resulAtualizacaoCstDevolucaoDeVenda, _resulAtualizacaoCstDevolucaoDeCompra, _resulAtualizacaoCstConhecimento;



       /// <summary>
       /// Writes base_calculo_pis and base_calculo_cofins for saida, entrada, devolvida and
       /// conhecimento rows, in that order. Each call is independent, and its Boolean result is
       /// discarded here.
       /// </summary>
       private void AtualizarMovimentoImpostos()

       {

           AtualizaMovimentoImpostosSaida();

           AtualizaMovimentoImpostosEntrada();

           AtualizaMovimentoImpostosDevolucao();

           AtualizaMovimentoImpostosConhecimento();

       }



       /// <summary>
       /// Turns the stored bases and percentages into preco_pis/preco_cofins on the line tables and
       /// valor_pis/valor_cofins on the conhecimento header.
       /// </summary>
       private void AtualizarMovimentos()

       {

           AtualizaMovimentoNotaFiscalEntrada();

           AtualizaMovimentoNotaFiscalSaida();

           AtualizaMovimentoNotaFiscalDevolvida();

           AtualizaMovimentoCabecalhoConhecimento();

       }



       /// <summary>
       /// Copies CSTs and PIS/COFINS percentages from tb_propriedades_tributacao into
       /// movimento_impostos. Saida headers are split by saida_dev between AtualizaCstSaida ('S')
       /// and AtualizaCstDevolucaoDeCompra ('D'), while AtualizaCstDevolucaoDeVenda covers the
       /// devolvida tables.
       /// </summary>
       private void AtualizarCsts()

       {

           AtualizaCstEntrada();

           AtualizaCstSaida();

           AtualizaCstDevolucaoDeVenda();

           AtualizaCstDevolucaoDeCompra();

           AtualizaCstConhecimento();       

       }



       /// <summary>
       /// Sets both the PIS and COFINS bases of each saida line's movimento_impostos row to the
       /// same expression. The value is 0 when the header's products total minus product discount
       /// is 0. Otherwise it is the line total rounded to two places, minus the rounded ICMS when
       /// ObterParametroValorICMS returns false. Returns true and logs when rows changed, and false
       /// when none did.
       /// </summary>
       private Boolean AtualizaMovimentoImpostosSaida()

       {

           StringBuilder linha = new StringBuilder();

           // The flag is re-read from tb_configuracao_nfe on each call and decides whether ICMS is
           // subtracted from the base. For example, valor_total 100.00 with valor_do_icms 18.00
           // gives a base of 82.00 when the flag is false and 100.00 when it is true.
           Boolean valorICMS = ObterParametroValorICMS();


           linha.Append(" UPDATE movimento_impostos SET ");

           linha.Append(" base_calculo_pis = ");

           // The zero test is on the header, not the line. When a note's products total equals its
           // product discount, every line of that note gets base 0, even lines with a non-zero
           // valor_total.
           linha.Append(" CASE WHEN (movimento_cabecalho_nota_fiscal_saida.valor_total_produtos - movimento_cabecalho_nota_fiscal_saida.valor_do_desconto_produtos) = 0 ");

           linha.Append(" THEN 0 ");

           linha.Append(" ELSE ");
           linha.Append(" round(movimento_nota_fiscal_saida.valor_total,2)");
           // The subtraction is appended inside the ELSE branch, so the THEN 0 case never has ICMS
           // subtracted.
           if (!valorICMS)
               linha.Append("- round(movimento_nota_fiscal_saida.valor_do_icms,2)");
           linha.Append("END, ");

           linha.Append(" base_calculo_cofins = ");

           linha.Append("CASE WHEN (movimento_cabecalho_nota_fiscal_saida.valor_total_produtos - movimento_cabecalho_nota_fiscal_saida.valor_do_desconto_produtos) = 0 ");

           linha.Append(" THEN 0 ");

           linha.Append("ELSE ");

           linha.Append(" round(movimento_nota_fiscal_saida.valor_total,2)");
           if (!valorICMS)
               linha.Append(" - round(movimento_nota_fiscal_saida.valor_do_icms,2)");
           linha.Append("END");

           // Comma FROM list with the join conditions in WHERE: movimento_impostos rows are
           // matched by company and fk_movnotafiscalsaida, and lines to headers by empresa and
           // sequencia. This statement has no saida_dev or 'CX' condition, so lines of every saida
           // header in the period are updated, for both saida_dev values.
           linha.Append(" FROM movimento_nota_fiscal_saida , movimento_cabecalho_nota_fiscal_saida WHERE movimento_impostos.pk_empresa = movimento_nota_fiscal_saida.empresa ");

           linha.Append(" AND movimento_impostos.fk_movnotafiscalsaida               = movimento_nota_fiscal_saida.pk_codigo ");

           linha.Append(" AND movimento_nota_fiscal_saida.empresa                    = movimento_cabecalho_nota_fiscal_saida.empresa ");

           linha.Append(" AND movimento_nota_fiscal_saida.sequencia                  = movimento_cabecalho_nota_fiscal_saida.sequencia ");

           linha.Append(" AND movimento_cabecalho_nota_fiscal_saida.data_de_emissao");
           linha.Append(" BETWEEN " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataInicio) + " AND " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataFim) + "");



           // Transaction pattern repeated in every writer of the class. InicieTransacao runs
           // before Execute. AceiteTransacao and a log entry follow when at least one row was
           // affected, and RejeiteTransacao when none was. If Execute throws, RejeiteTransacao
           // runs and a new Exception is raised carrying the original message.
           InicieTransacao();

           try

           {

               // Execute returns the affected row count, which is stored in the field so
               // SomaResultadoAtualizacao can include it.
               _resulAtualizacaoMovimentoImpostosSaida = ObtenhaComando(linha.ToString()).Execute(10000);

               // Zero affected rows is not an error: the method returns false and
               // ExecuteAtualizacao continues with the next step.
               if (_resulAtualizacaoMovimentoImpostosSaida > 0)

               {

                   AceiteTransacao();

                   // The log goes through CriadorMapeadorLog.CrieMapeadorLogSenha, with the dto
                   // concatenated into the message text and this class's name as the second
                   // argument.
                   CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Alterando Movimento Impostos " + _tributacao, GetType().Name);

                   return true;

               }

               else

               {

                   RejeiteTransacao();

                   return false;

               }

           }

           catch (Exception ex)

           {

               // The new exception carries only ex.Message in its text; the caught exception is
               // not attached as InnerException.
               RejeiteTransacao();

               throw new Exception(String.Format("Não foi possivel atualizar Movimento Impostos {0} devido a: {1} ", _tributacao, ex.Message));

           }



       }



       /// <summary>
       /// Entrada version of the base update. The base is the line value net of its own discount,
       /// plus the header's insurance and freight apportioned by the line's share of the header's
       /// net products total. That sum is rounded to two places, minus the rounded ICMS when the
       /// configuration flag is false. Headers whose net products total is 0 get 0, and notes with
       /// serie 'CX' are excluded.
       /// </summary>
       private Boolean AtualizaMovimentoImpostosEntrada()

       {

           StringBuilder linha = new StringBuilder();



           Boolean valorICMS = ObterParametroValorICMS();

           linha.Append("UPDATE movimento_impostos SET ");

           linha.Append("base_calculo_pis = ");

           linha.Append("CASE WHEN ");

           linha.Append(" (movimento_cabecalho_nota_fiscal_entrada.valor_total_produtos-movimento_cabecalho_nota_fiscal_entrada.valor_do_desconto) = 0");

           linha.Append(" THEN 0 ");
           linha.Append("ELSE ");
           // Example: line valor_total 300.00 and desconto_pe 0, header valor_total_produtos
           // 1000.00 with valor_do_desconto 0, seguro 10.00 and frete 40.00. The share is
           // ROUND(300/1000,2) = 0.30. Multiplication binds before the addition, so the
           // apportioned extra is 50.00 times 0.30 = 15.00 and the base is 315.00. With valor_icms
           // 36.00 and the flag false, the base becomes 279.00.
           linha.Append("  ROUND((movimento_nota_fiscal_entrada.valor_total-movimento_nota_fiscal_entrada.desconto_pe) + (movimento_cabecalho_nota_fiscal_entrada.seguro+movimento_cabecalho_nota_fiscal_entrada.frete)* (ROUND((movimento_nota_fiscal_entrada.valor_total-movimento_nota_fiscal_entrada.desconto_pe) / (movimento_cabecalho_nota_fiscal_entrada.valor_total_produtos-movimento_cabecalho_nota_fiscal_entrada.valor_do_desconto),2)),2) ");
           // Same ICMS choice as in the saida update, appended after the rounded sum inside the
           // ELSE branch.
           if (!valorICMS)
               linha.Append(" - round(movimento_nota_fiscal_entrada.valor_icms,2)");
           linha.Append("END, ");
           // The COFINS base repeats the PIS expression, so both bases are equal for every row
           // this statement touches.
           linha.Append(" base_calculo_cofins = ");
           linha.Append("  CASE WHEN ");
           linha.Append("   (movimento_cabecalho_nota_fiscal_entrada.valor_total_produtos-movimento_cabecalho_nota_fiscal_entrada.valor_do_desconto) = 0 ");
           linha.Append("  THEN 0 ");
           linha.Append("ELSE ");
           linha.Append("   ROUND((movimento_nota_fiscal_entrada.valor_total-movimento_nota_fiscal_entrada.desconto_pe) + (movimento_cabecalho_nota_fiscal_entrada.seguro+movimento_cabecalho_nota_fiscal_entrada.frete)* (ROUND((movimento_nota_fiscal_entrada.valor_total-movimento_nota_fiscal_entrada.desconto_pe) / (movimento_cabecalho_nota_fiscal_entrada.valor_total_produtos-movimento_cabecalho_nota_fiscal_entrada.valor_do_desconto),2)),2) ");
           if (!valorICMS)
               linha.Append(" - round(movimento_nota_fiscal_entrada.valor_icms,2)");
           linha.Append("END");
           linha.Append(" FROM movimento_nota_fiscal_entrada, movimento_cabecalho_nota_fiscal_entrada  WHERE movimento_impostos.pk_empresa = movimento_nota_fiscal_entrada.empresa ");
           linha.Append(" AND movimento_impostos.fk_movnotafiscalentrada = movimento_nota_fiscal_entrada.pk_codigo ");
           linha.Append(" AND movimento_nota_fiscal_entrada.empresa = movimento_cabecalho_nota_fiscal_entrada.empresa ");
           linha.Append(" AND movimento_nota_fiscal_entrada.sequencia = movimento_cabecalho_nota_fiscal_entrada.sequencia ");
           linha.Append(" AND movimento_cabecalho_nota_fiscal_entrada.data_de_entrada");
           linha.Append(" BETWEEN " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataInicio) + " AND " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataFim) + "");

           linha.Append(" AND movimento_cabecalho_nota_fiscal_entrada.serie <> 'CX' ");



           InicieTransacao();

           try

           {

               _resulAtualizacaoMovimentoImpostosEntrada = ObtenhaComando(linha.ToString()).Execute(10000);

               if (_resulAtualizacaoMovimentoImpostosEntrada > 0)

               {

                   AceiteTransacao();

                   CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Alterando Movimento Impostos " + _tributacao, GetType().Name);

                   return true;

               }

               else

               {

                   RejeiteTransacao();

                   return false;

               }

           }

           catch (Exception ex)

           {

               RejeiteTransacao();

               throw new Exception(String.Format("Não foi possivel atualizar Movimento Impostos {0} devido a: {1} ", _tributacao, ex.Message));

           }



       }



       /// <summary>
       /// Devolvida bases are the line valor_total, with no rounding or apportionment, less
       /// valor_icms when the flag is false. The ICMS choice selects one of two whole SET clauses
       /// instead of appending a term. Headers whose outros is 'CX' are excluded.
       /// </summary>
       private Boolean AtualizaMovimentoImpostosDevolucao()

       {

           StringBuilder linha = new StringBuilder();



           Boolean valorICMS = ObterParametroValorICMS();

           linha.Append(" UPDATE movimento_impostos ");

           // Example: valor_total 250.00 and valor_icms 30.00 give both bases 220.00 when the flag
           // is false, and 250.00 when it is true.
           if (!valorICMS)

           {
               linha.Append(" SET    base_calculo_pis    = movimento_nota_fiscal_devolvida.valor_total - movimento_nota_fiscal_devolvida.valor_icms, ");

               linha.Append("        base_calculo_cofins = movimento_nota_fiscal_devolvida.valor_total - movimento_nota_fiscal_devolvida.valor_icms ");

           }

           else 

           {
               linha.Append(" SET    base_calculo_pis    = movimento_nota_fiscal_devolvida.valor_total, ");

                linha.Append("        base_calculo_cofins = movimento_nota_fiscal_devolvida.valor_total ");

           }

           linha.Append(" FROM   movimento_nota_fiscal_devolvida, ");

           linha.Append("        movimento_cabecalho_nota_fiscal_devolvida ");

           linha.Append(" WHERE  movimento_impostos.pk_empresa                = movimento_nota_fiscal_devolvida.empresa ");

           linha.Append(" AND    movimento_impostos.fk_movnotafiscaldevolvida = movimento_nota_fiscal_devolvida.pk_codigo ");

           linha.Append(" AND    movimento_nota_fiscal_devolvida.empresa      = movimento_cabecalho_nota_fiscal_devolvida.empresa ");

           linha.Append(" AND    movimento_nota_fiscal_devolvida.sequencia    = movimento_cabecalho_nota_fiscal_devolvida.sequencia ");

           linha.Append(" AND    movimento_cabecalho_nota_fiscal_devolvida.data_emissao_devolvida ");

           linha.Append(" BETWEEN " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataInicio) + " AND " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataFim) + "");

           linha.Append(" AND    movimento_cabecalho_nota_fiscal_devolvida.outros <> 'CX'");



           InicieTransacao();

           try

           {

               _resulAtualizacaoMovimentoImpostosDevolvida = ObtenhaComando(linha.ToString()).Execute(10000);

               if (_resulAtualizacaoMovimentoImpostosDevolvida > 0)

               {

                   AceiteTransacao();

                   CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Alterando Movimento Impostos " + _tributacao, GetType().Name);

                   return true;

               }

               else

               {

                   RejeiteTransacao();

                   return false;

               }

           }

           catch (Exception ex)

           {

               RejeiteTransacao();

               throw new Exception(String.Format("Não foi possivel atualizar Movimento Impostos {0} devido a: {1} ", _tributacao, ex.Message));

           }

       }



       /// <summary>
       /// Conhecimento bases are the header's valor_frete for both PIS and COFINS, with no ICMS
       /// option and no rounding. movimento_impostos rows are keyed by fk_movcabconhecimento =
       /// sequencia plus company. This method's counter is not part of SomaResultadoAtualizacao.
       /// </summary>
       private Boolean AtualizaMovimentoImpostosConhecimento()

       {

           StringBuilder linha = new StringBuilder();



           linha.Append("UPDATE movimento_impostos ");

           linha.Append("SET    base_calculo_pis    = movimento_cabecalho_conhecimento.valor_frete, ");

           linha.Append("       base_calculo_cofins = movimento_cabecalho_conhecimento.valor_frete ");

           linha.Append("FROM   movimento_cabecalho_conhecimento ");

           linha.Append("WHERE  movimento_impostos.pk_empresa            = movimento_cabecalho_conhecimento.empresa ");

           linha.Append("AND    movimento_impostos.fk_movcabconhecimento = movimento_cabecalho_conhecimento.sequencia ");

           linha.Append("AND    movimento_cabecalho_conhecimento.data_de_entrada ");

           linha.Append(" BETWEEN " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataInicio) + " AND " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataFim) + "");

           linha.Append("AND    movimento_cabecalho_conhecimento.outros <> 'CX'");



           InicieTransacao();

           try

           {

               _resulAtualizacaoMovimentoImpostosConhecimento = ObtenhaComando(linha.ToString()).Execute(10000);

               if (_resulAtualizacaoMovimentoImpostosConhecimento > 0)

               {

                   AceiteTransacao();

                   CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Alterando Movimento Impostos " + _tributacao, GetType().Name);

                   return true;

               }

               else

               {

                   RejeiteTransacao();

                   return false;

               }

           }

           catch (Exception ex)

           {

               RejeiteTransacao();

               throw new Exception(String.Format("Não foi possivel atualizar Movimento Impostos {0} devido a: {1} ", _tributacao, ex.Message));

           }



       }



       /// <summary>
       /// Entrada line prices: each tax is the rounded COFINS base times the rounded percentage,
       /// divided by 100. Both prices read base_calculo_cofins, which the base step sets equal to
       /// base_calculo_pis. Example: base 315.00 with percentual_pis 1.65 and percentual_cofins
       /// 7.60 gives preco_pis 5.1975 and preco_cofins 23.94; the products are not rounded
       /// afterwards.
       /// </summary>
       private Boolean AtualizaMovimentoNotaFiscalEntrada()

       {

           StringBuilder linha = new StringBuilder();

           linha.Append(" UPDATE movimento_nota_fiscal_entrada SET ");

           linha.Append(" preco_pis = ROUND(movimento_impostos.base_calculo_cofins,2)*ROUND(movimento_impostos.percentual_pis,2)/100, ");

           linha.Append(" preco_cofins = ROUND(movimento_impostos.base_calculo_cofins,2)*ROUND(movimento_impostos.percentual_cofins,2)/100 ");

           linha.Append(" FROM   movimento_impostos, movimento_cabecalho_nota_fiscal_entrada ");

           // movimento_impostos is matched by company and fk_movnotafiscalentrada, and the header
           // by empresa and sequencia. Rows are limited by the header's data_de_entrada and serie
           // <> 'CX'.
           linha.Append(" WHERE  movimento_impostos.pk_empresa = movimento_nota_fiscal_entrada.empresa ");

           linha.Append("        AND    movimento_impostos.fk_movnotafiscalentrada = movimento_nota_fiscal_entrada.pk_codigo ");

           linha.Append("        AND    movimento_nota_fiscal_entrada.empresa    = movimento_cabecalho_nota_fiscal_entrada.empresa ");

           linha.Append("        AND    movimento_nota_fiscal_entrada.sequencia  = movimento_cabecalho_nota_fiscal_entrada.sequencia ");

           linha.Append(" AND movimento_cabecalho_nota_fiscal_entrada.data_de_entrada");

           linha.Append(" BETWEEN " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataInicio) + " AND " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataFim) + "");

           linha.Append("        AND    movimento_cabecalho_nota_fiscal_entrada.serie <> 'CX'");



           InicieTransacao();

           try

           {

               _resulAtualizacaoMovimentoNotaFiscalEntrada = ObtenhaComando(linha.ToString()).Execute(10000);

               if (_resulAtualizacaoMovimentoNotaFiscalEntrada > 0)

               {

                   AceiteTransacao();

                   CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Alterando Movimento Nota Fiscal Entrada " + _tributacao, GetType().Name);

                   return true;

               }

               else

               {

                   RejeiteTransacao();

                   return false;

               }

           }

           catch (Exception ex)

           {

               RejeiteTransacao();

               // Unlike the sibling methods, this message formats
               // _tributacao.CodigoMovimentoImpostos rather than the whole dto.
               throw new Exception(String.Format("Não foi possivel atualizar Movimento Nota Fiscal Entrada {0} devido a: {1} ", _tributacao.CodigoMovimentoImpostos, ex.Message));

           }

       }



       /// <summary>
       /// Saida line prices, using the same formula as entrada. This statement filters outros
       /// &lt;&gt; 'CX' and has no saida_dev condition, so both saida_dev values are priced.
       /// </summary>
       private Boolean AtualizaMovimentoNotaFiscalSaida()

       {

           StringBuilder linha = new StringBuilder();



           linha.Append(" UPDATE movimento_nota_fiscal_saida SET ");

           linha.Append(" preco_pis                                                    = ROUND(movimento_impostos.base_calculo_cofins,2)* ROUND(movimento_impostos.percentual_pis, 2)/100,  ");

           linha.Append(" preco_cofins                                                 = ROUND(movimento_impostos.base_calculo_cofins,2)* ROUND(movimento_impostos.percentual_cofins, 2)/100");

           linha.Append(" FROM movimento_impostos , movimento_cabecalho_nota_fiscal_saida  WHERE movimento_impostos.pk_empresa = movimento_nota_fiscal_saida.empresa ");

           linha.Append(" AND movimento_impostos.fk_movnotafiscalsaida                 = movimento_nota_fiscal_saida.pk_codigo ");

           linha.Append(" AND movimento_nota_fiscal_saida.empresa                      = movimento_cabecalho_nota_fiscal_saida.empresa ");

           linha.Append(" AND movimento_nota_fiscal_saida.sequencia                    = movimento_cabecalho_nota_fiscal_saida.sequencia ");

           linha.Append(" AND movimento_cabecalho_nota_fiscal_saida.data_de_emissao");

           linha.Append(" BETWEEN " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataInicio) + " AND " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataFim) + "");

           linha.Append(" AND movimento_cabecalho_nota_fiscal_saida.outros <> 'CX'");



           InicieTransacao();

           try

           {

               _resulAtualizacaoMovimentoNotaFiscalSaida = ObtenhaComando(linha.ToString()).Execute(10000);

               if (_resulAtualizacaoMovimentoNotaFiscalSaida > 0)

               {

                   AceiteTransacao();

                   CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Alterando Movimento Nota Fiscal Saída " + _tributacao, GetType().Name);

                   return true;

               }

               else

               {

                   RejeiteTransacao();

                   return false;

               }

           }

           catch (Exception ex)

           {

               RejeiteTransacao();

               throw new Exception(String.Format("Não foi possivel atualizar Movimento Nota Fiscal Saída {0} devido a: {1} ", _tributacao, ex.Message));

           }

       }



       /// <summary>
       /// Devolvida line prices with the same formula, limited by data_emissao_devolvida and outros
       /// &lt;&gt; 'CX'.
       /// </summary>
       private Boolean AtualizaMovimentoNotaFiscalDevolvida()

       {

           StringBuilder linha = new StringBuilder();



           linha.Append("UPDATE movimento_nota_fiscal_devolvida ");

           linha.Append("SET    preco_pis    = ROUND(movimento_impostos.base_calculo_cofins,2)*ROUND(movimento_impostos.percentual_pis, 2)/100, ");

           linha.Append("       preco_cofins = ROUND(movimento_impostos.base_calculo_cofins,2)*ROUND(movimento_impostos.percentual_cofins, 2)/100 ");

           linha.Append("FROM   movimento_impostos, ");

           linha.Append("       movimento_cabecalho_nota_fiscal_devolvida ");

           linha.Append("WHERE  movimento_impostos.pk_empresa                = movimento_nota_fiscal_devolvida.empresa ");

           linha.Append("AND    movimento_impostos.fk_movnotafiscaldevolvida = movimento_nota_fiscal_devolvida.pk_codigo ");

           linha.Append("AND    movimento_nota_fiscal_devolvida.empresa      = movimento_cabecalho_nota_fiscal_devolvida.empresa ");

           linha.Append("AND    movimento_nota_fiscal_devolvida.sequencia    = movimento_cabecalho_nota_fiscal_devolvida.sequencia ");

           linha.Append("AND    movimento_cabecalho_nota_fiscal_devolvida.data_emissao_devolvida ");

           linha.Append(" BETWEEN " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataInicio) + " AND " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataFim) + "");

           linha.Append("AND    movimento_cabecalho_nota_fiscal_devolvida.outros <> 'CX'");



           InicieTransacao();

           try

           {

               _resulAtualizacaoMovimentoNotaFiscalDevolvida = ObtenhaComando(linha.ToString()).Execute(10000);

               if (_resulAtualizacaoMovimentoNotaFiscalDevolvida > 0)

               {

                   AceiteTransacao();

                   CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Alterando Movimento Nota Fiscal Devolvida " + _tributacao, GetType().Name);

                   return true;

               }

               else

               {

                   RejeiteTransacao();

                   return false;

               }

           }

           catch (Exception ex)

           {

               RejeiteTransacao();

               throw new Exception(String.Format("Não foi possivel atualizar Movimento Nota Fiscal Devolvida {0} devido a: {1} ", _tributacao, ex.Message));

           }

       }



       /// <summary>
       /// Writes valor_pis and valor_cofins on the conhecimento header itself, because its
       /// movimento_impostos row is keyed to the header's sequencia rather than to a line. Same
       /// formula: for example, base 1200.00 at 1.65 and 7.60 gives 19.80 and 91.20. This method's
       /// counter is not part of SomaResultadoAtualizacao.
       /// </summary>
       private Boolean AtualizaMovimentoCabecalhoConhecimento()

       {

           StringBuilder linha = new StringBuilder();



           linha.Append(" UPDATE movimento_cabecalho_conhecimento ");

           linha.Append(" SET    valor_pis    = ROUND(movimento_impostos.base_calculo_cofins,2)* ROUND(movimento_impostos.percentual_pis, 2)/100, ");

           linha.Append("       valor_cofins = ROUND(movimento_impostos.base_calculo_cofins,2)* ROUND(movimento_impostos.percentual_cofins, 2)/100 ");

           linha.Append(" FROM   movimento_impostos ");

           linha.Append(" WHERE  movimento_impostos.fk_movcabconhecimento = movimento_cabecalho_conhecimento.sequencia ");

           linha.Append(" AND    movimento_impostos.pk_empresa            = movimento_cabecalho_conhecimento.empresa ");

           linha.Append(" AND    movimento_cabecalho_conhecimento.data_de_entrada ");

           linha.Append(" BETWEEN " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataInicio) + " AND " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataFim) + "");

           linha.Append(" AND    movimento_cabecalho_conhecimento.outros <> 'CX'");



           InicieTransacao();

           try

           {

               _resulAtualizacaoMovimentoConhecimento = ObtenhaComando(linha.ToString()).Execute(10000);

               if (_resulAtualizacaoMovimentoConhecimento > 0)

               {

                   AceiteTransacao();

                   CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Alterando Conhecimento de Frete  " + _tributacao, GetType().Name);

                   return true;

               }

               else

               {

                   RejeiteTransacao();

                   return false;

               }

           }

           catch (Exception ex)

           {

               RejeiteTransacao();

               throw new Exception(String.Format("Não foi possivel atualizar Movimento Cabecalho Conhecimento {0} devido a: {1} ", _tributacao, ex.Message));

           }

       }



       /// <summary>
       /// Refreshes the CSTs and PIS/COFINS percentages of entrada rows. The property is matched on
       /// the header's tipo_do_documento, the product's cadastro and the fornecedor's UF.
       /// </summary>
       private Boolean AtualizaCstEntrada()

       {

           StringBuilder linha = new StringBuilder();



           linha.Append("UPDATE movimento_impostos ");

           linha.Append("SET        cst_pis           = TPT.cst_pis        , ");

           linha.Append("           cst_cofins        = TPT.cst_cofins     , ");

           linha.Append("           cst_ipi           = TPT.cst_ipi        , ");

           linha.Append("           percentual_cofins = TPT.aliquota_cofins, ");

           linha.Append("           percentual_pis    = TPT.aliquota_pis ");

           linha.Append("FROM       movimento_cabecalho_nota_fiscal_entrada MCNFE ");

           linha.Append("           INNER JOIN movimento_nota_fiscal_entrada MNFE ");

           linha.Append("           ON         MNFE.empresa   = MCNFE.empresa ");

           linha.Append("           AND        MNFE.sequencia = MCNFE.sequencia ");

           linha.Append("           LEFT JOIN fornecedor FO ");

           linha.Append("           ON         FO.codigo = MCNFE.codigo_do_fornecedor ");

           linha.Append("           LEFT JOIN produto PD ");

           linha.Append("           ON         PD.codigo= MNFE.codigo_do_produto ");

           linha.Append("           LEFT JOIN tb_cadastro_tributacao TCT ");

           linha.Append("           ON         TCT.pk_codigo = PD.fk_cadastrotributacao ");

           // Because the property is a LEFT JOIN, movimento_impostos rows whose line has no
           // matching property are still updated and receive NULL in all five columns.
           linha.Append("           LEFT JOIN tb_propriedades_tributacao TPT ");

           linha.Append("           ON         TPT.fk_formafaturamento         = MCNFE.tipo_do_documento ");

           linha.Append("           AND        TPT.fk_cadastrotributacao       = TCT.pk_codigo ");

           linha.Append("           AND        TPT.estado                      = FO.uf ");

           // movimento_impostos is tied to the line through fk_movnotafiscalentrada alone, with no
           // pk_empresa condition, and the period applies to the header's data_de_entrada.
           linha.Append("WHERE      movimento_impostos.fk_movnotafiscalentrada = MNFE.pk_codigo ");

           linha.Append("AND        MCNFE.data_de_entrada ");

           linha.Append(" BETWEEN " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataInicio) + " AND " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataFim) + "");

           linha.Append("AND        MCNFE.serie <> 'CX'");



           InicieTransacao();

           try

           {

               _resulAtualizacaoCstEntrada = ObtenhaComando(linha.ToString()).Execute(10000);

               if (_resulAtualizacaoCstEntrada > 0)

               {

                   AceiteTransacao();

                   CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Atualizando Movimento Impostos " + _tributacao, GetType().Name);

                   return true;

               }

               else

               {

                   RejeiteTransacao();

                   return false;

               }

           }

           catch (Exception ex)

           {

               RejeiteTransacao();

               throw new Exception(String.Format("Não foi possivel atualizar Movimento Impostos {0} devido a: {1} ", _tributacao, ex.Message));

           }

       }



       /// <summary>
       /// Saida notes with saida_dev 'S', with the UF taken from the cliente of the line's
       /// codigo_do_cliente. The LEFT JOIN to the property writes NULLs for unmatched lines, as in
       /// the entrada version.
       /// </summary>
       private Boolean AtualizaCstSaida()

       {

           StringBuilder linha = new StringBuilder();



           linha.Append("UPDATE movimento_impostos ");

           linha.Append("SET        cst_pis           = TPT.cst_pis        , ");

           linha.Append("           cst_cofins        = TPT.cst_cofins     , ");

           linha.Append("           cst_ipi           = TPT.cst_ipi        , ");

           linha.Append("           percentual_cofins = TPT.aliquota_cofins, ");

           linha.Append("           percentual_pis    = TPT.aliquota_pis ");

           linha.Append("FROM       movimento_cabecalho_nota_fiscal_saida MCNFS ");

           linha.Append("           INNER JOIN movimento_nota_fiscal_saida MNFS ");

           linha.Append("           ON         MNFS.empresa   = MCNFS.empresa ");

           linha.Append("           AND        MNFS.sequencia = MCNFS.sequencia ");

           linha.Append("           LEFT JOIN cliente CL ");

           linha.Append("           ON         CL.codigo = MNFS.codigo_do_cliente ");

           linha.Append("           LEFT JOIN produto PD ");

           linha.Append("           ON         PD.codigo = MNFS.codigo_do_produto ");

           linha.Append("           LEFT JOIN tb_cadastro_tributacao TCT ");

           linha.Append("           ON         TCT.pk_codigo = PD.fk_cadastrotributacao ");

           linha.Append("           LEFT JOIN tb_propriedades_tributacao TPT ");

           linha.Append("           ON         TPT.fk_formafaturamento       = MCNFS.fk_forma_faturamento ");

           linha.Append("           AND        TPT.fk_cadastrotributacao     = TCT.pk_codigo ");

           linha.Append("           AND        TPT.estado                    = CL.uf ");

           linha.Append("WHERE      movimento_impostos.fk_movnotafiscalsaida = MNFS.pk_codigo ");

           // Only saida_dev 'S' headers are covered here; 'D' headers go through
           // AtualizaCstDevolucaoDeCompra.
           linha.Append("AND        MCNFS.saida_dev = 'S' ");

           linha.Append("AND        MCNFS.data_de_emissao ");

           linha.Append(" BETWEEN " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataInicio) + " AND " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataFim) + "");

           linha.Append("AND        MCNFS.outros <> 'CX'");



           InicieTransacao();

           try

           {

               _resulAtualizacaoCstSaida = ObtenhaComando(linha.ToString()).Execute(10000);

               if (_resulAtualizacaoCstSaida > 0)

               {

                   AceiteTransacao();

                   CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Atualizando Movimento Impostos Movimento Impostos  " + _tributacao, GetType().Name);

                   return true;

               }

               else

               {

                   RejeiteTransacao();

                   return false;

               }

           }

           catch (Exception ex)

           {

               RejeiteTransacao();

               throw new Exception(String.Format("Não foi possivel atualizar Movimento Impostos {0} devido a: {1} ", _tributacao, ex.Message));

           }

       }



       /// <summary>
       /// Saida notes with saida_dev 'D'. The line's codigo_do_cliente is looked up in fornecedor,
       /// and that UF selects the property; otherwise the method matches AtualizaCstSaida.
       /// </summary>
       private Boolean AtualizaCstDevolucaoDeCompra()

       {

           StringBuilder linha = new StringBuilder();



           linha.Append("UPDATE movimento_impostos ");

           linha.Append("SET        cst_pis           = TPT.cst_pis        , ");

           linha.Append("           cst_cofins        = TPT.cst_cofins     , ");

           linha.Append("           cst_ipi           = TPT.cst_ipi        , ");

           linha.Append("           percentual_cofins = TPT.aliquota_cofins, ");

           linha.Append("           percentual_pis    = TPT.aliquota_pis ");

           linha.Append("FROM       movimento_cabecalho_nota_fiscal_saida MCNFS ");

           linha.Append("           INNER JOIN movimento_nota_fiscal_saida MNFS ");

           linha.Append("           ON         MNFS.empresa   = MCNFS.empresa ");

           linha.Append("           AND        MNFS.sequencia = MCNFS.sequencia ");

           linha.Append("           LEFT JOIN fornecedor FO ");

           linha.Append("           ON         FO.codigo = MNFS.codigo_do_cliente ");

           linha.Append("           LEFT JOIN produto PD ");

           linha.Append("           ON         PD.codigo = MNFS.codigo_do_produto ");

           linha.Append("           LEFT JOIN tb_cadastro_tributacao TCT ");

           linha.Append("           ON         TCT.pk_codigo = PD.fk_cadastrotributacao ");

           linha.Append("           LEFT JOIN tb_propriedades_tributacao TPT ");

           linha.Append("           ON         TPT.fk_formafaturamento       = MCNFS.fk_forma_faturamento ");

           linha.Append("           AND        TPT.fk_cadastrotributacao     = TCT.pk_codigo ");

           linha.Append("           AND        TPT.estado                    = FO.uf ");

           linha.Append("WHERE      movimento_impostos.fk_movnotafiscalsaida = MNFS.pk_codigo ");

           linha.Append("AND        MCNFS.saida_dev = 'D' ");

           linha.Append("AND        MCNFS.data_de_emissao ");

           linha.Append(" BETWEEN " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataInicio) + " AND " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataFim) + "");

           linha.Append("AND        MCNFS.outros <> 'CX'");



           InicieTransacao();

           try

           {

               _resulAtualizacaoCstDevolucaoDeCompra = ObtenhaComando(linha.ToString()).Execute(10000);

               if (_resulAtualizacaoCstDevolucaoDeCompra > 0)

               {

                   AceiteTransacao();

                   CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Atualizando Movimento Impostos Movimento Impostos  " + _tributacao, GetType().Name);

                   return true;

               }

               else

               {

                   RejeiteTransacao();

                   return false;

               }

           }

           catch (Exception ex)

           {

               RejeiteTransacao();

               throw new Exception(String.Format("Não foi possivel atualizar Movimento Impostos {0} devido a: {1} ", _tributacao, ex.Message));

           }

       }



       /// <summary>
       /// Covers the devolvida tables, with the UF taken from cliente through the line's
       /// codigo_do_cliente and the period applied to data_emissao_devolvida.
       /// </summary>
       private Boolean AtualizaCstDevolucaoDeVenda()

       {

           StringBuilder linha = new StringBuilder();



           linha.Append("UPDATE movimento_impostos ");

           linha.Append("SET        cst_pis           = TPT.cst_pis        , ");

           linha.Append("           cst_cofins        = TPT.cst_cofins     , ");

           linha.Append("           cst_ipi           = TPT.cst_ipi        , ");

           linha.Append("           percentual_cofins = TPT.aliquota_cofins, ");

           linha.Append("           percentual_pis    = TPT.aliquota_pis ");

           linha.Append("FROM       movimento_cabecalho_nota_fiscal_devolvida MCNFD ");

           linha.Append("           INNER JOIN movimento_nota_fiscal_devolvida MNFD ");

           linha.Append("           ON         MNFD.empresa   = MCNFD.empresa ");

           linha.Append("           AND        MNFD.sequencia = MCNFD.sequencia ");

           linha.Append("           LEFT JOIN cliente CL ");

           linha.Append("           ON         CL.codigo = MNFD.codigo_do_cliente ");

           linha.Append("           LEFT JOIN produto PD ");

           linha.Append("           ON         PD.codigo = MNFD.codigo_do_produto ");

           linha.Append("           LEFT JOIN tb_cadastro_tributacao TCT ");

           linha.Append("           ON         TCT.pk_codigo = PD.fk_cadastrotributacao ");

           linha.Append("           LEFT JOIN tb_propriedades_tributacao TPT ");

           linha.Append("           ON         TPT.fk_formafaturamento           = MCNFD.fk_forma_faturamento ");

           linha.Append("           AND        TPT.fk_cadastrotributacao         = TCT.pk_codigo ");

           linha.Append("           AND        TPT.estado                        = CL.uf ");

           linha.Append("WHERE      movimento_impostos.fk_movnotafiscaldevolvida = MNFD.pk_codigo ");

           linha.Append("AND        MCNFD.data_emissao_devolvida ");

           linha.Append(" BETWEEN " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataInicio) + " AND " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataFim) + "");

           linha.Append("AND        MCNFD.outros <> 'CX'");



           InicieTransacao();

           try

           {

               _resulAtualizacaoCstDevolucaoDeVenda = ObtenhaComando(linha.ToString()).Execute(10000);

               if (_resulAtualizacaoCstDevolucaoDeVenda > 0)

               {

                   AceiteTransacao();

                   CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Atualizando Movimento Impostos Movimento Impostos  " + _tributacao, GetType().Name);

                   return true;

               }

               else

               {

                   RejeiteTransacao();

                   return false;

               }

           }

           catch (Exception ex)

           {

               RejeiteTransacao();

               throw new Exception(String.Format("Não foi possivel inserir atualizar Movimento Impostos {0} devido a: {1} ", _tributacao, ex.Message));

           }

       }



       /// <summary>
       /// Conhecimento rows take the property matched on the header's fk_formafaturamento and the
       /// transportadora's UF.
       /// </summary>
       private Boolean AtualizaCstConhecimento()

       {

           StringBuilder linha = new StringBuilder();



           linha.Append("UPDATE movimento_impostos ");

           linha.Append("SET        cst_pis           = TPT.cst_pis        , ");

           linha.Append("           cst_cofins        = TPT.cst_cofins     , ");

           linha.Append("           cst_ipi           = TPT.cst_ipi        , ");

           linha.Append("           percentual_cofins = TPT.aliquota_cofins, ");

           linha.Append("           percentual_pis    = TPT.aliquota_pis ");

           linha.Append("FROM       movimento_cabecalho_conhecimento MCC ");

           linha.Append("           INNER JOIN forma_faturamento FF ");

           linha.Append("           ON         MCC.fk_formafaturamento = FF.codigo ");

           linha.Append("           INNER JOIN transportadora TRP ");

           linha.Append("           ON         TRP.codigo = MCC.codigo_transportadora ");

           // These joins are INNER, so a header without a forma, transportadora or matching
           // property leaves its movimento_impostos row untouched. There is no cadastro condition,
           // because no produto is joined.
           linha.Append("           INNER JOIN tb_propriedades_tributacao TPT ");

           linha.Append("           ON         TPT.fk_formafaturamento = MCC.fk_formafaturamento ");

           linha.Append("           AND        TPT.estado              = TRP.uf ");

           linha.Append("WHERE      movimento_impostos.fk_movcabconhecimento = MCC.sequencia ");

           linha.Append("AND MCC.data_de_entrada ");

           linha.Append(" BETWEEN " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataInicio) + " AND " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataFim) + "");

           linha.Append("AND        MCC.outros <> 'CX'");



           InicieTransacao();

           try

           {

               _resulAtualizacaoCstConhecimento = ObtenhaComando(linha.ToString()).Execute(10000);

               if (_resulAtualizacaoCstConhecimento > 0)

               {

                   AceiteTransacao();

                   CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Atualizando Movimento Impostos Movimento Impostos  " + _tributacao, GetType().Name);

                   return true;

               }

               else

               {

                   RejeiteTransacao();

                   return false;

               }

           }

           catch (Exception ex)

           {

               RejeiteTransacao();

               throw new Exception(String.Format("Não foi possivel atualizar Movimento Impostos {0} devido a: {1} ", _tributacao, ex.Message));

           }

       }

       



       #region propriedadetributacao



       /// <summary>
       /// Builds at most one UPDATE, for the header table named by pt.Ordem, and only while that
       /// table's flag is still false. A letter outside 'E', 'S', 'D' and 'C', or a letter already
       /// handled, leaves the text empty, and the method returns false without calling the
       /// database. The statement targets header rows whose forma column is NULL, with no period or
       /// 'CX' condition.
       /// </summary>
       private Boolean AtualizaPropriedadeTributacao(PropriedadeTributacao pt)

       {

           var linha = new StringBuilder();



           #region atualizacao tb_propriedades_tributacao



           // The flag is set while the text is built, before execution, so even a run that affects
           // no rows or throws prevents another attempt on this instance.
           if (pt.Ordem == "E" && !_movCabEntradaAtualizado)

           {

               linha.Append(" UPDATE movimento_cabecalho_nota_fiscal_entrada ");

               linha.Append(" SET tipo_do_documento = ");

               linha.Append(" (SELECT codigo ");

               linha.Append(" FROM forma_faturamento ");

               linha.Append(" WHERE codigo = movimento_cabecalho_nota_fiscal_entrada.tipo_do_documento) ");

               linha.Append(" WHERE  tipo_do_documento IS NULL;");

               _movCabEntradaAtualizado = true;

           }



           if (pt.Ordem == "S" && !_movCabSaidaAtualizado)

           {

               linha.Append(" UPDATE movimento_cabecalho_nota_fiscal_saida ");

               linha.Append(" SET fk_forma_faturamento = ");

               linha.Append(" (SELECT codigo ");

               linha.Append(" FROM forma_faturamento ");

               linha.Append(" WHERE codigo = movimento_cabecalho_nota_fiscal_saida.fk_forma_faturamento) ");

               linha.Append(" WHERE  fk_forma_faturamento IS NULL;");

               _movCabSaidaAtualizado = true;

           }

            

           if (pt.Ordem == "D" && !_movCabDevolucaoAtualizado)

           {

               linha.Append(" UPDATE movimento_cabecalho_nota_fiscal_devolvida ");

               linha.Append(" SET fk_forma_faturamento = ");

               linha.Append(" (SELECT codigo ");

               linha.Append(" FROM forma_faturamento ");

               linha.Append(" WHERE codigo = movimento_cabecalho_nota_fiscal_devolvida.fk_forma_faturamento) ");

               linha.Append(" WHERE fk_forma_faturamento IS NULL;");

               _movCabDevolucaoAtualizado = true;

           }



           if (pt.Ordem == "C" && !_movCabCancelamentoAtualizado)

           {

               linha.Append(" UPDATE movimento_cabecalho_nota_fiscal_cancelada ");

               linha.Append(" SET fk_forma_faturamento = ");

               linha.Append(" (SELECT codigo ");

               linha.Append(" FROM forma_faturamento ");

               linha.Append(" WHERE codigo = movimento_cabecalho_nota_fiscal_cancelada.fk_forma_faturamento) ");

               linha.Append(" WHERE  fk_forma_faturamento IS NULL;");

               _movCabCancelamentoAtualizado = true;

           }

         



           #endregion



           // An empty text means nothing was built for this call.
           if (linha.ToString() != "")

           {

               InicieTransacao();

               try

               {

                   // The built statement ends with ';' and runs as a single command.
                   var linhasAfetadas = ObtenhaComando(linha.ToString()).Execute(10000);



                   if (linhasAfetadas > 0)

                   {

                       AceiteTransacao();

                       CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Alterando " + pt, GetType().Name);

                       return true;

                   }

                   else

                   {

                       RejeiteTransacao();

                       return false;

                   }

               }

               catch (Exception ex)

               {

                   RejeiteTransacao();

                   throw new Exception(String.Format("Não foi atualizar propriedade tributação {0} devido a: {1} ", pt, ex.Message));

               }

           }

           // Reached only when no statement was built.
           return false;

           

       }



        #endregion
        #endregion
        #endregion


       /// <summary>
       /// Runs the six inserts in sequence. Each one is independent, opens its own InicieTransacao
       /// block and returns false when it finds nothing to add, which is not treated as an error
       /// here. Saida headers are covered twice, once per saida_dev value. Cancelada rows are
       /// inserted, but no later update step of the class recalculates them.
       /// </summary>
       public void InserirBaseDeCalculo()
       {
           InsereEntradaMI();
           InsereSaidaMI();
           InsereDevolucaoDeVendaMI();
           InsereDevolucaoDeCompraMI();
           InsereCancelamentoMI();
           InsereConhecimentoFreteMI();
       }

       /// <summary>
       /// Creates a movimento_impostos row for each entrada line of the period that has none yet.
       /// Rates and CSTs are copied from the property matched on tipo_do_documento, product
       /// cadastro and fornecedor UF. base_calculo_pis and base_calculo_cofins are not in the
       /// column list; AtualizaMovimentoImpostosEntrada fills them afterwards within
       /// ExecuteAtualizacao.
       /// </summary>
       public bool InsereEntradaMI()
       {
           var linha = new StringBuilder();

           linha.Append(" INSERT INTO movimento_impostos ");
           linha.Append("                        (pk_codigo              , ");
           linha.Append("                        pk_empresa             , ");
           linha.Append("                        percentual_icms_simples, ");
           linha.Append("                        valor_icms_simples     , ");
           linha.Append("                        fk_movnotafiscalentrada, ");
           linha.Append("                        percentual_pis         , ");
           linha.Append("                        percentual_cofins      , ");
           linha.Append("                        cst_pis                , ");
           linha.Append("                        cst_cofins             , ");
           linha.Append("                        cst_ipi                , ");
           linha.Append("                        base_calculo_ipi)");
           // nextval is evaluated once per selected row, so each inserted row draws its own key
           // from movimento_impostos_codigo_seq.
           linha.Append("            (SELECT    (nextval('movimento_impostos_codigo_seq')) AS Codigo, ");
           linha.Append("                       MCNFE.empresa                                       , ");
           linha.Append("                       (0) AS PercentualIcmsSimples                        , ");
           linha.Append("                       (0) AS ValorIcmsSimples                             , ");
           linha.Append("                       MNFE.pk_codigo                                      , ");
           linha.Append("                       TPT.aliquota_pis    AS PercentualPis                , ");
           linha.Append("                       TPT.aliquota_cofins AS PercentualCofins             , ");
           linha.Append("                       TPT.cst_pis                                         , ");
           linha.Append("                       TPT.cst_cofins                                      , ");
           linha.Append("                       TPT.cst_ipi                                         , ");
           // base_calculo_ipi is the line valor_total as is.
           linha.Append("                       MNFE.valor_total AS BaseCalcIPI ");
           linha.Append("            FROM       movimento_cabecalho_nota_fiscal_entrada MCNFE ");
           linha.Append("                       INNER JOIN movimento_nota_fiscal_entrada MNFE ");
           linha.Append("                       ON         MNFE.empresa   = MCNFE.empresa ");
           linha.Append("                       AND        MNFE.sequencia = MCNFE.sequencia ");
           linha.Append("                       LEFT JOIN fornecedor FO ");
           linha.Append("                       ON         FO.codigo = MCNFE.codigo_do_fornecedor ");
           linha.Append("                       LEFT JOIN produto PD ");
           linha.Append("                       ON         PD.codigo= MNFE.codigo_do_produto ");
           linha.Append("                       LEFT JOIN tb_cadastro_tributacao TCT ");
           linha.Append("                       ON         TCT.pk_codigo = PD.fk_cadastrotributacao ");
           // Because the property is a LEFT JOIN, a line with no matching property is still
           // inserted, with NULL rates and CSTs.
           linha.Append("                       LEFT JOIN tb_propriedades_tributacao TPT ");
           linha.Append("                       ON         TPT.fk_formafaturamento   = MCNFE.tipo_do_documento ");
           linha.Append("                       AND        TPT.fk_cadastrotributacao = TCT.pk_codigo ");
           linha.Append("                       AND        TPT.estado                = FO.uf ");
           // Anti-join: this LEFT JOIN plus the IS NULL test below keeps only lines that have no
           // movimento_impostos row yet. Running the insert twice for the same period adds nothing
           // the second time, and the method then returns false.
           linha.Append("                       LEFT JOIN movimento_impostos MI ");
           linha.Append("                       ON         MI.pk_empresa              = MNFE.empresa ");
           linha.Append("                       AND        MI.fk_movnotafiscalentrada = MNFE.pk_codigo ");
           linha.Append("            WHERE MCNFE.data_de_entrada ");
           linha.Append(" BETWEEN " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataInicio) + " AND " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataFim) + " ");
           linha.Append("            AND (MI.fk_movnotafiscalentrada IS NULL)");
           linha.Append("            AND  MCNFE.serie <> 'CX'); ");

           InicieTransacao();
           try
           {
               var linhasAfetadas = ObtenhaComando(linha.ToString()).Execute(5000);
               // Only a non-zero count is accepted; 0 means every line in range already had a row.
               if (linhasAfetadas > 0)
               {
                   AceiteTransacao();
                   CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog(" Inserindo em Movimento Impostos " + _tributacao, GetType().Name);
                   return true;
               }
               RejeiteTransacao();
               return false;
           }
           catch (Exception ex)
           {
               RejeiteTransacao();
               throw new Exception(String.Format("Não foi possivel fazer inclusão {0} devido a: {1} ", _tributacao, ex.Message));
           }
       }

       /// <summary>
       /// Saida counterpart for saida_dev 'S'. The property is matched on the header's
       /// fk_forma_faturamento, the product cadastro and the UF of the cliente named on the header.
       /// The PIS/COFINS bases are left to AtualizaMovimentoImpostosSaida.
       /// </summary>
       public bool InsereSaidaMI()
       {
           var linha = new StringBuilder();
           linha.Append(" INSERT INTO movimento_impostos ");
           linha.Append("                       (pk_codigo              , ");
           linha.Append("                        pk_empresa             , ");
           linha.Append("                        percentual_icms_simples, ");
           linha.Append("                        valor_icms_simples     , ");
           linha.Append("                        fk_movnotafiscalsaida  , ");
           linha.Append("                        percentual_pis         , ");
           linha.Append("                        percentual_cofins      , ");
           linha.Append("                        cst_pis                , ");
           linha.Append("                        cst_cofins             , ");
           linha.Append("                        cst_ipi                , ");
           linha.Append("                        base_calculo_ipi  )");
           linha.Append("            (SELECT    (nextval('movimento_impostos_codigo_seq')) AS Codigo, ");
           linha.Append("                       MCNFS.empresa                                       , ");
           linha.Append("                       (0) AS PercentualIcmsSimples                        , ");
           linha.Append("                       (0) AS ValorIcmsSimples                             , ");
           linha.Append("                       MNFS.pk_codigo                                      , ");
           linha.Append("                       TPT.aliquota_pis    AS PercentualPis                   , ");
           linha.Append("                       TPT.aliquota_cofins AS PercentualCofins                , ");
           linha.Append("                       TPT.cst_pis                                            , ");
           linha.Append("                       TPT.cst_cofins                                         , ");
           linha.Append("                       TPT.cst_ipi                                            , ");
           linha.Append("                       MNFS.valor_total AS BaseCalcIPI ");
           linha.Append("            FROM       movimento_cabecalho_nota_fiscal_saida MCNFS ");
           linha.Append("                       INNER JOIN movimento_nota_fiscal_saida MNFS ");
           linha.Append("                       ON         MNFS.empresa   = MCNFS.empresa ");
           linha.Append("                       AND        MNFS.sequencia = MCNFS.sequencia ");
           linha.Append("                       LEFT JOIN cliente CL ");
           // The cliente is taken from the header's codigo_do_cliente here, while AtualizaCstSaida
           // uses the line's codigo_do_cliente.
           linha.Append("                       ON         CL.codigo = MCNFS.codigo_do_cliente ");
           linha.Append("                       LEFT JOIN produto PD ");
           linha.Append("                       ON         PD.codigo = MNFS.codigo_do_produto ");
           linha.Append("                       LEFT JOIN tb_cadastro_tributacao TCT ");
           linha.Append("                       ON         TCT.pk_codigo = PD.fk_cadastrotributacao ");
           linha.Append("                       LEFT JOIN tb_propriedades_tributacao TPT ");
           linha.Append("                       ON         TPT.fk_formafaturamento   = MCNFS.fk_forma_faturamento ");
           linha.Append("                       AND        TPT.fk_cadastrotributacao = TCT.pk_codigo ");
           linha.Append("                       AND        TPT.estado                = CL.uf ");
           linha.Append("                       LEFT JOIN movimento_impostos MI ");
           linha.Append("                       ON         MI.pk_empresa              = MNFS.empresa ");
           linha.Append("                       AND        MI.fk_movnotafiscalsaida = MNFS.pk_codigo ");
           linha.Append("            WHERE      MCNFS.data_de_emissao ");
           linha.Append(" BETWEEN " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataInicio) + " AND " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataFim) + " ");
           linha.Append("            AND        MCNFS.saida_dev = 'S' ");
           linha.Append("            AND (MI.fk_movnotafiscalsaida IS NULL)");
           linha.Append("            AND MCNFS.outros <> 'CX');");
           InicieTransacao();
           try
           {
               var linhasAfetadas = ObtenhaComando(linha.ToString()).Execute(5000);
               if (linhasAfetadas > 0)
               {
                   AceiteTransacao();
                   CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog(" Inserindo em Movimento Impostos " + _tributacao, GetType().Name);
                   return true;
               }
               RejeiteTransacao();
               return false;
           }
           catch (Exception ex)
           {
               RejeiteTransacao();
               throw new Exception(String.Format("Não foi possivel fazer inclusão {0} devido a: {1} ", _tributacao, ex.Message));
           }
       }

       /// <summary>
       /// Same insert for saida headers with saida_dev 'D', resolving the UF through fornecedor
       /// using the header's codigo_do_cliente. It shares fk_movnotafiscalsaida with InsereSaidaMI,
       /// and the two saida_dev filters keep their row sets apart.
       /// </summary>
       public bool InsereDevolucaoDeCompraMI()
       {
           var linha = new StringBuilder();
           linha.Append(" INSERT INTO movimento_impostos ");
           linha.Append("                       (pk_codigo              , ");
           linha.Append("                        pk_empresa             , ");
           linha.Append("                        percentual_icms_simples, ");
           linha.Append("                        valor_icms_simples     , ");
           linha.Append("                        fk_movnotafiscalsaida  , ");
           linha.Append("                        percentual_pis         , ");
           linha.Append("                        percentual_cofins      , ");
           linha.Append("                        cst_pis                , ");
           linha.Append("                        cst_cofins             , ");
           linha.Append("                        cst_ipi                , ");
           linha.Append("                        base_calculo_ipi  )");
           linha.Append("            (SELECT    (nextval('movimento_impostos_codigo_seq')) AS Codigo, ");
           linha.Append("                       MCNFS.empresa                                       , ");
           linha.Append("                       (0) AS PercentualIcmsSimples                        , ");
           linha.Append("                       (0) AS ValorIcmsSimples                             , ");
           linha.Append("                       MNFS.pk_codigo                                      , ");
           linha.Append("                       TPT.aliquota_pis    AS PercentualPis                   , ");
           linha.Append("                       TPT.aliquota_cofins AS PercentualCofins                , ");
           linha.Append("                       TPT.cst_pis                                            , ");
           linha.Append("                       TPT.cst_cofins                                         , ");
           linha.Append("                       TPT.cst_ipi                                            , ");
           linha.Append("                       MNFS.valor_total AS BaseCalcIPI ");
           linha.Append("            FROM       movimento_cabecalho_nota_fiscal_saida MCNFS ");
           linha.Append("                       INNER JOIN movimento_nota_fiscal_saida MNFS ");
           linha.Append("                       ON         MNFS.empresa   = MCNFS.empresa ");
           linha.Append("                       AND        MNFS.sequencia = MCNFS.sequencia ");
           linha.Append("                       LEFT JOIN fornecedor FO ");
           linha.Append("                       ON         FO.codigo = MCNFS.codigo_do_cliente ");
           linha.Append("                       LEFT JOIN produto PD ");
           linha.Append("                       ON         PD.codigo = MNFS.codigo_do_produto ");
           linha.Append("                       LEFT JOIN tb_cadastro_tributacao TCT ");
           linha.Append("                       ON         TCT.pk_codigo = PD.fk_cadastrotributacao ");
           linha.Append("                       LEFT JOIN tb_propriedades_tributacao TPT ");
           linha.Append("                       ON         TPT.fk_formafaturamento   = MCNFS.fk_forma_faturamento ");
           linha.Append("                       AND        TPT.fk_cadastrotributacao = TCT.pk_codigo ");
           linha.Append("                       AND        TPT.estado                = FO.uf ");
           linha.Append("                       LEFT JOIN movimento_impostos MI ");
           linha.Append("                       ON         MI.pk_empresa              = MNFS.empresa ");
           linha.Append("                       AND        MI.fk_movnotafiscalsaida = MNFS.pk_codigo ");
           linha.Append("            WHERE      MCNFS.data_de_emissao ");
           linha.Append(" BETWEEN " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataInicio) + " AND " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataFim) + " ");
           linha.Append("            AND  MCNFS.saida_dev = 'D' ");
           linha.Append("            AND (MI.fk_movnotafiscalsaida IS NULL)");
           linha.Append("            AND MCNFS.outros <> 'CX');");
           InicieTransacao();
           try
           {
               var linhasAfetadas = ObtenhaComando(linha.ToString()).Execute(5000);
               if (linhasAfetadas > 0)
               {
                   AceiteTransacao();
                   CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog(" Inserindo em Movimento Impostos " + _tributacao, GetType().Name);
                   return true;
               }
               RejeiteTransacao();
               return false;
           }
           catch (Exception ex)
           {
               RejeiteTransacao();
               throw new Exception(String.Format("Não foi possivel fazer inclusão {0} devido a: {1} ", _tributacao, ex.Message));
           }
       }

       /// <summary>
       /// Devolvida lines get their PIS and COFINS bases at insert time, both equal to the line
       /// valor_total, with base_calculo_ipi set to the same value.
       /// AtualizaMovimentoImpostosDevolucao may later subtract ICMS from the first two.
       /// </summary>
       public bool InsereDevolucaoDeVendaMI()
       {
           var linha = new StringBuilder();

           linha.Append("INSERT INTO movimento_impostos ");
           linha.Append("                       (pk_codigo                , ");
           linha.Append("                        pk_empresa               , ");
           linha.Append("                        percentual_icms_simples  , ");
           linha.Append("                        valor_icms_simples       , ");
           linha.Append("                        fk_movnotafiscaldevolvida, ");
           linha.Append("                        base_calculo_pis         , ");
           linha.Append("                        percentual_pis           , ");
           linha.Append("                        base_calculo_cofins      , ");
           linha.Append("                        percentual_cofins        , ");
           linha.Append("                        cst_pis                  , ");
           linha.Append("                        cst_cofins               , ");
           linha.Append("                        cst_ipi                  , ");
           linha.Append("                        base_calculo_ipi )");
           linha.Append("            (SELECT    (nextval('movimento_impostos_codigo_seq')) AS Codigo, ");
           linha.Append("                       MCNFD.empresa                                       , ");
           linha.Append("                       (0) AS PercentualIcmsSimples                        , ");
           linha.Append("                       (0) AS ValorIcmsSimples                             , ");
           linha.Append("                       MNFD.pk_codigo                                      , ");
           // Example: a devolvida line with valor_total 250.00 is inserted with base_calculo_pis,
           // base_calculo_cofins and base_calculo_ipi all set to 250.00.
           linha.Append("                       (MNFD.valor_total)  AS BaseCalcPIS                   , ");
           linha.Append("                       TPT.aliquota_pis    AS PercentualPis                 , ");
           linha.Append("                       (MNFD.valor_total)  AS BaseCalcCOFINS                , ");
           linha.Append("                       TPT.aliquota_cofins AS PercentualCofins              , ");
           linha.Append("                       TPT.cst_pis                                          , ");
           linha.Append("                       TPT.cst_cofins                                       , ");
           linha.Append("                       TPT.cst_ipi                                          , ");
           linha.Append("                       MNFD.valor_total AS BaseCalcIPI ");
           linha.Append("            FROM       movimento_cabecalho_nota_fiscal_devolvida MCNFD ");
           linha.Append("                       INNER JOIN movimento_nota_fiscal_devolvida MNFD ");
           linha.Append("                       ON         MNFD.empresa   = MCNFD.empresa ");
           linha.Append("                       AND        MNFD.sequencia = MCNFD.sequencia ");
           linha.Append("                       LEFT JOIN cliente CL ");
           linha.Append("                       ON         CL.codigo = MCNFD.codigo_do_cliente ");
           linha.Append("                       LEFT JOIN produto PD ");
           linha.Append("                       ON         PD.codigo = MNFD.codigo_do_produto ");
           linha.Append("                       LEFT JOIN tb_cadastro_tributacao TCT ");
           linha.Append("                       ON         TCT.pk_codigo = PD.fk_cadastrotributacao ");
           linha.Append("                       LEFT JOIN tb_propriedades_tributacao TPT ");
           linha.Append("                       ON         TPT.fk_formafaturamento   = MCNFD.fk_forma_faturamento ");
           linha.Append("                       AND        TPT.fk_cadastrotributacao = TCT.pk_codigo ");
           linha.Append("                       AND        TPT.estado                = CL.uf ");
           linha.Append("                       LEFT JOIN movimento_impostos MI ");
           linha.Append("                       ON         MI.pk_empresa              = MNFD.empresa ");
           linha.Append("                       AND        MI.fk_movnotafiscaldevolvida = MNFD.pk_codigo ");
           linha.Append("            WHERE      MCNFD.data_emissao_devolvida ");
           linha.Append(" BETWEEN " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataInicio) + " AND " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataFim) + " ");
           linha.Append("            AND (MI.fk_movnotafiscaldevolvida IS NULL) ");
           linha.Append("            AND  MCNFD.outros <> 'CX' );");
           InicieTransacao();
           try
           {
               var linhasAfetadas = ObtenhaComando(linha.ToString()).Execute(5000);
               if (linhasAfetadas > 0)
               {
                   AceiteTransacao();
                   CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog(" Adicionado Movimento Impostos " + _tributacao, GetType().Name);
                   return true;
               }
               RejeiteTransacao();
               return false;
           }
           catch (Exception ex)
           {
               RejeiteTransacao();
               throw new Exception(String.Format("Não foi possivel fazer inclusão {0} devido a: {1} ", _tributacao, ex.Message));
           }
       }

       /// <summary>
       /// Cancelada lines, keyed by fk_movnotafiscalcancelada, with the PIS, COFINS and IPI bases
       /// all set to the line valor_total. The property is matched through the UF of the header's
       /// cliente. No other method of the class updates these rows afterwards.
       /// </summary>
       public bool InsereCancelamentoMI()
       {
           var linha = new StringBuilder();
           linha.Append(" INSERT INTO movimento_impostos ");
           linha.Append(" ( pk_codigo,");
           linha.Append(" pk_empresa, ");
           linha.Append(" percentual_icms_simples, ");
           linha.Append(" valor_icms_simples, ");
           linha.Append(" fk_movnotafiscalcancelada, ");
           linha.Append(" base_calculo_pis, ");
           linha.Append(" percentual_pis, ");
           linha.Append(" base_calculo_cofins, ");
           linha.Append(" percentual_cofins, ");
           linha.Append(" cst_pis, ");
           linha.Append(" cst_cofins, ");
           linha.Append(" cst_ipi, ");
           linha.Append(" base_calculo_ipi) ");
           linha.Append(" (SELECT    (nextval('movimento_impostos_codigo_seq')) AS Codigo, ");
           linha.Append("            MCNFC.empresa                                       , ");
           linha.Append("            (0) AS PercentualIcmsSimples                        , ");
           linha.Append("            (0) AS ValorIcmsSimples                             , ");
           linha.Append("            MNFC.pk_codigo                                      , ");
           linha.Append("            (MNFC.valor_total)  AS BaseCalcPIS                   , ");
           linha.Append("            TPT.aliquota_pis    AS PercentualPis                 , ");
           linha.Append("            (MNFC.valor_total)  AS BaseCalcCOFINS                , ");
           linha.Append("            TPT.aliquota_cofins AS PercentualCofins              , ");
           linha.Append("            TPT.cst_pis                                          , ");
           linha.Append("            TPT.cst_cofins                                       , ");
           linha.Append("            TPT.cst_ipi                                          , ");
           linha.Append("            MNFC.valor_total AS BaseCalcIPI ");
           linha.Append(" FROM       movimento_cabecalho_nota_fiscal_cancelada MCNFC ");
           linha.Append("            INNER JOIN movimento_nota_fiscal_cancelada MNFC ");
           linha.Append("            ON         MNFC.empresa   = MCNFC.empresa ");
           linha.Append("            AND        MNFC.sequencia = MCNFC.sequencia ");
           linha.Append("            LEFT JOIN cliente CL ");
           linha.Append("            ON         CL.codigo = MCNFC.codigo_do_cliente ");
           linha.Append("            LEFT JOIN produto PD ");
           linha.Append("            ON         PD.codigo = MNFC.codigo_do_produto ");
           linha.Append("            LEFT JOIN tb_cadastro_tributacao TCT ");
           linha.Append("            ON         TCT.pk_codigo = PD.fk_cadastrotributacao ");
           linha.Append("            LEFT JOIN tb_propriedades_tributacao TPT ");
           linha.Append("            ON         TPT.fk_formafaturamento   = MCNFC.fk_forma_faturamento ");
           linha.Append("            AND        TPT.fk_cadastrotributacao = TCT.pk_codigo ");
           linha.Append("            AND        TPT.estado                = CL.uf ");
           linha.Append("            LEFT JOIN movimento_impostos MI ");
           linha.Append("            ON         MI.pk_empresa                = MNFC.empresa ");
           linha.Append("            AND        MI.fk_movnotafiscalcancelada = MNFC.pk_codigo ");
           linha.Append(" WHERE      MCNFC.data_cancelamento ");
           linha.Append(" BETWEEN " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataInicio) + " AND " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataFim) + " ");
           linha.Append(" AND (MI.fk_movnotafiscalcancelada IS NULL) ");
           linha.Append(" AND        MCNFC.outros <> 'CX' ); ");

           InicieTransacao();
           try
           {
               var linhasAfetadas = ObtenhaComando(linha.ToString()).Execute(5000);
               if (linhasAfetadas > 0)
               {
                   AceiteTransacao();
                   CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog(" Inserindo em Movimento Impostos " + _tributacao, GetType().Name);
                   return true;
               }
               RejeiteTransacao();
               return false;
           }
           catch (Exception ex)
           {
               RejeiteTransacao();
               throw new Exception(String.Format("Não foi possivel fazer inclusão {0} devido a: {1} ", _tributacao, ex.Message));
           }
       }

       /// <summary>
       /// Conhecimento headers get one row each, keyed by fk_movcabconhecimento = sequencia, with
       /// both PIS/COFINS bases equal to valor_frete and base_calculo_ipi set to 0.
       /// </summary>
       public bool InsereConhecimentoFreteMI()
       {
           var linha = new StringBuilder();

           linha.Append("INSERT INTO movimento_impostos ");
           linha.Append("                        (pk_codigo              , ");
           linha.Append("                        pk_empresa             , ");
           linha.Append("                        percentual_icms_simples, ");
           linha.Append("                        valor_icms_simples     , ");
           linha.Append("                        fk_movcabconhecimento  , ");
           linha.Append("                        percentual_pis         , ");
           linha.Append("                        percentual_cofins      , ");
           linha.Append("                        cst_pis                , ");
           linha.Append("                        cst_cofins             , ");
           linha.Append("                        cst_ipi                , ");
           linha.Append("                        base_calculo_pis       , ");
           linha.Append("                        base_calculo_cofins    , ");
           linha.Append("                        base_calculo_ipi) ");
           linha.Append("            (SELECT    (nextval('movimento_impostos_codigo_seq')) AS Codigo, ");
           linha.Append("                       MCC.empresa                                         , ");
           linha.Append("                       (0) AS PercentualIcmsSimples                        , ");
           linha.Append("                       (0) AS ValorIcmsSimples                             , ");
           linha.Append("                       MCC.sequencia                                       , ");
           linha.Append("                       TPT.aliquota_pis    AS PercentualPis                   , ");
           linha.Append("                       TPT.aliquota_cofins AS PercentualCofins                , ");
           linha.Append("                       TPT.cst_pis                                            , ");
           linha.Append("                       TPT.cst_cofins                                         , ");
           linha.Append("                       TPT.cst_ipi                                            , ");
           linha.Append("                       MCC.valor_frete AS BaseCalcPis                         , ");
           linha.Append("                       MCC.valor_frete AS BaseCalcCofins                      , ");
           linha.Append("                       (0)             AS BaseCalcIPI ");
           linha.Append("            FROM       movimento_cabecalho_conhecimento MCC ");
           // All joins are INNER here, unlike the line inserts. A header whose forma,
           // transportadora, or property for that forma and transportadora UF is missing gets no
           // row at all.
           linha.Append("                       INNER JOIN forma_faturamento FF ");
           linha.Append("                       ON         FF.codigo = MCC.fk_formafaturamento ");
           linha.Append("                       INNER JOIN transportadora TRP ");
           linha.Append("                       ON         TRP.codigo = MCC.codigo_transportadora ");
           linha.Append("                       INNER JOIN tb_propriedades_tributacao TPT ");
           linha.Append("                       ON         TPT.fk_formafaturamento = MCC.fk_formafaturamento ");
           linha.Append("                       AND        TPT.estado              = TRP.uf ");
           linha.Append("                       LEFT JOIN movimento_impostos MI");
           linha.Append("                       ON         MI.pk_empresa            = MCC.empresa ");
           linha.Append("                       AND        MI.fk_movcabconhecimento = MCC.sequencia ");
           linha.Append("            WHERE      MCC.data_de_entrada ");
           linha.Append(" BETWEEN " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataInicio) + " AND " + UtilitarioConstrucaoConsulta.FormatarComoData(_tributacao.DataFim) + " ");
           linha.Append("            AND        ( MI.fk_movcabconhecimento IS NULL ) ");
           linha.Append("            AND        MCC.outros <> 'CX'  );");
           InicieTransacao();
           try
           {
               var linhasAfetadas = ObtenhaComando(linha.ToString()).Execute(5000);
               if (linhasAfetadas > 0)
               {
                   AceiteTransacao();
                   CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog(" Inserindo em Movimento Impostos " + _tributacao, GetType().Name);
                   return true;
               }
               RejeiteTransacao();
               return false;
           }
           catch (Exception ex)
           {
               RejeiteTransacao();
               throw new Exception(String.Format("Não foi possivel fazer inclusão {0} devido a: {1} ", _tributacao, ex.Message));
           }
       }


       /// <summary>
       /// Adds ten of the thirteen counters; the three conhecimento counters (base, header prices
       /// and CST) are not included. Example: 40 saida base rows, 40 saida price rows and 40 saida
       /// CST rows, with nothing else, return 120, because each statement's count is added
       /// separately even when the same lines are touched.
       /// </summary>
       private long SomaResultadoAtualizacao()
       {
            return _resulAtualizacaoMovimentoImpostosEntrada + _resulAtualizacaoMovimentoImpostosSaida + _resulAtualizacaoMovimentoImpostosDevolvida + _resulAtualizacaoMovimentoNotaFiscalEntrada + _resulAtualizacaoMovimentoNotaFiscalSaida + _resulAtualizacaoMovimentoNotaFiscalDevolvida + _resulAtualizacaoCstEntrada + _resulAtualizacaoCstSaida + _resulAtualizacaoCstDevolucaoDeVenda + _resulAtualizacaoCstDevolucaoDeCompra;
       }

        /// <summary>
        /// Override required by MapeadorAbstrato, left empty in this mapper.
        /// </summary>
        protected override void iniciar()
        {}

        /// <summary>
        /// Reports whether tb_configuracao_nfe has at least one row with valor_icms_bc_pis_cofins =
        /// true, as decided by the first ExisteProximo result. True keeps the ICMS inside the
        /// PIS/COFINS base; false makes the base updates subtract it. The method opens its own
        /// InicieTransacao block and closes it with AceiteTransacao when a row exists, or
        /// RejeiteTransacao otherwise.
        /// </summary>
        private bool ObterParametroValorICMS()
        {
            StringBuilder linha = new StringBuilder();
            linha.Append("SELECT * FROM tb_configuracao_nfe WHERE valor_icms_bc_pis_cofins = true");

            InicieTransacao();
            try
            {
               var cursor = ObtenhaComando(linha.ToString()).ObtenhaCursor();

                if (cursor.ExisteProximo())
                {
                    AceiteTransacao();
                    return true;
                }
                else
                {
                    RejeiteTransacao();
                    return false;                    
                }   
               
            }
            catch (Exception ex)
            {
                RejeiteTransacao();
                throw new Exception(String.Format("Erro ao obter parametro" + ex.Message, ""));
            }
        }

    }

}
