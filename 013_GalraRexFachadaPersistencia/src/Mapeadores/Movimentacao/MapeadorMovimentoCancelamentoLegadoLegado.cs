/*
 * Cancels an issued service invoice in the legacy tables by running a fixed series of SQL
 * statements keyed on the logged-in company and the invoice sequence. CancelarNotaServico first
 * loads the invoice header into the _dto field, and every later step builds its statements from
 * that field, so the load must run first. Header and item rows are copied into the
 * cancelled-invoice tables and tax rows are relinked before the originals are deleted. Commissions
 * and receivable duplicates are removed, service records are marked 'CA', and rental headers are
 * unlinked from the order. The cash movement is deleted only when the caller says the sale
 * happened today.
 */
using System.Text;
using JalteTia.Persistencia.ConexaoBancoDados;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao;
using JalteTia.Persistencia.Interfaces;
using  JalteTia.Seguranca.Contexto;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.FachadaPersistencia.Mapeadores.Movimentacao
{
    public class MapeadorMovimentoCancelamentoLegadoLegado : MapeadorAbstrato,IMapeadorMovimentoCancelamentoLegado
    {
        protected override void iniciar()
        {
           
        }

        /// <summary>
        /// The order of the calls carries the logic: copying into the cancelled tables and
        /// relinking the taxes both select from movimento_nota_fiscal_saida, so they must come
        /// before ElimineMovimentoNotaFiscalSaida removes those rows.
        /// </summary>
        public void CancelarNotaServico(long sequencia,bool vendaOcorreuHoje)
        {
            // Fills _dto with the company, the sequence and the header fields that all the steps
            // below use as keys.
            ObtenhaCamposMovimentoParaAlteracoes(sequencia);
            InsiraRegistrosTabelaMovimentoCancelado();
            AltereRegistrosMovimentoImpostos();
            ElimineComissaoFuncionario();
            ElimineDuplicatas();
            AltereMovimentoServicos();
            AltereMovimentoLocacao();
            ElimineComissaoCartao();
            // After this, no header or item row with this sequence remains, so any step that reads
            // them has to be placed above.
            ElimineMovimentoNotaFiscalSaida();
            // Caller-supplied flag: when it is false, the cash movement row is left in place.
            if(vendaOcorreuHoje)
            {
                ElimineMovimentoCaixaParaVendaQueOcorreuHoje();
            }          

        }

        /// <summary>
        /// Matches the cash row by company, the header's numero_movimento_caixa_servico and the
        /// emission date.
        /// </summary>
        private void ElimineMovimentoCaixaParaVendaQueOcorreuHoje()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("DELETE FROM movimento_caixa WHERE ");
            sql.Append("empresa = " + _dto.CodigoEmpresa.ToString());
            sql.Append(" AND numero_do_movimento = " + _dto.NumeroMovimentacaoCaixaServico.ToString());
            sql.Append(" AND data_de_emissao = '" + _dto.DataDeEmissao.ToString("yyyy-MM-dd") + "'");

            ObtenhaComando(sql.ToString()).Execute();
        }

        /// <summary>
        /// Items are deleted before the header, and both are matched by sequence and company.
        /// </summary>
        private void ElimineMovimentoNotaFiscalSaida()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("DELETE FROM movimento_nota_fiscal_saida WHERE ");
            sql.Append(string.Format("sequencia = {0} AND empresa = {1}",_dto.Sequencia,_dto.CodigoEmpresa));

            ObtenhaComando(sql.ToString()).Execute();

            sql = new StringBuilder();
            sql.Append("DELETE FROM movimento_cabecalho_nota_fiscal_saida WHERE ");
            sql.Append(string.Format("sequencia = {0} AND empresa = {1}", _dto.Sequencia,_dto.CodigoEmpresa));

            ObtenhaComando(sql.ToString()).Execute();

        }

        /// <summary>
        /// Card commission rows are matched by order number and emission date rather than by
        /// invoice sequence.
        /// </summary>
        private void ElimineComissaoCartao()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("DELETE FROM comissao_cartao WHERE ");
            sql.Append(string.Format("empresa = {0} AND numero_pedido = {1} ", _dto.CodigoEmpresa, _dto.NumeroPedido));
            sql.Append(string.Format("AND data_emissao = '{0}'", _dto.DataDeEmissao.ToString("yyyy-MM-dd")));
            

            ObtenhaComando(sql.ToString()).Execute();
        }

        /// <summary>
        /// Setting numero_pedido to '0' detaches the rental headers from the cancelled order
        /// without deleting them.
        /// </summary>
        private void AltereMovimentoLocacao()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("UPDATE movimento_cabecalho_locacao SET numero_pedido = '0' WHERE ");
            sql.Append(string.Format("empresa = {0} AND numero_pedido = {1}",_dto.CodigoEmpresa,_dto.NumeroPedido));

            ObtenhaComando(sql.ToString()).Execute();
        }

        /// <summary>
        /// AND binds tighter than OR, so the unparenthesised second condition still reads as
        /// empresa AND numero_pedido_serv; a header matches when either order column equals the
        /// cancelled order.
        /// </summary>
        private void AltereMovimentoServicos()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("UPDATE movimento_cabecalho_servicos SET status = 'CA' ");
            sql.Append(string.Format("WHERE (empresa = {0} AND numero_pedido = {1}) ",_dto.CodigoEmpresa,_dto.NumeroPedido));
            sql.Append(string.Format("OR empresa = {0} AND numero_pedido_serv = {1}",_dto.CodigoEmpresa,_dto.NumeroPedido));

            ObtenhaComando(sql.ToString()).Execute();

            // Marks the service orders of those same headers; status is not part of the subquery
            // filter, so running after the header update still selects the same set.
            sql = new StringBuilder();
            sql.Append("UPDATE movimento_ordem_servicos SET status = 'CA' WHERE (empresa,numero_servico) IN ");
            sql.Append("(SELECT empresa,numero_servico FROM movimento_cabecalho_servicos WHERE ");
            sql.Append(string.Format("(empresa = {0} AND numero_pedido = {1}) OR", _dto.CodigoEmpresa, _dto.NumeroPedido));
            sql.Append(string.Format("(empresa = {0} AND numero_pedido_serv = {1}))", _dto.CodigoEmpresa, _dto.NumeroPedido));

            ObtenhaComando(sql.ToString()).Execute();
        }

        /// <summary>
        /// Both receivable tables are matched on company, invoice number, series and emission date.
        /// The number is compared as quoted text, the series passes through LiteralTexto, and the
        /// two tables name the number column differently: numero_nf and numero_da_nf.
        /// </summary>
        private void ElimineDuplicatas()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("DELETE FROM duplicatas_baixadas WHERE empresa = " + _dto.CodigoEmpresa.ToString());
            sql.Append(" AND numero_nf = '" + _dto.NumeroNf.ToString() + "'");
            sql.Append(" AND serie_nf = '" + LiteralTexto(_dto.SerieNf) + "'");
            sql.Append(" AND data_de_emissao = '" + _dto.DataDeEmissao.ToString("yyyy-MM-dd") + "'");

            ObtenhaComando(sql.ToString()).Execute();

            sql = new StringBuilder();
            sql.Append("DELETE FROM duplicata_receber WHERE empresa = " + _dto.CodigoEmpresa.ToString());
            sql.Append(" AND numero_da_nf = '" + _dto.NumeroNf.ToString() + "'");
            sql.Append(" AND serie_nf = '" + LiteralTexto(_dto.SerieNf) + "'");
            sql.Append(" AND data_de_emissao = '" + _dto.DataDeEmissao.ToString("yyyy-MM-dd") + "'");

            ObtenhaComando(sql.ToString()).Execute();
        }

        /// <summary>
        /// Employee commissions are tied to the invoice sequence, not to the order number.
        /// </summary>
        private void ElimineComissaoFuncionario()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("DELETE FROM comissao_funcionario WHERE sequencia_nf = " + _dto.Sequencia.ToString() + " AND empresa = " + _dto.CodigoEmpresa.ToString());

            var quantidade = ObtenhaComando(sql.ToString()).Execute();
        }

        /// <summary>
        /// The two updates must run in this order: the first copies the sale link into
        /// fk_movnotafiscalcancelada, then the second clears fk_movnotafiscalsaida. Reversed, the
        /// first would find no rows, because its filter needs fk_movnotafiscalsaida still set.
        /// </summary>
        private void AltereRegistrosMovimentoImpostos()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("UPDATE movimento_impostos SET fk_movnotafiscalcancelada = fk_movnotafiscalsaida WHERE fk_movnotafiscalsaida IN ");
            sql.Append(" (SELECT pk_codigo FROM movimento_nota_fiscal_saida WHERE sequencia = " + _dto.Sequencia.ToString() + " AND empresa = " + _dto.CodigoEmpresa.ToString() + ")");

            var quantidade = ObtenhaComando(sql.ToString()).Execute();

            sql = new StringBuilder();
            sql.Append("UPDATE movimento_impostos SET fk_movnotafiscalsaida = Null WHERE fk_movnotafiscalsaida IN ");
            sql.Append("(SELECT pk_codigo FROM movimento_nota_fiscal_saida WHERE sequencia = " + _dto.Sequencia.ToString() + " AND empresa = " + _dto.CodigoEmpresa.ToString() + ")");

            quantidade = ObtenhaComando(sql.ToString()).Execute();
        }

        private void ObtenhaCamposMovimentoParaAlteracoes(long sequencia)
        {
            // The company comes from the session item EmpresaLogada, not from a parameter, so
            // every statement is limited to the logged-in company.
            _dto.CodigoEmpresa = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo;
            _dto.Sequencia = sequencia;

            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT * FROM movimento_cabecalho_nota_fiscal_saida WHERE sequencia = " + _dto.Sequencia.ToString());
            sql.Append(" AND empresa = " + _dto.CodigoEmpresa.ToString());

            ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor();
            // Only the first row is read; sequence and company are expected to identify one
            // header.
            cursor.Proximo();
            _dto.DataDeEmissao = cursor.ObtenhaData("data_de_emissao");
            _dto.NumeroNf = cursor.ObtenhaLongo("numero_nf");
            _dto.NumeroPedido = cursor.ObtenhaLongo("numero_pedido");
            _dto.SerieNf = cursor.ObtenhaString("serie_nf");
            _dto.TipoDocumento = cursor.ObtenhaLongo("tipo_do_documento");
            _dto.NumeroMovimentacaoCaixaServico = cursor.ObtenhaLongo("numero_movimento_caixa_servico");
        }

        /// <summary>
        /// INSERT ... SELECT * pairs columns by position, so both column lists must follow the
        /// exact column order of movimento_cabecalho_nota_fiscal_saida and
        /// movimento_nota_fiscal_saida; a column added to or reordered in a source table breaks or
        /// misaligns the copy.
        /// </summary>
        private void InsiraRegistrosTabelaMovimentoCancelado()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("INSERT INTO movimento_cabecalho_nota_fiscal_cancelada( ");
            sql.Append(" empresa, data_de_emissao, numero_nf, serie_nf, numero_do_cupom, ");
            sql.Append(" serie_do_cupom, codificacao_fiscal, tipo_cliente, venda, tipo_do_documento, ");
            sql.Append(" forma_pagamento, codigo_do_cliente, nome_do_cliente, pessoa, ");
            sql.Append(" cgc, inscricao_estadual, endereco, bairro, cidade, uf, cep, telefone, ");
            sql.Append(" codigo_do_vendedor, nome_do_vendedor, valor_total_produtos, valor_total_servico, ");
            sql.Append(" base_calculo_do_icms, valor_do_icms, base_calculo_substituicao_icms, ");
            sql.Append(" valor_icms_substituicao, bc_iss, valor_do_iss, valor_ipi, tipo_frete, ");
            sql.Append(" frete, outras_despesas, valor_do_desconto_produtos, valor_do_desconto_servico, ");
            sql.Append(" arredondamento, total_da_nota, total_custo, total_custo_cont, ");
            sql.Append(" contribuinte, numero_movimento_caixa_venda, numero_movimento_caixa_servico, ");
            sql.Append(" codigo_transportadora, placa, uf_placa, quantidade, especie, ");
            sql.Append(" peso_bruto, peso_liquido, liberacao_venda, outros, numero_pedido, ");
            sql.Append(" desconto_gerente, observacoes, codigo_cidade, codigo_regiao, ");
            sql.Append(" codigo_grupo_cliente, codigo_rota, codigo_conveniado, tmk, total_pis, ");
            sql.Append(" total_cofins, custo_medio, custo_medio_cont, entrega, data_cancelamento, ");
            sql.Append(" desconto_pe, numero_orcamento, transito, prazo_medio, saida_dev, ");
            sql.Append(" caixa, sequencia, cod_tabela_preco, cod_venda_pocket, cod_cad_pocket, ");
            sql.Append(" cod_id_venda_pocket, id_nfe, status_nfe, desconto_fidelidade, ");
            sql.Append(" data_saida, hora_saida, modelo_nf, dados_adicionais, fk_codigo_embarque, ");
            sql.Append(" fk_forma_faturamento, valor_total_impostos, numeracao_rps) ");
            sql.Append(" (SELECT * FROM movimento_cabecalho_nota_fiscal_saida WHERE sequencia = " + _dto.Sequencia.ToString() + " AND ");
            sql.Append(" empresa = " + _dto.CodigoEmpresa.ToString() + ") ");

            ObtenhaComando(sql.ToString()).Execute();

            sql = new StringBuilder();
            sql.Append("INSERT INTO movimento_nota_fiscal_cancelada( ");
            sql.Append("empresa, data_de_emissao, numero_da_nota, serie_da_nota, numero_do_cupom, ");
            sql.Append("serie_do_cupom, codigo_do_grupo, codigo_do_produto, servico_produto, ");
            sql.Append("unidade, nome_do_produto, quantidade, valor_unitario, codigo_da_aliquota, ");
            sql.Append("valor_total, porcentagem_do_icms, valor_do_icms, desconto_produto, ");
            sql.Append("codigo_do_vendedor, codigo_do_mecanico, codigo_do_cliente, outros, ");
            sql.Append("base_calculo_icms, codificacao_fiscal, preco_custo, preco_custo_cont, ");
            sql.Append("preco_ipi, porcentagem_ipi, numero_nota_referente, influencia_estoque, ");
            sql.Append("codigo_fiscal_nacional, codigo_aliquota_cf, porcentagem_icms_cf, ");
            sql.Append("preco_pis, preco_cofins, preco_custo_medio, preco_custo_medio_cont, ");
            sql.Append("locacao, desconto_pe, codigo_situacao_tributaria, base_calc_substituicao, ");
            sql.Append("valor_icms_substituicao, caixa, fator_conversao, sequencia, preco_promocao, ");
            sql.Append("outras_despesas, perc_icms_subst, perc_red_icms_subst, perc_red_icms, ");
            sql.Append("codigo_barras, pk_codigo) ");
            sql.Append("(SELECT * FROM movimento_nota_fiscal_saida WHERE sequencia = "+_dto.Sequencia.ToString()+" AND empresa = "+_dto.CodigoEmpresa.ToString()+")");

            ObtenhaComando(sql.ToString()).Execute();
        }

        /// <summary>
        /// Null gives an empty string and each single quote is doubled, so A'1 becomes A''1;
        /// callers add the surrounding quotes.
        /// </summary>
        private static string LiteralTexto(object valor)
        {
            return (valor == null ? string.Empty : valor.ToString()).Replace("'", "''");
        }

        /// <summary>
        /// Per-instance state filled by ObtenhaCamposMovimentoParaAlteracoes and read by every
        /// other step; each cancellation overwrites it.
        /// </summary>
        private DtoMovimentoCancelamentoLegado _dto = new DtoMovimentoCancelamentoLegado();
    
    }
}
