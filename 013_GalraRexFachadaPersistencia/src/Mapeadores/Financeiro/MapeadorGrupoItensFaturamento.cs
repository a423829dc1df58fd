/*
 * Saves and loads the billing item groups that belong to an order billing. Saving asks the billing
 * for its groups and, for each group, takes the next value of a database sequence and inserts a
 * grupo_itens_faturamento row. It then writes a log entry and hands the group's items to the item
 * mapper and its accounts to the financial mapper. Any step that yields zero stops the loop, and
 * the method reports false. Loading selects the groups by billing code and rebuilds each one,
 * filling its items, associated titles and invoice through other mappers. The group code is set
 * before the nested saves run, because the item insert reads it through the item's Grupo.
 */
namespace GalraRex.FachadaPersistencia.Mapeadores.Financeiro
{
    using System.Collections.Generic;
    using System.Text;
    using Interfaces.Financeiro;
    using PrototipoCriador.Criadores.Metadados;
    using PrototipoCriador.Interfaces.DominioProblema.Financeiro;
    using JalteTia.Persistencia;
    using JalteTia.Persistencia.ConexaoBancoDados;
    using JalteTia.Persistencia.Interfaces;

    public class MapeadorGrupoItensFaturamento : MapeadorAbstrato, IMapeadorGrupoItensFaturamento
    {
        protected override void iniciar()
        {
        }

        /// <summary>
        /// Returns true only when every group save yields a positive code, and true for an empty
        /// group list. It stops at the first failure, and groups written before that failure are
        /// not undone by this method.
        /// </summary>
        public bool SalvarGruposItensFaturamento(IFaturamentoPedido faturamento)
        {
            IList<IGrupoItensFaturamento> grupos = faturamento.GereGruposItensFaturamento();
            foreach (var grupo in grupos)
            {
                if (!(this.SalvarGrupoItemFaturamento(grupo) > 0))
                     return false;
            }

            return true;
        }

        /// <summary>
        /// Filters on the billing's Codigo and returns an empty list when no rows match. The
        /// billing object passed in becomes the parent of every loaded group.
        /// </summary>
        public IList<IGrupoItensFaturamento> ObtenhaGrupoItensFaturamento(IFaturamentoPedido faturamentoPedido)
        {
            StringBuilder sqlConsulta = new StringBuilder("SELECT * FROM grupo_itens_faturamento gif ");
            sqlConsulta.Append(" WHERE gif.codigo_faturamento = {0} ");

            ICursor cursor = ObtenhaComando(string.Format(sqlConsulta.ToString(), faturamentoPedido.Codigo)).ObtenhaCursor();
            IList<IGrupoItensFaturamento> grupoItensFaturamento = new List<IGrupoItensFaturamento>();
            // The using block disposes the cursor once all rows have been read, including when
            // building a group throws.
            using (cursor)
            {
                while (cursor.Proximo())
                {
                    grupoItensFaturamento.Add(MonteGrupoItensFaturamento(faturamentoPedido, cursor));
                }
            }
            return grupoItensFaturamento;
        }

        /// <summary>
        /// The concrete group type is chosen by the order's Tipo. Codigo must be assigned before
        /// the items are loaded, since the item query filters on it. Contas comes from the whole
        /// billing rather than from this group, so every group of one billing is given the titles
        /// that ObtenhaTitulosAssociados returns for that billing.
        /// </summary>
        private IGrupoItensFaturamento MonteGrupoItensFaturamento(IFaturamentoPedido fatpedido, ICursor cursor)
        {
            IGrupoItensFaturamento grupoItensFaturamento = CriadorConceitosPedido.CrieGrupoItensFaturamento(fatpedido.Pedido.Tipo);
            grupoItensFaturamento.Codigo = cursor.ObtenhaLongo("codigo");
            grupoItensFaturamento.Faturamento = fatpedido;
            grupoItensFaturamento.Itens = MapeadorItemFaturamento().ObtenhaItensFaturamento(grupoItensFaturamento);
            grupoItensFaturamento.Contas = MapeadorFinanceiro().ObtenhaTitulosAssociados(fatpedido);
            grupoItensFaturamento.NotaFiscal = MapeadorNotaFiscal().ObtenhaNotaFiscal(cursor.ObtenhaLongo("id_nota_fiscal"));
            
            return grupoItensFaturamento;
        }

        /// <summary>
        /// Returns the new group code, or 0 when the sequence gives no row, the item save fails or
        /// the account save fails. The steps run in order: code, insert, log, items, accounts.
        /// </summary>
        private long SalvarGrupoItemFaturamento(IGrupoItensFaturamento grupoItensFaturamento)
        {
            long codigo = ObtenhaProximoCodigoSequencia("grupo_itens_faturamento_codigo_seq");

            if (codigo == 0)
                return 0;

            // The code stays on the group object even when a later step returns 0.
            grupoItensFaturamento.Codigo = codigo;

            StringBuilder sqlInsert = new StringBuilder();
            sqlInsert.Append(" INSERT INTO grupo_itens_faturamento (");
            sqlInsert.Append(" codigo, ");
            sqlInsert.Append(" id_nota_fiscal, ");
            sqlInsert.Append(" codigo_faturamento) ");
            sqlInsert.Append(" VALUES ( ");
            sqlInsert.Append(string.Format("{0}, ", grupoItensFaturamento.Codigo));
            // Requires NotaFiscal to be set, because its Identificador is written into the row.
            sqlInsert.Append(string.Format("{0}, ", grupoItensFaturamento.NotaFiscal.Identificador));
            sqlInsert.Append(string.Format("{0}); ", grupoItensFaturamento.Faturamento.Codigo));

            long linhasAfetadas = ObtenhaComando(sqlInsert.ToString()).Execute();
            GalraRex.FachadaPersistencia.Mapeadores.Interfaces.IMapeadorLogSenha logSenha = Criadores.CriadorMapeadorLog.CrieMapeadorLogSenha();
            logSenha.GravarLog("Incluindo " + grupoItensFaturamento, this.GetType().Name);
            if (!MapeadorItemFaturamento().SalvarItens(grupoItensFaturamento))
                return 0;

            // Accounts are saved only after every item has been saved successfully.
            if (!SalvarContas(grupoItensFaturamento))
                return 0;

            return grupoItensFaturamento.Codigo;
        }

        private bool SalvarContas(IGrupoItensFaturamento grupoItensFaturamento)
        {
            IMapeadorFinanceiro finanaceiro = Criadores.Financeiro.CriadorMapeadorFinanceiro.Crie();
            return finanaceiro.SalvarContas(grupoItensFaturamento, grupoItensFaturamento.Faturamento.Pedido.Tipo);
        }

        /// <summary>
        /// NEXTVAL advances the named sequence on every call, so each call uses up a value. The
        /// value is read as an integer and widened to long. The method returns 0 when the cursor
        /// yields no row, and callers treat 0 as failure.
        /// </summary>
        private long ObtenhaProximoCodigoSequencia(string nomeSequencia)
        {
            string sqlConsulta = string.Format("SELECT NEXTVAL('{0}') as proximo_codigo", nomeSequencia);

            using (ICursor cursor = ObtenhaComando(sqlConsulta).ObtenhaCursor(500))
            {
                if (cursor.Proximo())
                {
                    return cursor.ObtenhaInteiro("proximo_codigo");
                }
            }

            return 0;
        }

        /// <summary>
        /// Each helper calls its factory on every use instead of keeping a mapper in a field.
        /// </summary>
        private IMapeadorItemFaturamento MapeadorItemFaturamento()
        {
            return GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao.CriadorMapeadoresPedido.CrieMapeadorItemFaturamento();
        }

        private IMapeadorFinanceiro MapeadorFinanceiro()
        {
            return Criadores.Financeiro.CriadorMapeadorFinanceiro.Crie();
        }

        private GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao.IMapeadorNotaFiscal MapeadorNotaFiscal()
        {
            return GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao.CriadorMapeadorNotaFiscal.Crie();
        }
    }
}
