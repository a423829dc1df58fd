/*
 * Builds the datasets for a settlement report of one financial batch (lote). Each method runs one
 * SQL statement filtered by the batch code and returns the result as a DataSet. The statements
 * cover paid payables linked to invoices and clients, cheques, deposits, cash movements and other
 * paid payables. The cheque, deposit, cash and other-payment queries fill their columns in a
 * similar order, using literal blanks or zeros where a source has no value. The cheque, deposit
 * and other-payment queries also tag their rows with an origem text. No state is shared, so the
 * methods can be called in any order.
 */
namespace GalraRex.FachadaPersistencia.Mapeadores.Financeiro.Relatorios
{
    using System.Data;
    using System.Text;
    using Interfaces.Financeiro;
    using JalteTia.Persistencia;
    using JalteTia.Persistencia.ConexaoBancoDados;
    using JalteTia.Persistencia.Interfaces;

    public class MapeadorAcertoDeTitulosAnaliticos : MapeadorAbstrato, IMapeadorAcertoDeTitulosAnaliticos
    {
        /// <summary>
        /// Lists the payables paid in the batch together with client data. The client is reached by
        /// following the payable to its billing item group, the invoice, the order items on that
        /// invoice, the order and then the client. Because every join is inner, a payable appears
        /// only when each link exists. DISTINCT merges the repeated rows produced when one invoice
        /// has several order items. Rows are sorted by document number.
        /// </summary>
        public DataSet ObtemLancamentosFinanceiros(long codigoLote)
        {
            StringBuilder sBConsulta = new StringBuilder();
            sBConsulta.Append("   SELECT DISTINCT  CP.data_da_baixa, CAP.sequencia, CAP.numero_nf as numero, CAP.numero_do_documento, ");
            sBConsulta.Append("  \t\t            CLI.codigo as codigo_cliente, CLI.razao_social,CAP.data_de_emissao,  ");
            sBConsulta.Append("  \t \t            CAP.data_do_vencimento, CAP.tipo_documento, CAP.sequencia,  PC.conta_reduzida, ");
            // CP.valor_pago is the amount paid in the batch, shown next to CAP.valor, the amount
            // of the payable itself.
            sBConsulta.Append("  \t \t            CAP.fk_planoconta,CAP.cod_custo, CAP.valor, CP.valor_pago ");
            sBConsulta.Append("   FROM     contas_pagas CP ");
            sBConsulta.Append("   INNER JOIN contas_apagar CAP  ");
            sBConsulta.Append("  \t\tON  CAP.sequencia = CP.seq_contas_apagar ");
            sBConsulta.Append("   INNER JOIN tipo_documento TD  ");
            sBConsulta.Append("  \t\tON  TD.codigo =  CAP.tipo_documento  ");
            sBConsulta.Append("   INNER JOIN lote_financeiro LF  ");
            sBConsulta.Append("  \t\tON  LF.pk_lotefinanceiro = CP.fk_lotefinanceiro ");
            sBConsulta.Append("   INNER JOIN Plano_conta PC  ");
            sBConsulta.Append("  \t\tON  PC.pk_codigo = CAP.fk_planoconta ");
            sBConsulta.Append("   INNER JOIN grupo_itens_faturamento_contas_a_pagar GIFCP ");
            sBConsulta.Append("  \t\tON  CAP.sequencia = GIFCP.codigo_conta_a_pagar ");
            sBConsulta.Append("   INNER JOIN grupo_itens_faturamento GIF ");
            sBConsulta.Append("  \t\tON  GIF.codigo = GIFCP.codigo_grupo_itens_faturamento ");
            sBConsulta.Append("   INNER JOIN notas_fiscais NF ");
            sBConsulta.Append("  \t\tON  GIF.id_nota_fiscal = NF.id ");
            sBConsulta.Append("   INNER  JOIN itens_de_pedido IP ");
            sBConsulta.Append("  \t\tON  IP.id_nota_fiscal = NF.id ");
            sBConsulta.Append("   INNER JOIN pedidos PED ");
            sBConsulta.Append("  \t\tON IP.id_pedido = PED.id ");
            sBConsulta.Append("   INNER JOIN CLIENTE CLI ");
            sBConsulta.Append("  \t\tON PED.codigo_cliente = CLI.codigo  ");
            // codigoLote is a long, so it is written into the statement as a plain number.
            sBConsulta.Append(string.Format(" WHERE LF.pk_lotefinanceiro = {0} ", codigoLote));
            sBConsulta.Append("   ORDER BY CAP.numero_do_documento ASC  ");
            return ObtenhaComando(sBConsulta.ToString()).ObtenhaDataSet();
        }

        /// <summary>
        /// Lists cheques tied to receivable write-offs of the batch. Document type and bank use
        /// left joins, so a cheque with no matching type or bank still appears, with those columns
        /// null.
        /// </summary>
        public DataSet ObtemCheques(long codigoLote)
        {
            StringBuilder sBConsulta = new StringBuilder();
            sBConsulta.Append(" SELECT (TD.descricao) as especie,(DR.numero_da_duplicata) as numeroduplicata,  ");
            // The payment date comes from the first row of duplicatas_baixadas for the batch,
            // chosen by LIMIT 1. It is the same value on every row, and null when the batch has no
            // such row.
            sBConsulta.Append(string.Format(" (SELECT data_do_pagamento as data_da_baixa FROM duplicatas_baixadas WHERE fk_lotefinanceiro = '{0}' LIMIT 1) as datapagamento,  ", codigoLote));
            sBConsulta.Append(" \t    (DR.data_do_vencimento) as datavencimento, (DR.valor_do_vencimento) as valor,  ");
            sBConsulta.Append(" \t    (BC.nome) as NomePortador, DR.Agencia, DR.Banco, (DR.conta_corrente) as contacorrente,  ");
            sBConsulta.Append(" \t     DR.status,(TD.codigo) as codigoespecie, (DR.fk_cidade) as cidade,(BC.codigo) as codigoportador,(DR.cgc_terceiro) as cgcterceiro,  ");
            // origem is the constant 'Receber' on every row of this query.
            sBConsulta.Append(" \t    (DR.nome_emitido) as nomeemitido,(DR.numero_do_documento) as numerodocumento, ('Receber') as origem,(DR.tipo_pessoa) as tipopessoa  ");
            sBConsulta.Append(" FROM cheque_contareceberbaixa CCRB  ");
            sBConsulta.Append(" INNER JOIN duplicata_receber DR ON DR.numero_do_documento = CCRB.fk_contasreceber  ");
            sBConsulta.Append(" LEFT JOIN tipo_documento TD ON TD.codigo =  DR.tipo_de_documento  ");
            sBConsulta.Append(" LEFT JOIN banco BC ON BC.codigo = DR.codigo_portador  ");
            sBConsulta.Append(string.Format(" WHERE CCRB.FK_lotefinanceiro = {0} ", codigoLote));
            return ObtenhaComando(sBConsulta.ToString()).ObtenhaDataSet();
        }

        /// <summary>
        /// Lists the bank deposits of the batch. The payment date is taken from the same one-row
        /// duplicatas_baixadas subquery that ObtemCheques uses.
        /// </summary>
        public DataSet ObtemDeposito(long codigoLote, long tipoDocumento)
        {
            StringBuilder sBConsulta = new StringBuilder();
            sBConsulta.Append(" SELECT (TD.descricao) as especie,(numero_envelope) as Doc,  ");
            sBConsulta.Append(string.Format(" (SELECT data_do_pagamento as data_da_baixa FROM duplicatas_baixadas WHERE fk_lotefinanceiro = '{0}' LIMIT 1) as datapagamento, ", codigoLote));
            // Agency, bank, account, city, taxpayer and issuer are filled with blanks or zero
            // because a deposit row has no such data. 'BA' takes the status position without an
            // alias.
            sBConsulta.Append(" \t     DB.data, DB.valor, BC.nome, ('') as agencia, ('') as banco, ('') as contacorrente,'BA',TD.codigo,  ");
            sBConsulta.Append(" \t    (0) as cidade,(BC.codigo) as codigoportador, ('') as cgcterceiro, ('') as nomeemitido, DB.pk_deposito,  ");
            sBConsulta.Append(" \t    ('Deposito') as origem, ('') as tipopessoa  ");
            sBConsulta.Append(" FROM deposito_Bancario DB  ");
            // The type is joined to every tipo_documento row whose tipo is '8', not to a column of
            // the deposit. This gives one output row per deposit and per such type, with null type
            // columns when none exists.
            sBConsulta.Append(" LEFT JOIN tipo_documento TD ON TD.tipo = '8'  ");
            sBConsulta.Append(" LEFT JOIN banco BC ON BC.codigo = DB.fk_banco  ");
            sBConsulta.Append(" INNER JOIN lote_financeiro LF ON LF.pk_lotefinanceiro = DB.fk_lotefinanceiro  ");
            sBConsulta.Append(string.Format(" WHERE LF.pk_lotefinanceiro = {0}  ", codigoLote));
            return ObtenhaComando(sBConsulta.ToString()).ObtenhaDataSet();
        }

        /// <summary>
        /// Sums cash movements of one batch and one especie from movimento_caixa and
        /// movimento_caixa_geral. Each part groups by date, type and bank, so two movements of 100
        /// and 50 on the same date become one row with valor 150. UNION ALL keeps both parts, even
        /// when they produce identical rows.
        /// </summary>
        public DataSet ObtemDinheiro(long codigoLote, long codigoBanco, long codigoEspecie)
        {
            StringBuilder sBConsulta = new StringBuilder();
            sBConsulta.Append(" SELECT MC.especie, TD.descricao, '' as numero, MC.data_movimentacao as datavencimento, SUM(MC.valor) as valor, BAN.nome,  ");
            sBConsulta.Append(" \t    ('') as agencia, ('') as Banco, ('') as Conta_corrente, ('BA') as status,TD.codigo, (0) as fk_cidade,BAN.codigo,  ");
            sBConsulta.Append(" \t    ('') as cgcterceiro,('') as nomeemitido, (0) as numero_identificador, ('') as origem, ('') as tipopessoa  ");
            sBConsulta.Append(" FROM   movimento_caixa MC  ");
            sBConsulta.Append(" LEFT JOIN tipo_documento TD ON TD.codigo =  MC.especie  ");
            // In the first part the bank is fixed by the codigoBanco parameter. In the second part
            // it comes from each movement's codigo_banco.
            sBConsulta.Append(string.Format(" LEFT JOIN banco BAN ON BAN.codigo = '{0}'  ", codigoBanco));
            sBConsulta.Append(string.Format(" WHERE MC.fk_lotefinanceiro = '{0}'  ", codigoLote));
            // An IN list with a single value works as an equality test on especie.
            sBConsulta.Append(string.Format(" AND  MC.especie IN ('{0}') ", codigoEspecie));
            sBConsulta.Append(" GROUP BY TD.Descricao , MC.data_movimentacao, MC.data_movimentacao, BAN.nome, TD.codigo, BAN.codigo, MC.especie ");
            sBConsulta.Append(" UNION ALL ");
            sBConsulta.Append(" SELECT  MC.especie, TD.descricao, '' as numero, MC.data_movimentacao as datavencimento, SUM(MC.valor) as valor, BAN.nome,  ");
            sBConsulta.Append(" \t    ('') as agencia, ('') as Banco, ('') as Conta_corrente, ('BA') as status,TD.codigo, (0) as fk_cidade,BAN.codigo,  ");
            sBConsulta.Append(" \t    ('') as cgcterceiro, ('') as nomeemitido, (0) as numero_identificador, ('') as origem, ('') as tipopessoa  ");
            sBConsulta.Append(" FROM movimento_caixa_geral MC  ");
            sBConsulta.Append(" LEFT JOIN tipo_documento TD ON TD.codigo =  MC.especie  ");
            sBConsulta.Append(" LEFT JOIN banco BAN ON BAN.codigo = MC.codigo_banco  ");
            sBConsulta.Append(string.Format(" WHERE MC.fk_lotefinanceiro = '{0}' ", codigoLote));
            sBConsulta.Append(string.Format(" AND MC.especie IN ('{0}')", codigoEspecie));
            sBConsulta.Append(" GROUP BY TD.Descricao , MC.data_movimentacao, MC.data_movimentacao, BAN.nome, TD.codigo, BAN.codigo, MC.especie  ");
            return ObtenhaComando(sBConsulta.ToString()).ObtenhaDataSet();
        }

        /// <summary>
        /// Lists the payables paid in the batch and the name of the party each one is owed to. The
        /// name is chosen by tipo_pessoa, which selects the supplier, client, carrier or employee
        /// table through its link table. 'OT' yields empty text, and any other value yields null.
        /// Each of these subqueries returns a single value, so the database raises an error if one
        /// payable is linked to more than one party of its kind.
        /// </summary>
        public DataSet ObtemOutros(long codigoLote)
        {
            StringBuilder sBConsulta = new StringBuilder();

            sBConsulta.Append("  SELECT DISTINCT ");
            sBConsulta.Append(" \t     CASE CAP.tipo_pessoa ");
            sBConsulta.Append(" \t    \tWHEN 'FO' THEN (SELECT razao_social  FROM fornecedor FO  \t INNER JOIN contasapagarfornecedor CPF     ON  FO.codigo = CPF.fk_fornecedor      WHERE CPF.fk_contasapagar = CAP.sequencia) ");
            sBConsulta.Append("    \t\tWHEN 'CL' THEN (SELECT razao_social  FROM cliente CLI    \t INNER JOIN contasapagarcliente CPC        ON  CLI.codigo = CPC.fk_cliente        WHERE CPC.fk_contasapagar= CAP.sequencia) ");
            sBConsulta.Append("    \t\tWHEN 'TR' THEN (SELECT nome          FROM transportadora TRP INNER JOIN contasapagartransportadora CPT ON  TRP.codigo = CPT.fk_transportadora WHERE CPT.fk_contasapagar= CAP.sequencia) ");
            sBConsulta.Append("     \t\tWHEN 'FU' THEN (SELECT nome \t     FROM funcionario    FUN INNER JOIN contasapagarfuncionario  CPFU  ON  FUN.codigo = CPFU.fk_funcionario   WHERE CPFU.fk_contasapagar= CAP.sequencia) ");
            sBConsulta.Append("     \t\tWHEN 'OT' THEN (SELECT CAST(('') as varchar) as descricao) ");
            sBConsulta.Append("     \t END as descricao,  ");
            sBConsulta.Append("         (TD.descricao) as especie, CAP.numero_do_documento as numero,  ");
            // data_da_baixa is taken from the first contas_pagas row of the batch, so every row
            // shows the same date.
            sBConsulta.Append(string.Format(" (SELECT data_da_baixa FROM contas_pagas WHERE fk_lotefinanceiro = '{0}' LIMIT 1) as data_da_baixa,  ", codigoLote));
            sBConsulta.Append("  \t     CAP.data_do_vencimento as datavencimento, CAP.valor, BAN.nome, CAP.Agencia, CAP.Banco, CAP.Conta_corrente,  ");
            sBConsulta.Append("  \t     CAP.status,TD.codigo, (0) as fk_cidade,BAN.codigo, ('') as cgcterceiro, ('') as nomeemitido,  ");
            sBConsulta.Append("  \t     CAP.sequencia, ('Pagar') as origem, CAP.tipo_pessoa  ");
            sBConsulta.Append("  FROM contas_pagas CP  ");
            sBConsulta.Append("  INNER JOIN contas_apagar CAP   ");
            sBConsulta.Append("            ON CAP.sequencia = CP.seq_contas_apagar ");
            // Document type and bank use left joins, so payables without them are still listed.
            sBConsulta.Append("  LEFT JOIN tipo_documento TD  ");
            sBConsulta.Append("            ON TD.codigo =  CAP.tipo_documento ");
            sBConsulta.Append("  LEFT JOIN banco BAN  ");
            sBConsulta.Append("            ON BAN.codigo = CAP.codigo_portador ");
            sBConsulta.Append(string.Format("  WHERE CP.FK_lotefinanceiro = {0} ", codigoLote));
            return ObtenhaComando(sBConsulta.ToString()).ObtenhaDataSet();
        }

        protected override void iniciar()
        {
        }
    }
}
