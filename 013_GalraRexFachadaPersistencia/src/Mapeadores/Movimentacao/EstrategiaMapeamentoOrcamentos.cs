/*
 * Reads budget movements from movimento_orcamento joined with movimento_cabecalho_orcamento and
 * turns them into IOrcamento objects, and is registered as the IMapeadorOrcamentos implementation.
 * Lookups by company and sequence, or by company, order number and series, build SQL text and sum
 * the item lines into totals. They read only the first row from a cursor and fill the object,
 * getting company, customer and seller through other lookups. Items are read row by row and linked
 * to the given movement, a date-range query throws NotSupportedException, and each method disposes
 * its cursor in a finally block.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;
using GalraRex.PrototipoCriador.Criadores.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Anotadores.Criacao;
using JalteTia.Persistencia.Interfaces;
using System;
using System.Collections.Generic;
using System.Text;
namespace GalraRex.FachadaPersistencia.Mapeadores.Movimentacao
{
    [InterfaceReferenciaAttribute(typeof(IMapeadorOrcamentos))]
    public class EstrategiaMapeamentoOrcamentos : EstrategiaMapeamentoMovimentacaoAbstrato, IMapeadorOrcamentos
    {
        protected override void iniciar()
        {

        }

        /// <summary>
        /// Not available for budgets, so a caller asking by period gets NotSupportedException
        /// instead of a list.
        /// </summary>
        public override IList<IMovimentacao> Consultar(System.DateTime inicio, System.DateTime fim)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns null when no header matches, and builds the object from the first grouped row
        /// only.
        /// </summary>
        public override IMovimentacao Consultar(long codigoUnico, long numeroPedidoNotaCupom, string serie)
        {
            StringBuilder stbSql = new StringBuilder(MonteClausulaConsulta(serie));

            // string.Format puts codigoUnico into {0} and numeroPedidoNotaCupom into {1}. When the
            // series does not take the order branch, the text has no {1} and the order number is
            // not used.
            ICursor cursor = ObtenhaComando(string.Format(stbSql.ToString(), codigoUnico, numeroPedidoNotaCupom)).ObtenhaCursor();

            IOrcamento result = null;

            try
            {
                if (cursor.Proximo())
                {
                    result = ObtenhaBMO(cursor, serie);
                }
            }
            finally
            {
                // The finally block disposes the cursor whether or not reading the row throws.
                if(cursor != null)
                    cursor.Dispose();
            }

            return result;
        }

        /// <summary>
        /// Returns null when nothing matches. Otherwise the status is worked out from the filled
        /// object, not taken from the selected status column.
        /// </summary>
        public override IMovimentacao Consultar(long codigoUnico, long sequencia)
        {
            StringBuilder stbSql = new StringBuilder();

            stbSql.Append("SELECT distinct mo.empresa, mo.sequencia, mo.numero_pedido, mco.codigo_do_cliente, mco.codigo_do_vendedor, ");
            stbSql.Append("mo.data_de_emissao, mco.status, SUM(mo.quantidade * mo.valor_unitario) AS valor_total, ");
            stbSql.Append("SUM(mo.quantidade) AS qtde_total ");
            stbSql.Append("FROM movimento_orcamento mo ");
            // This join matches on company, order number and sequence. MonteClausulaConsulta joins
            // on company and sequence only.
            stbSql.Append("INNER JOIN movimento_cabecalho_orcamento mco ON (mo.empresa = mco.empresa)  ");
            stbSql.Append("AND (mo.numero_pedido = mco.numero_pedido) AND (mo.sequencia = mco.sequencia) ");
            stbSql.Append("WHERE mo.empresa = " + codigoUnico.ToString() + " AND mo.sequencia = " + sequencia.ToString());
            stbSql.Append(" GROUP BY mo.empresa, mo.sequencia, mo.numero_pedido, mo.data_de_emissao, mco.codigo_do_cliente, mco.codigo_do_vendedor, mco.status");

            ICursor cursor = ObtenhaComando(stbSql.ToString()).ObtenhaCursor();

            IOrcamento result = null;

            try
            {
                if (cursor.Proximo())
                {
                    result = CriadorConceitosMovimentacao.CrieOrcamento();

                    result.NumeroPedido = cursor.ObtenhaLongo("numero_pedido");

                    // The company comes from the requested code, not from the row's empresa
                    // column.
                    result.Empresa = ObtenhaEmpresa(codigoUnico);

                    long codigoCliente = cursor.ObtenhaLongo("codigo_do_cliente");
                    result.Cliente = GetMapeadorCliente().Consultar(codigoCliente);

                    long codigoVendedor = cursor.ObtenhaLongo("codigo_do_vendedor");
                    result.Vendedor = GetMapeadorVendedor().Consultar(codigoVendedor);

                    result.Sequencia = cursor.ObtenhaLongo("sequencia");
                    result.QuantidadeTotal = cursor.ObtenhaDouble("qtde_total");
                    result.ValorTotal = cursor.ObtenhaDouble("valor_total");
                    result.Tipo = ETipoMovimentacao.Orcamento;
                    result.DataEmissao = ObtenhaDataFromBD(cursor.ObtenhaData("data_de_emissao"));
                    // Status is set last because ObtenhaStatusMovimentacao receives the already
                    // filled result.
                    result.Status = ObtenhaStatusMovimentacao(result);

                }
            }
            finally
            {
                if(cursor != null)
                    cursor.Dispose();
            }


            return result;
        }

        public override IMovimentacao Consultar(IMovimentacao movimentacao)
        {
            // Only the company code and sequence of the given movement are used, and a freshly
            // loaded object is returned.
            return Consultar(movimentacao.Empresa.Codigo, movimentacao.Sequencia);
        }

        /// <summary>
        /// Returns an empty list when the movement has no item rows, and every item points back to
        /// the movement passed in.
        /// </summary>
        public override IList<IItemMovimentacao> ObtenhaTodosItensMovimentacao(IMovimentacao movimentacao)
        {
            IList<IItemMovimentacao> items = new List<IItemMovimentacao>();

            StringBuilder stbSql = new StringBuilder();

            // The ICMS value and base come back as the constant '0', while PIS and COFINS are
            // renamed to preco_pis and preco_cofins.
            stbSql.Append("SELECT codigo_do_produto, quantidade, desconto_produto, valor_unitario, pis as preco_pis, cofins as preco_cofins, '0' as valor_do_icms, '0' as base_calculo_icms, ");
            stbSql.Append("(quantidade * valor_unitario) AS valor_total FROM movimento_orcamento ");
            stbSql.Append("WHERE empresa = " + movimentacao.Empresa.Codigo.ToString() + " AND sequencia = ");
            stbSql.Append(movimentacao.Sequencia.ToString() + " ");

            ICursor cursor = ObtenhaComando(stbSql.ToString()).ObtenhaCursor();

            try
            {
                while (cursor.Proximo())
                {

                    IItemMovimentacao item = ObtenhaBMOItemMovimentacao(cursor);
                    item.Movimentacao = movimentacao;
                    item.Produto = GetProduto(cursor.ObtenhaString("codigo_do_produto"));
                    items.Add(item);
                }
            }
            finally
            {
                if (cursor != null)
                    cursor.Dispose();
            }

            return items;
        }

        private IOrcamento ObtenhaBMO(ICursor cursor, string serie)
        {
            // "OR".Contains(serie) is true when serie is "O", "R" or "OR", and this must agree
            // with the same test in MonteClausulaConsulta.
            bool SeForPedido = "OR".Contains(serie);

            IOrcamento bmo = CriadorConceitosMovimentacao.CrieOrcamento();

            // numero_pedido is selected only on the order branch, so it is read only then.
            if (SeForPedido)
                bmo.NumeroPedido = cursor.ObtenhaLongo("numero_pedido");

            bmo.Empresa = ObtenhaEmpresa(cursor.ObtenhaLongo("empresa"));
            bmo.Cliente = GetMapeadorCliente().Consultar(cursor.ObtenhaLongo("codigo_do_cliente"));
            bmo.Vendedor = GetMapeadorVendedor().Consultar(cursor.ObtenhaLongo("codigo_do_vendedor"));
            bmo.Sequencia = cursor.ObtenhaLongo("sequencia");
            bmo.QuantidadeTotal = cursor.ObtenhaDouble("qtde_total");
            bmo.ValorTotal = cursor.ObtenhaDouble("valor_total");
            bmo.Tipo = ETipoMovimentacao.Orcamento;
            bmo.DataEmissao = ObtenhaDataFromBD(cursor.ObtenhaData("data_de_emissao"));
            bmo.Status = ObtenhaStatusMovimentacao(bmo);

            return bmo;
        }

        /// <summary>
        /// Returns a format string with {0} for the company and, on the order branch, {1} for the
        /// order number. The caller fills these in.
        /// </summary>
        private String MonteClausulaConsulta(string serie)
        {
            StringBuilder stbSql = new StringBuilder();

            bool SeForPedido = "OR".Contains(serie);

            stbSql.Append("SELECT distinct mo.empresa, mo.sequencia, ");

            if (SeForPedido)
                stbSql.Append("mco.numero_pedido, mco.status, ");

            stbSql.Append("mo.data_de_emissao, mco.codigo_do_cliente, mco.codigo_do_vendedor, ");
            stbSql.Append("SUM(mo.quantidade * mo.valor_unitario) AS valor_total, ");
            stbSql.Append("SUM(mo.quantidade) AS qtde_total ");
            stbSql.Append("FROM movimento_orcamento mo ");
            stbSql.Append("INNER JOIN movimento_cabecalho_orcamento mco ON (mo.empresa = mco.empresa) ");
            stbSql.Append("AND (mo.sequencia = mco.sequencia) ");
            stbSql.Append("WHERE mco.empresa = {0} ");

            if (SeForPedido)
            {
                // The order branch also keeps only headers whose status is one of the five listed
                // codes and adds order number and status to the grouping. This keeps the SELECT
                // and GROUP BY lists consistent.
                stbSql.Append("AND mco.numero_pedido = {1} AND mco.status IN ('O', 'R', 'V', 'I', 'RE') ");
                stbSql.Append("GROUP BY mco.numero_pedido, mco.status, ");
            }
            else
            {
                stbSql.Append("GROUP BY ");
            }

            // The GROUP BY ends with the columns shared by both branches.
            stbSql.Append("mo.empresa, mo.sequencia, mo.data_de_emissao, mco.codigo_do_cliente, mco.codigo_do_vendedor");

            return stbSql.ToString();
        }
    }
}
