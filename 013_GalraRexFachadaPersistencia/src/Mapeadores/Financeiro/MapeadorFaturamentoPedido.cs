/*
 * Reads, deletes and saves the billing records of an order in the faturamentos table, using SQL
 * built as strings and run through the base mapper's commands. Loading turns each row into a
 * billing object and fills in its linked titles, item groups, the order's item groups, the user
 * credential and the discount. Deletion works from the bottom up: for each group it removes the
 * items, then the title links, then the groups, then the billing row, and stops at the first step
 * that reports false. Saving takes a code from a database sequence, then inserts the row, saves
 * the item groups and updates the order status in one transaction. It commits only when all three
 * steps succeed, and returns 0 otherwise.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Financeiro;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Financeiro;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao;
using GalraRex.PrototipoCriador.Criadores.Metadados.Financeiro;
using GalraRex.PrototipoCriador.Criadores.Metadados;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using JalteTia.Persistencia;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Utilitarios;
using JalteTia.Enumeradores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Financeiro
{
    public class MapeadorFaturamentoPedido : MapeadorAbstrato, IMapeadorFaturamentoPedido
    {
        protected override void iniciar()
        {
           
        }

        /// <summary>
        /// Runs one SELECT filtered by the order's Identificador and builds one billing per row
        /// through MonteFaturamento. When the order has no billing it returns an empty list. The
        /// using block disposes the cursor even if building a billing throws.
        /// </summary>
        public IList<IFaturamentoPedido> ObtenhaFaturamentosPedido(IPedido pedido)
        {
            String query = "SELECT * FROM faturamentos WHERE id_pedido = {0}";
            ICursor cursor = this.ObtenhaComando(string.Format(query, pedido.Identificador)).ObtenhaCursor();
            IList<IFaturamentoPedido> faturamentosPedido = new List<IFaturamentoPedido>();
            using (cursor)
                while (cursor.Proximo())
                {
                    IFaturamentoPedido faturamento = MonteFaturamento(pedido, cursor);
                    faturamentosPedido.Add(faturamento);
                }
            return faturamentosPedido;
        }

        /// <summary>
        /// The billing is created with a new discount object from the financial factory. The
        /// order's own item groups come from the order, not from the billing.
        /// </summary>
        private IFaturamentoPedido MonteFaturamento(IPedido pedido, ICursor cursor)
        {
            IDescontoAcrescimo desconto = CriadorConceitosFinanceiro.CrieDescontoAcrescimo();
            IFaturamentoPedido faturamento = CriadorConceitosPedido.CrieFaturamentoPedido(pedido, desconto);
            // Codigo is read before the billing is passed to the title and item-group lookups, so
            // those calls receive an object that already has its stored code.
            faturamento.Codigo = cursor.ObtenhaLongo("codigo");
            faturamento.Contas = MapeadorFinanceiro().ObtenhaTitulosAssociados(faturamento);
            faturamento.GrupoItensFaturamento = this.MapeadorGrupoItensFaturamento().ObtenhaGrupoItensFaturamento(faturamento);
            faturamento.GruposItens = this.MapeadorFinanceiro().ObtenhaGrupoItensPedido(pedido);
            faturamento.Usuario = CriadorFachadaCredencial.Crie().ObtenhaCredencial(cursor.ObtenhaLongo("codigo_usuario"));
            faturamento.Data = cursor.ObtenhaData("data");
            // tipo_desconto holds the numeric id that Salve writes from Desconto.Tipo.Id, and
            // ObtenhaItem maps it back to an ETipoDesconto item.
            faturamento.Desconto.Tipo = EnumeradorAbstrato<ETipoDesconto>.ObtenhaItem(cursor.ObtenhaLongo("tipo_desconto"));
            faturamento.Desconto.Valor = cursor.ObtenhaDecimal("desconto");
            return faturamento;
        }

        #region "Excluir"
        /// <summary>
        /// Reloads the order's billings from the database and deletes them one at a time. No
        /// transaction is opened here, so a failure midway leaves the earlier billings already
        /// deleted. An order with no billings returns true.
        /// </summary>
        public Boolean ExcluirFaturamento(IPedido pedido)
        {
            foreach (IFaturamentoPedido faturamento in this.ObtenhaFaturamentosPedido(pedido))
            {
                if (Excluir(faturamento) == false)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The billing's item groups are deleted first, so a failure there keeps the billing row in
        /// place. The log entry is written whether or not the DELETE removed a row.
        /// </summary>
        public Boolean Excluir(IFaturamentoPedido faturamento)
        {
            String query = "DELETE FROM faturamentos WHERE codigo = {0}";
            if (!ExcluirGrupoItensFaturamento(faturamento.GrupoItensFaturamento))
                return false;
            Boolean retorno = this.ObtenhaComando(string.Format(query, faturamento.Codigo)).Execute() > 0;
            CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Excluindo " + faturamento, this.GetType().Name);
            return retorno;
        }

        /// <summary>
        /// For each group, the group's items and its title links must be removed before the group
        /// itself; any false result returns at once, before the groups' DELETE runs. The group
        /// codes collected on the way are removed by a single IN statement.
        /// </summary>
        private Boolean ExcluirGrupoItensFaturamento(IList<IGrupoItensFaturamento> grupoItensFaturamento)
        {
            String query = "DELETE FROM grupo_itens_faturamento WHERE codigo in ({0})";
            IList<long> ids = new List<long>();
            foreach (IGrupoItensFaturamento grupoItemFaturamento in grupoItensFaturamento)
            {
                if (!this.ExcluirItensFaturamentoPedido(grupoItemFaturamento.Itens))
                    return false;
                if (!this.ExcluirGrupoItensFaturamentoTitulos(grupoItemFaturamento))
                    return false;
                ids.Add(grupoItemFaturamento.Codigo);
            }
            Boolean retorno = this.ObtenhaComando(string.Format(query, UtilitarioGeral.ObtenhaValoresSeparadosPorVirgula(ids))).Execute() > 0;
            CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Excluindo " + grupoItensFaturamento, this.GetType().Name);
            return retorno;
        }

        private Boolean ExcluirGrupoItensFaturamentoTitulos(IGrupoItensFaturamento itemFaturamento)
        {
            String query = "DELETE FROM {0} WHERE codigo_grupo_itens_faturamento = {1};";
            // The link table depends on the order type: a Compra order uses the payable table, and
            // every other type uses the receivable table.
            String nomeTabela = itemFaturamento.Faturamento.Pedido.Tipo.Equals(ETipoPedido.Compra) ? "grupo_itens_faturamento_contas_a_pagar" : "grupo_itens_faturamento_contas_a_receber";

            // A group with no link rows is not a failure, so the caller goes on to delete the
            // group.
            Boolean retorno = this.ObtenhaComando(string.Format(query, nomeTabela, itemFaturamento.Codigo)).Execute() >= 0;
            CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Excluindo " + itemFaturamento, this.GetType().Name);
            return retorno;
        }

        /// <summary>
        /// Deletes all the items of one group with a single IN statement built from their codes. A
        /// result of no rows removed returns false, and the caller then stops before deleting the
        /// group.
        /// </summary>
        private Boolean ExcluirItensFaturamentoPedido(IList<IItemFaturamentoPedido> gruposItens)
        {
            String query = "DELETE FROM itens_de_faturamento WHERE codigo in ({0})";
            IList<long> ids = new List<long>();
            foreach (IItemFaturamentoPedido grupoItemPedido in gruposItens)
            {
                ids.Add(grupoItemPedido.Codigo);
            }
            Boolean retorno = this.ObtenhaComando(string.Format(query, UtilitarioGeral.ObtenhaValoresSeparadosPorVirgula(ids))).Execute() > 0;
            CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Excluindo itens faturamento (" + UtilitarioGeral.ObtenhaValoresSeparadosPorVirgula(ids) + ")", this.GetType().Name);
            return retorno;
        }
        #endregion

        /// <summary>
        /// Returns the new billing code, or 0 when the sequence gives no value or any step fails.
        /// Codigo is assigned to the billing before the insert, so after a rollback the object
        /// still carries the used sequence value.
        /// </summary>
        public long Salve(IFaturamentoPedido faturamento)
        {
            long codigoFaturamento = ObtenhaProximoCodigoSequencia("faturamentos_codigo_seq");

            if (codigoFaturamento == 0)
                return 0;

            faturamento.Codigo = codigoFaturamento;

            StringBuilder insert = new StringBuilder();
            insert.Append(" INSERT INTO faturamentos ");
            insert.Append(" (codigo, ");
            insert.Append(" id_pedido, ");
            insert.Append(" desconto, ");
            insert.Append(" tipo_desconto, ");
            insert.Append(" data, ");
            insert.Append(" codigo_usuario) ");
            insert.Append(" VALUES (");
            insert.Append(String.Format("{0}, ", faturamento.Codigo));
            insert.Append(String.Format("{0}, ", faturamento.Pedido.Identificador));
            // The decimal and the date go through the query-building helpers, so the literal is
            // formatted for SQL; the other values are written as they are.
            insert.Append(String.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(faturamento.Desconto.Valor)));
            insert.Append(String.Format("{0}, ", faturamento.Desconto.Tipo.Id));
            insert.Append(String.Format("{0}, ", UtilitarioConstrucaoConsulta.FormatarComoDataHora(faturamento.Data)));
            insert.Append(String.Format("{0}); ", faturamento.Usuario.Codigo));
            // The INSERT, the item-group save and the status update all run in this transaction,
            // which is opened only after the statement text is built.
            InicieTransacao();
            try
            {
                int linhasAfetadas = this.ObtenhaComando(insert.ToString()).Execute();
                // The log entry is written before the affected row count is checked, so a failed
                // insert is logged too.
                CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Incluindo " + faturamento, this.GetType().Name);
                if (linhasAfetadas > 0)
                {
                    if (MapeadorGrupoItensFaturamento().SalvarGruposItensFaturamento(faturamento))
                    {
                        if (AtualizeSituacaoPedidoAposFaturamento(faturamento.Pedido.Identificador))
                        {
                            AceiteTransacao();
                            return faturamento.Codigo;
                        }
                    }
                }
                // Reached when the insert affects no row, the groups are not saved, or the status
                // update fails. Each of these rolls back and returns 0.
                RejeiteTransacao();
                return 0;
            }
            catch (Exception ex)
            {
                // Rolls back before rethrowing, so an exception from any step leaves no part of
                // the billing stored.
                RejeiteTransacao();
                throw ex;
            }
        }

        /// <summary>
        /// Returns the credential of the user who made the order's most recent billing, or null
        /// when the order has none. The outer id_pedido filter is needed because the same maximum
        /// date can occur on other orders' billings. LIMIT 1 picks one row when several of this
        /// order's billings share that date.
        /// </summary>
        public JalteTia.Seguranca.Interfaces.ICredencial ObtenhaUsuarioUltimoFaturamentoPedido(long idPedido)
        {
            StringBuilder consulta = new StringBuilder();
            consulta.Append("         SELECT codigo_usuario ");
            consulta.Append("         FROM faturamentos ");
            consulta.Append("         WHERE data = (SELECT MAX(data) ");
            consulta.Append("                       FROM faturamentos ");
            consulta.Append(String.Format("         WHERE id_pedido = {0}) ", idPedido));
            consulta.Append(String.Format(" AND id_pedido = {0} LIMIT 1 ", idPedido));

            ICursor cursor = this.ObtenhaComando(consulta.ToString()).ObtenhaCursor(500);
            JalteTia.Seguranca.Interfaces.ICredencial retorno = null;
            using (cursor)
            {
                if (cursor.Proximo())
                {
                    retorno = CriadorFachadaCredencial.Crie().ObtenhaCredencial(cursor.ObtenhaLongo("codigo_usuario"));
                    return retorno;
                }
            }

            return retorno;
        }


        /// <summary>
        /// Called from Salve only after the item groups are saved, inside the same transaction. If
        /// the order still has billable items it becomes ParcialmenteFaturado, otherwise Faturado.
        /// The result is whatever the order mapper's update returns.
        /// </summary>
        private bool AtualizeSituacaoPedidoAposFaturamento(long idPedido)
        {
            SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores.ESituacaoPedido novaSituacaoPedido;
            GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao.Representacao.IMapeadorPedido mapeador = CriadorMapeadoresPedido.CrieMapeadorPedido();
            if (mapeador.PedidoPossuiItensFaturaveis(idPedido))
            {
                novaSituacaoPedido = SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores.ESituacaoPedido.ParcialmenteFaturado;
            }
            else
            {
                novaSituacaoPedido = SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores.ESituacaoPedido.Faturado;
            }
            return mapeador.AtualizarSituacaoPedido(idPedido, novaSituacaoPedido);
        }

        /// <summary>
        /// NEXTVAL advances the named PostgreSQL sequence on every call, so each call uses up one
        /// code. The value is read as an integer and widened to long. When no row comes back it
        /// returns 0, which Salve treats as failure.
        /// </summary>
        private long ObtenhaProximoCodigoSequencia(string nomeSequencia)
        {
            string select = $"SELECT NEXTVAL('{nomeSequencia}') as proximo_codigo";
            using (ICursor cursor = this.ObtenhaComando(select).ObtenhaCursor(500))
            {
                if (cursor.Proximo())
                {
                    return cursor.ObtenhaInteiro("proximo_codigo");
                }
            }
            return 0;
        }

        /// <summary>
        /// Gets a new mapper from the factory on each call, so no instance is kept in this class.
        /// </summary>
        private GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Financeiro.IMapeadorGrupoItensFaturamento MapeadorGrupoItensFaturamento()
        {
            return CriadorMapeadoresPedido.CrieMapeadorGrupoItensFaturamento();
        }

        /// <summary>
        /// MonteFaturamento calls this twice per billing, which asks the factory for a mapper each
        /// time.
        /// </summary>
        private IMapeadorFinanceiro MapeadorFinanceiro()
        {
            return CriadorMapeadorFinanceiro.Crie();
        }
    }
}
