/*
 * Loads the billing groups of one sale order, one group per row of a distinct order, client and
 * fiscal note combination. The two public methods build almost the same SQL. One keeps delivered
 * items whose note is not yet in a sale-order billing, and the other keeps billed items whose note
 * already is. Both hand their cursor to MontaListaGrupos, which loads each row's fiscal note,
 * creates a group for the order and fills its items through the item mapper. The class keeps no
 * state of its own; the helper mappers are requested from their creators each time they are
 * needed.
 */
using System.Collections.Generic;
using System.Text;
using JalteTia.Enumeradores;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao.Representacao;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;
using GalraRex.PrototipoCriador.Criadores.Metadados;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Papel;

using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Movimentacao.Representacao
{
    /// <summary>
    /// Classe de mapeamento referente a GrupoItensPedidoCliente
    /// </summary>
    public class MapeadorGrupoItensPedidoCliente : MapeadorAbstrato, IMapeadorGrupoItensPedidoCliente, IMapeadorGrupoItensPedido
    {
        /// <summary>
        /// Iniciador do mapeador
        /// </summary>
        protected override void iniciar()
        {
        }

        /// <summary>
        /// Metodo responsavel por recuperar o agrupamento de itens faturaveis por nota fiscal
        /// </summary>
        /// <param name="pedido">Pedido a faturar</param>
        /// <returns>Lista de grupos de itens do pedido</returns>
        public IList<IGrupoItensPedido> ObtenhaGruposItensPedidoFaturaveis(IPedido pedido)
        {
            StringBuilder sql = new StringBuilder();
            // DISTINCT collapses the per-item join rows, so all items of the order that share a
            // note produce a single row and thus a single group.
            sql.Append(" SELECT DISTINCT PED.id as id_pedido, ");
            sql.Append(" CLI.codigo as codigo_cliente, NFC.id as id_nota ");
            sql.Append(" FROM pedidos AS PED ");
            sql.Append(" INNER JOIN cliente CLI ");
            sql.Append(" ON PED.codigo_cliente = CLI.codigo ");
            sql.Append(" INNER JOIN itens_de_pedido ITM ");
            sql.Append(" ON ITM.id_pedido = PED.id ");
            // A LEFT JOIN keeps items that have no fiscal note; such rows carry a null id_nota.
            sql.Append(" LEFT JOIN notas_fiscais NFC ");
            sql.Append(" ON ITM.id_nota_fiscal = NFC.id ");
            // Order type and order id are written into the SQL text with string.Format, so the
            // query covers only this one order and only when it is a sale order.
            sql.Append(string.Format(" WHERE PED.codigo_tipo_de_pedido = {0} ", ETipoPedido.Venda.Id));
            sql.Append(string.Format(" AND PED.id = {0} ", pedido.Identificador));
            // The subquery's PED alias belongs to its own join and is tied to the outer query only
            // through NFC.id. For an item without a note, GIF.id_nota_fiscal = NULL is never true,
            // so NOT EXISTS holds and that row is kept as billable.
            sql.Append("               AND NOT EXISTS (SELECT * ");
            sql.Append("                               FROM grupo_itens_faturamento GIF ");
            sql.Append("                               INNER JOIN faturamentos FAT ");
            sql.Append("                               ON GIF.codigo_faturamento = FAT.codigo ");
            sql.Append("                               INNER JOIN pedidos PED ");
            sql.Append("                               ON FAT.id_pedido = PED.id ");
            sql.Append("                               WHERE GIF.id_nota_fiscal = NFC.id ");
            sql.Append(string.Format("                 AND PED.codigo_tipo_de_pedido = {0}) ", ETipoPedido.Venda.Id));
            // Only items in the delivered situation make a note group billable.
            sql.Append(string.Format(" AND ITM.codigo_situacao = {0} ",ESituacaoPedido.Entregue.Id));

            // The cursor is not disposed here; MontaListaGrupos takes it over and closes it.
            ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor(1000);

            return MontaListaGrupos(cursor,pedido);
        }

        /// <summary>
        /// Metodo responsavwel por obter grupos de itens ja faturados  
        /// </summary>
        /// <param name="pedido">Pedido a recuperar itens</param>
        /// <returns>Listagem de grupos de itens</returns>
        public IList<IGrupoItensPedido> ObtenhaGruposItensPedidoFaturados(IPedido pedido)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" SELECT DISTINCT PED.id as id_pedido, ");
            sql.Append(" CLI.codigo as codigo_cliente, NFC.id as id_nota ");
            sql.Append(" FROM pedidos AS PED ");
            sql.Append(" INNER JOIN cliente CLI ");
            sql.Append(" ON PED.codigo_cliente = CLI.codigo ");
            sql.Append(" INNER JOIN itens_de_pedido ITM ");
            sql.Append(" ON ITM.id_pedido = PED.id ");
            sql.Append(" LEFT JOIN notas_fiscais NFC ");
            sql.Append(" ON ITM.id_nota_fiscal = NFC.id ");
            sql.Append(string.Format(" WHERE PED.codigo_tipo_de_pedido = {0} ", ETipoPedido.Venda.Id));
            sql.Append(string.Format(" AND PED.id = {0} ", pedido.Identificador));
            // This is the reverse of the billable query. A note already linked to a billing of a
            // sale order passes, and a row with a null note always fails EXISTS, so items without
            // a note never appear here.
            sql.Append("               AND EXISTS (SELECT * ");
            sql.Append("                               FROM grupo_itens_faturamento GIF ");
            sql.Append("                               INNER JOIN faturamentos FAT ");
            sql.Append("                               ON GIF.codigo_faturamento = FAT.codigo ");
            sql.Append("                               INNER JOIN pedidos PED ");
            sql.Append("                               ON FAT.id_pedido = PED.id ");
            sql.Append("                               WHERE GIF.id_nota_fiscal = NFC.id ");
            sql.Append(string.Format("                 AND PED.codigo_tipo_de_pedido = {0}) ", ETipoPedido.Venda.Id));
            // Here items must be in the billed situation instead of delivered.
            sql.Append(string.Format(" AND ITM.codigo_situacao = {0} ", ESituacaoPedido.Faturado.Id));

            ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor(1000);

            return MontaListaGrupos(cursor, pedido);        
        }

        /// <summary>
        /// Metodo resposnavel por montar os grupos de itens
        /// </summary>
        /// <param name="cursor">Cursor com informacoes de pedido e cliente</param>
        /// <param name="pedido">Pedido origem dos itens</param>
        /// <returns>Listagem de grupos de itens agrupados por nota fiscal para clientes determinados</returns>
        private IList<IGrupoItensPedido> MontaListaGrupos(ICursor cursor, IPedido pedido)
        {            
            // When the query returns no rows, the loop never runs and an empty list is returned,
            // never null.
            IList<IGrupoItensPedido> retorno = new List<IGrupoItensPedido>();
            IGrupoItensPedidoCliente grupo = null;

            // The using block disposes the cursor even when one of the mapper calls inside the
            // loop throws.
            using (cursor)
            {
                while (cursor.Proximo())
                {
                    IClienteLegado cliente = this.MapeadorCliente().ObtenhaCliente(cursor.ObtenhaLongo("id_pedido"));

                    // The note is loaded by the id_nota column of the current row. Each row costs
                    // its own note lookup and its own item query, so three notes mean three
                    // lookups.
                    INotaFiscal notaFiscalFaturamento = MapeadorNotaFiscal()
                        .ObtenhaNotaFiscal(cursor.ObtenhaLongo("id_nota"));

                    // A new group is built from the order passed in and the row's note. Rows are
                    // not merged in code, so one group per note relies entirely on the DISTINCT in
                    // the query.
                    grupo = CriadorConceitosPedido
                        .CrieGrupoItensPedidoCliente(pedido, notaFiscalFaturamento);
                     
                    // Both the billable and the billed paths fill items through this same call.
                    // Which items come back is decided by the item mapper from the group's order
                    // and note.
                    grupo.Itens = this.MapeadorItemPedido().ObterItensFaturaveis(grupo);
                    retorno.Add(grupo);
                }
            }
            return retorno;
        }

        /// <summary>
        /// Recuperador do mapeador de cliente 
        /// </summary>
        /// <returns>Mapeador de cliente</returns>
        private IMapeadorClienteLegado MapeadorCliente()
        {
            // A mapper is requested from the creator on every call. Inside the loop, each row
            // requests it again.
            return CriadorMapeadorClienteLegado.Crie();
        }
       
        /// <summary>
        /// Recuperador do mapeador de item de pedido
        /// </summary>
        /// <returns>Mapeador de item de pedido</returns>
        private IMapeadorItemPedido MapeadorItemPedido()
        {
            // Like the client mapper, this is fetched on every call rather than kept in a field.
            return CriadorMapeadoresPedido.CrieMapeadorItemPedido();
        }

        private IMapeadorNotaFiscal MapeadorNotaFiscal()
        {
            // This creator is called once per cursor row through MontaListaGrupos.
            return CriadorMapeadorNotaFiscal.Crie();
        }
    }
}
