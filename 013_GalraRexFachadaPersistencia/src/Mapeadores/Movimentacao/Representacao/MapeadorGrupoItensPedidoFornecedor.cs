/*
 * Builds groups of one order's items, one group per distinct pair of supplier and invoice. SQL
 * reads the keys, then each group's supplier, invoice and items are loaded through other mappers.
 * The Faturaveis and Faturados queries split purchase-order items by whether their invoice has
 * already been billed under a purchase order. The fornecedor-nota queries return every pair for
 * the order, optionally for one supplier. Each list builder takes ownership of the cursor it is
 * given and disposes it.
 */
namespace GalraRex.FachadaPersistencia.Mapeadores.Movimentacao.Representacao
{
    using System.Collections.Generic;
    using System.Text;

    using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao;
    using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Papel;
    using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;
    using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao.Representacao;
    using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;
    using GalraRex.PrototipoCriador.Criadores.Metadados;
    using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
    using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
    using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
    using GalraRex.PrototipoCriador.Uteis.Enumeradores;
    using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;
    using JalteTia.Persistencia.ConexaoBancoDados;
    using JalteTia.Persistencia.Interfaces;

    public class MapeadorGrupoItensPedidoFornecedor : MapeadorAbstrato, IMapeadorGrupoItensPedidoFornecedor, IMapeadorGrupoItensPedido
    {
        protected override void iniciar() { }

        /// <summary>
        /// Returns groups for items of this purchase order in the Entregue state whose invoice has
        /// no billing group tied to a purchase-order billing.
        /// </summary>
        public IList<IGrupoItensPedido> ObtenhaGruposItensPedidoFaturaveis(IPedido pedido)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" SELECT DISTINCT PED.id as id_pedido,  ");
            sql.Append(" FRN.codigo as codigo_fornecedor, NFC.id as id_nota ");
            sql.Append(" FROM pedidos AS PED ");
            sql.Append(" INNER JOIN itens_de_pedido ITM ");
            sql.Append(" ON ITM.id_pedido = PED.id ");
            sql.Append(" LEFT JOIN notas_fiscais NFC ");
            sql.Append(" ON ITM.id_nota_fiscal = NFC.id ");
            sql.Append(" INNER JOIN produto PRD ");
            sql.Append(" ON ITM.codigo_produto = PRD.codigo ");
            sql.Append(" INNER JOIN cadastro_caracteristica CDC ");
            sql.Append(" ON CDC.codigo_produto = PRD.codigo ");
            // The LEFT JOIN to fornecedor keeps items whose characteristic record has no matching
            // supplier row, leaving codigo_fornecedor null for them.
            sql.Append(" LEFT JOIN fornecedor FRN ");
            sql.Append(" ON CDC.codigo_fornecedor = FRN.codigo ");
            sql.Append(string.Format(" WHERE PED.codigo_tipo_de_pedido = {0} ", ETipoPedido.Compra.Id));

            sql.Append(string.Format(" AND PED.id = {0} ", pedido.Identificador));
            // The subquery declares its own PED alias, which hides the outer one inside it, and it
            // is tied to the outer row only through NFC.id. When an item has no invoice, NFC.id is
            // null and the equality never holds. NOT EXISTS is then true, so items without an
            // invoice still pass this filter.
            sql.Append("               AND NOT EXISTS (SELECT * ");
            sql.Append("                               FROM grupo_itens_faturamento GIF ");
            sql.Append("                               INNER JOIN faturamentos FAT ");
            sql.Append("                               ON GIF.codigo_faturamento = FAT.codigo ");
            sql.Append("                               INNER JOIN pedidos PED ");
            sql.Append("                               ON FAT.id_pedido = PED.id ");
            sql.Append("                               WHERE GIF.id_nota_fiscal = NFC.id ");
            sql.Append(string.Format("                 AND PED.codigo_tipo_de_pedido = {0}) ", ETipoPedido.Compra.Id));
            sql.Append(string.Format(" AND ITM.codigo_situacao = {0} ", ESituacaoPedido.Entregue.Id));

            var cursor = base.ObtenhaComando(sql.ToString()).ObtenhaCursor(1000);
            return this.MontaListaGrupoItensFaturaveis(cursor, pedido);
        }

        /// <summary>
        /// Mirrors the billable query: it keeps items in the Faturado state whose invoice does have
        /// a billing group under a purchase order. EXISTS needs a matching invoice id, so items
        /// without an invoice are left out. The list is built by the same method as the billable
        /// query, so each group's items also come from ObterItensFaturaveis.
        /// </summary>
        public IList<IGrupoItensPedido> ObtenhaGruposItensPedidoFaturados(IPedido pedido)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" SELECT DISTINCT PED.id as id_pedido,  ");
            sql.Append(" FRN.codigo as codigo_fornecedor, NFC.id as id_nota ");
            sql.Append(" FROM pedidos AS PED ");
            sql.Append(" INNER JOIN itens_de_pedido ITM ");
            sql.Append(" ON ITM.id_pedido = PED.id ");
            sql.Append(" LEFT JOIN notas_fiscais NFC ");
            sql.Append(" ON ITM.id_nota_fiscal = NFC.id ");
            sql.Append(" INNER JOIN produto PRD ");
            sql.Append(" ON ITM.codigo_produto = PRD.codigo ");
            sql.Append(" INNER JOIN cadastro_caracteristica CDC ");
            sql.Append(" ON CDC.codigo_produto = PRD.codigo ");
            sql.Append(" LEFT JOIN fornecedor FRN ");
            sql.Append(" ON CDC.codigo_fornecedor = FRN.codigo ");
            sql.Append(string.Format(" WHERE PED.codigo_tipo_de_pedido = {0} ", ETipoPedido.Compra.Id));

            sql.Append(string.Format(" AND PED.id = {0} ", pedido.Identificador));
            sql.Append("               AND EXISTS (SELECT * ");
            sql.Append("                               FROM grupo_itens_faturamento GIF ");
            sql.Append("                               INNER JOIN faturamentos FAT ");
            sql.Append("                               ON GIF.codigo_faturamento = FAT.codigo ");
            sql.Append("                               INNER JOIN pedidos PED ");
            sql.Append("                               ON FAT.id_pedido = PED.id ");
            sql.Append("                               WHERE GIF.id_nota_fiscal = NFC.id ");
            sql.Append(string.Format("                 AND PED.codigo_tipo_de_pedido = {0}) ", ETipoPedido.Compra.Id));
            sql.Append(string.Format(" AND ITM.codigo_situacao = {0} ", ESituacaoPedido.Faturado.Id));

            var cursor = base.ObtenhaComando(sql.ToString()).ObtenhaCursor(1000);
            return this.MontaListaGrupoItensFaturaveis(cursor, pedido);
        }

        /// <summary>
        /// Lists every supplier and invoice pair among this order's items, with no filter on item
        /// state or order type.
        /// </summary>
        public IList<IGrupoItensPedidoFornecedor> ObtenhaGruposItensPedidoPorFornecedorNotaFiscal(IPedido pedido)
        {
            StringBuilder sql = this.SqlBaseGrupoItensPorFornecedorNotaFiscal(pedido);
            ICursor cursor = base.ObtenhaComando(sql.ToString()).ObtenhaCursor(500);
            return this.MontaListaGruposFornecedorNota(cursor, pedido);
        }

        /// <summary>
        /// Appends the supplier filter to the base query. This works because the base ends inside
        /// its WHERE clause; adding an ORDER BY or any later clause to the base would break this
        /// AND.
        /// </summary>
        public IList<IGrupoItensPedidoFornecedor> ObtenhaGruposItensPedidoPorFornecedorNotaFiscal(IPedido pedido, IFornecedor fornecedor)
        {
            StringBuilder sql = this.SqlBaseGrupoItensPorFornecedorNotaFiscal(pedido);
            sql.Append(string.Format(" AND FRN.codigo = {0} ", fornecedor.Codigo));
            ICursor cursor = base.ObtenhaComando(sql.ToString()).ObtenhaCursor(500);
            return this.MontaListaGruposFornecedorNota(cursor, pedido);
        }

        /// <summary>
        /// For each key row, loads the supplier and the invoice by their ids, builds a group for
        /// the order and fills it through ObterItens. Each row triggers separate supplier, invoice
        /// and item lookups, and the invoice lookup brings its own payment-term and freight
        /// lookups. ObtenhaNotaFiscal returns null when no invoice has that id, so a group can hold
        /// a null invoice.
        /// </summary>
        private IList<IGrupoItensPedidoFornecedor> MontaListaGruposFornecedorNota(ICursor cursor, IPedido pedido)
        {
            IList<IGrupoItensPedidoFornecedor> lista = new List<IGrupoItensPedidoFornecedor>();
            IGrupoItensPedidoFornecedor grupo = null;

            // The caller's cursor is disposed here, so callers must not use it after this method
            // returns.
            using (cursor)
            {
                while (cursor.Proximo())
                {
                    IFornecedor fornecedor = this.MapeadorFornecedor().ObtenhaFornecedor(cursor.ObtenhaLongo("codigo_fornecedor"));
                    INotaFiscal notaFiscal = this.MapeadorNotaFiscal().ObtenhaNotaFiscal(cursor.ObtenhaLongo("id_nota"));
                    grupo = CriadorConceitosPedido.CrieGrupoItensPedidoFornecedor(pedido, fornecedor, notaFiscal);
                    grupo.Itens = this.MapeadorItemPedido().ObterItens(grupo);
                    lista.Add(grupo);
                }
            }

            return lista;
        }

        /// <summary>
        /// Same steps as MontaListaGruposFornecedorNota, but it fills each group through
        /// ObterItensFaturaveis and returns the groups under the wider IGrupoItensPedido interface.
        /// </summary>
        private IList<IGrupoItensPedido> MontaListaGrupoItensFaturaveis(ICursor cursor, IPedido pedido)
        {
            IList<IGrupoItensPedido> lista = new List<IGrupoItensPedido>();
            IGrupoItensPedidoFornecedor grupo = null;

            using (cursor)
            {
                while (cursor.Proximo())
                {
                    IFornecedor fornecedor = this.MapeadorFornecedor().ObtenhaFornecedor(cursor.ObtenhaLongo("codigo_fornecedor"));
                    INotaFiscal notaFiscal = this.MapeadorNotaFiscal().ObtenhaNotaFiscal(cursor.ObtenhaLongo("id_nota"));
                    grupo = CriadorConceitosPedido.CrieGrupoItensPedidoFornecedor(pedido, fornecedor, notaFiscal);
                    grupo.Itens = this.MapeadorItemPedido().ObterItensFaturaveis(grupo);
                    lista.Add(grupo);
                }
            }

            return lista;
        }

        /// <summary>
        /// Builds the shared key query: distinct supplier code and invoice id over this order's
        /// items. The inner joins to product, characteristic record and supplier drop items that
        /// lack any of them. The builder is returned open and ending in the WHERE clause, so
        /// callers can append more conditions.
        /// </summary>
        private StringBuilder SqlBaseGrupoItensPorFornecedorNotaFiscal(IPedido pedido)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" SELECT DISTINCT FRN.codigo as codigo_fornecedor, ");
            sql.Append(" ITP.id_nota_fiscal as id_nota ");
            sql.Append(" FROM pedidos PED ");
            sql.Append(" INNER JOIN itens_de_pedido ITP ");
            sql.Append(" ON PED.id = ITP.id_pedido ");
            sql.Append(" INNER JOIN produto PRD ");
            sql.Append(" ON ITP.codigo_produto = PRD.codigo ");
            sql.Append(" INNER JOIN cadastro_caracteristica CDC ");
            sql.Append(" ON CDC.codigo_produto = PRD.codigo ");
            sql.Append(" INNER JOIN fornecedor FRN ");
            sql.Append(" ON CDC.codigo_fornecedor = FRN.codigo ");
            sql.Append(string.Format(" WHERE PED.id = {0} ", pedido.Identificador));
            return sql;
        }

        /// <summary>
        /// Each helper gets a fresh mapper from its factory on every call, and nothing is held in
        /// fields.
        /// </summary>
        private IMapeadorFornecedor MapeadorFornecedor()
        {
            return CriadorMapeadorFornecedor.Crie();
        }

        private IMapeadorItemPedido MapeadorItemPedido()
        {
            return CriadorMapeadoresPedido.CrieMapeadorItemPedido();
        }

        private IMapeadorNotaFiscal MapeadorNotaFiscal()
        {
            return CriadorMapeadorNotaFiscal.Crie();
        }
    }
}
