/*
 * Writes and reads the individual billing items of a billing item group. Saving loops over the
 * group's items and, for each item, takes the next sequence value and inserts a row with the group
 * code, the order item code and the formatted value. After logging, it marks the order item as
 * Faturado once a row is written. Any failure comes back as 0, which SalvarItens turns into false.
 * Loading selects the rows by group code and resolves each order item through the order item
 * mapper.
 */
namespace GalraRex.FachadaPersistencia.Mapeadores.Financeiro
{
    using System;
    using System.Collections.Generic;
    using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao.Representacao;
    using JalteTia.Persistencia;
    using System.Text;
    using Interfaces.Financeiro;
    using PrototipoCriador.Criadores.Metadados;
    using PrototipoCriador.Interfaces.DominioProblema.Financeiro;
    using JalteTia.Persistencia.ConexaoBancoDados;
    using JalteTia.Persistencia.Interfaces;
    using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;

    public class MapeadorItemFaturamento : MapeadorAbstrato, IMapeadorItemFaturamento
    {
        protected override void iniciar()
        {
        }

        /// <summary>
        /// Returns true for a group with no items. Otherwise it stops at the first item whose save
        /// returns 0, and items saved earlier stay written.
        /// </summary>
        public bool SalvarItens(IGrupoItensFaturamento grupoItensFaturamento)
        {
            foreach (var itemFaturamento in grupoItensFaturamento.Itens)
            {
                if (!(SalvarItem(itemFaturamento) > 0))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// The filter uses the group's Codigo, so the group must already hold its database code.
        /// </summary>
        public IList<IItemFaturamentoPedido> ObtenhaItensFaturamento(IGrupoItensFaturamento grppedido)
        {
            string sqlConsulta = "SELECT * FROM itens_de_faturamento WHERE codigo_grupo_itens_faturamento = {0} ";

            ICursor cursor = ObtenhaComando(string.Format(sqlConsulta, grppedido.Codigo)).ObtenhaCursor();
            IList<IItemFaturamentoPedido> itensFaturamento = new List<IItemFaturamentoPedido>();
            using (cursor)
            {
                while (cursor.Proximo())
                {
                    itensFaturamento.Add(MonteItemFaturamento(grppedido, cursor));
                }
            }
            return itensFaturamento;
        }

        /// <summary>
        /// Sets the item's Grupo back to the passed group. It runs one extra query per row to load
        /// the order item named by codigo_item_de_pedido.
        /// </summary>
        private IItemFaturamentoPedido MonteItemFaturamento(IGrupoItensFaturamento grppedido, ICursor cursor)
        {
            IItemFaturamentoPedido itemFaturamento = CriadorConceitosPedido.CrieItemFaturamentoPedido();
            itemFaturamento.Codigo = cursor.ObtenhaLongo("codigo");
            itemFaturamento.Grupo = grppedido;
            itemFaturamento.ItemPedido = MapeadorItemPedido().ObtenhaItem(cursor.ObtenhaLongo("codigo_item_de_pedido"));
            itemFaturamento.Valor = cursor.ObtenhaDecimal("valor");

            return itemFaturamento;
        }

        /// <summary>
        /// Returns the new item code, or 0 in four cases: the sequence yields no row, an exception
        /// is thrown, the insert affects no rows, or the order item status update fails.
        /// </summary>
        private long SalvarItem(IItemFaturamentoPedido itemFaturamento)
        {
            long codigo = ObtenhaProximoCodigo();

            if (codigo == 0)
                return 0;

            // The code is kept on the item even if a later step fails.
            itemFaturamento.Codigo = codigo;

            StringBuilder sqlInsert = new StringBuilder();
            sqlInsert.Append(" INSERT INTO itens_de_faturamento ( ");
            sqlInsert.Append(" codigo, ");
            sqlInsert.Append(" codigo_grupo_itens_faturamento, ");
            sqlInsert.Append(" codigo_item_de_pedido, ");
            sqlInsert.Append(" valor) ");
            sqlInsert.Append(" VALUES ( ");
            sqlInsert.Append(string.Format("{0}, ", itemFaturamento.Codigo));
            // Reads the code through the item's Grupo, so the group's code must be assigned before
            // this item is saved.
            sqlInsert.Append(string.Format("{0}, ", itemFaturamento.Grupo.Codigo));
            sqlInsert.Append(string.Format("{0}, ", itemFaturamento.ItemPedido.Codigo));
            // Valor goes through Formatar before it is placed in the statement, unlike the integer
            // codes, which are written directly.
            sqlInsert.Append(string.Format("{0}); ", JalteTia.Persistencia.UtilitarioConstrucaoConsulta.Formatar(itemFaturamento.Valor)));
            // An exception from the insert, the log write or the status update is caught here and
            // turned into 0. Callers see only false, not the error.
            try
            {
                long linhasAfetadas = ObtenhaComando(sqlInsert.ToString()).Execute();
                GalraRex.FachadaPersistencia.Mapeadores.Interfaces.IMapeadorLogSenha logSenha = Criadores.CriadorMapeadorLog.CrieMapeadorLogSenha();
                logSenha.GravarLog("Incluindo " + itemFaturamento, this.GetType().Name);
                // The order item is marked Faturado only when the insert reports affected rows.
                // Otherwise control falls through to return 0.
                if (linhasAfetadas > 0)
                {
                    if (!MapeadorItemPedido().AtualizarSituacaoItem(itemFaturamento.ItemPedido.Codigo, ESituacaoPedido.Faturado))
                        return 0;

                    return itemFaturamento.Codigo;
                }
            }
            catch (Exception)
            {
                return 0;
            }
            return 0;
        }

        private GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao.Representacao.IMapeadorItemPedido MapeadorItemPedido()
        {
            return GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao.CriadorMapeadoresPedido.CrieMapeadorItemPedido();
        }

        /// <summary>
        /// Reads the next value of itens_de_faturamento_codigo_seq and returns 0 when the cursor
        /// has no row.
        /// </summary>
        private long ObtenhaProximoCodigo()
        {
            string sqlConsulta = "SELECT NEXTVAL('itens_de_faturamento_codigo_seq') as proximo_codigo";

            using (ICursor cursor = ObtenhaComando(sqlConsulta).ObtenhaCursor(500))
            {
                if (cursor.Proximo())
                {
                    return cursor.ObtenhaInteiro("proximo_codigo");
                }
            }

            return 0;
        }
    }
}
