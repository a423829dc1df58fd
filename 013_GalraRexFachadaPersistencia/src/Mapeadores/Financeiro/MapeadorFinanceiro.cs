/*
 * Persists and queries financial titles for orders and their billing item groups: payables in
 * contas_apagar and receivables in duplicata_receber. It also saves and reloads average-term
 * (média financeira) simulations in tb_simulador_media_financeira and tb_titulos_media. Each
 * database call sends SQL text built by concatenation or string.Format through ObtenhaComando or a
 * connection's CrieComando, and cursor rows are read one by one into domain objects made by
 * creator factories. Title queries and the estorno are scoped by the company code read from the
 * session item EmpresaLogada. Writes go in dependency order: sequence value, title row, party
 * link, then billing-group link when saving, and the reverse when reversing.
 */
#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Papel;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Tesouraria;
using GalraRex.FachadaPersistencia.Mapeadores.Excecoes;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Financeiro;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao.Representacao;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;
using GalraRex.PrototipoCriador.Criadores.Metadados.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Persistencia;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Seguranca.Contexto;
using JalteTia.Utilitarios;

#endregion

namespace GalraRex.FachadaPersistencia.Mapeadores.Financeiro
{
    /// <summary>
    /// Holds no fields of its own, so its state lives in the database and in the session. Helper
    /// mappers for faturamento, tipo de documento, grupo de itens and cliente legado are requested
    /// from their creators by the small factory methods at the end of the class. The inherited
    /// InicieTransacao, AceiteTransacao and RejeiteTransacao wrap EstornarTitulos and the
    /// simulation save and update.
    /// </summary>
    public class MapeadorFinanceiro : MapeadorAbstrato, IMapeadorFinanceiro
    {
        /// <summary>
        /// The base class's initialization hook is overridden with no work, since this mapper keeps
        /// no state to prepare.
        /// </summary>
        protected override void iniciar() { }

        /// <summary>
        /// Dependendo da TipoPedido retorna:
        /// ETipoPedido.Venda → títulos disponíveis para receber
        /// ETipoPedido.Saida → também títulos disponíveis para receber
        /// Qualquer outro → nulo
        /// O cliente obtido vem do pedido informado e o código da empresa 
        /// vem do contexto (da empresa logada na sessão).
        /// </summary>
        public IList<IConta> ObtenhaTitulosNaoAssociados(IPedido pedido)
        {
            // The logged-in company's code is turned into text so it can be spliced into the SQL.
            // It is read before the order type is looked at, so the session must hold
            // EmpresaLogada even when the order type leads to a null result.
            var empresa = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo.ToString();
            // Order types are compared by Identificador, not by instance. Venda and Saida both go
            // to the receivable lookup. Any other type, for example Compra, gets null rather than
            // an empty list, so callers must check for null.
            if (new[] { ETipoPedido.Venda.Identificador, ETipoPedido.Saida.Identificador }.Contains(pedido.Tipo.Identificador))
                return ObtenhaTitulosDisponiveisReceber(pedido, empresa);
            else
                return null;
        }


        #region Below are just helper methods

        /// <summary>
        /// Obtém os títulos a receber pendentes do cliente do pedido
        /// que não estão associados a um grupo de itens de faturamento.
        /// </summary>
        private IList<IConta> ObtenhaTitulosDisponiveisReceber(IPedido pedido, string empresa)
        {
            // Consulta títulos não associados a um grupo de itens faturamento.
            var sql = new StringBuilder();
            // Joins each receivable to its client link in duprecebercliente and keeps only status
            // 'PE' titles of this company and client. It drops any document number already present
            // in grupo_itens_faturamento_contas_a_receber. The NOT IN subquery has no company
            // filter, so a link from any group excludes the title.
            sql.Append(" SELECT * FROM duplicata_receber car ")
               .Append(" INNER JOIN duprecebercliente drc ON drc.fk_duplicatareceber = car.numero_do_documento ")
                .Append(" WHERE car.empresa = {0} AND drc.fk_cliente = {1} AND status = 'PE' AND car.numero_do_documento NOT IN  ")
               .Append(" (SELECT codigo_conta_a_receber FROM grupo_itens_faturamento_contas_a_receber gifcar )");

            // The company code and the order's client code fill {0} and {1} as raw text. Example:
            // company 3 and client 45 give WHERE car.empresa = 3 AND drc.fk_cliente = 45.
            // MonteContaReceber maps each row, and no rows yields an empty list, not null.
            var cursor = ObtenhaComando(string.Format(sql.ToString(), empresa, pedido.Cliente.Codigo)).ObtenhaCursor();
            IList<IConta> contas = new List<IConta>();
            while (cursor.Proximo()) contas.Add(MonteContaReceber(cursor));            
            return contas;
        }
        
        /// <summary>
        /// Consulta não associados a um grupo de itens faturamento.
        /// </summary>
        private IList<IConta> ObtenhaTitulosDiponiveisPagar(IPedido pedido, string empresa)
        {
            
            var sql = new StringBuilder();
            // Selects pending ('PE') payables of the company whose sequencia does not appear in
            // grupo_itens_faturamento_contas_a_pagar. Titles already linked to a billing item
            // group are left out, and MonteContaPagar turns each row into a payable.
            sql.Append(" SELECT * FROM contas_apagar cap ")
               .Append(" WHERE cap.empresa = {0} AND status = 'PE' {1} AND cap.sequencia NOT IN ")                
                .Append(" (SELECT codigo_conta_a_pagar FROM grupo_itens_faturamento_contas_a_pagar gifcap )");

          
            var cursor = ObtenhaComando(string.Format(sql.ToString(), empresa)).ObtenhaCursor();

            IList<IConta> contas = new List<IConta>();
            while (cursor.Proximo()) contas.Add(MonteContaPagar(cursor));
            return contas;
        }

        /// <summary>
        /// Builds an extra WHERE fragment for payable searches. Emission and due dates are wrapped
        /// in single quotes, while the document number is upper-cased and inserted unquoted. For
        /// NumeroDocumento with value 123 the result is AND numero_do_documento = 123. A filter
        /// outside the three handled values yields an empty string, which leaves a query
        /// unfiltered.
        /// </summary>
        private string MontaSqlFiltroAPagar(ETipoFiltro filtro, string valorfiltro)
        {
            if (ETipoFiltro.DataEmissao.Equals(filtro))
                return string.Format(" AND data_de_emissao = '{0}' ", valorfiltro);
            else if (ETipoFiltro.DataVencimento.Equals(filtro))
                return string.Format(" AND data_do_vencimento = '{0}' ", valorfiltro);
            else if (ETipoFiltro.NumeroDocumento.Equals(filtro))
                return string.Format(" AND  numero_do_documento = {0} ", valorfiltro.ToUpper());
            else return "";
        }

        /// <summary>
        /// Handles the same three cases as the payable version. The document-number filter targets
        /// numero_da_duplicata of duplicata_receber instead of numero_do_documento.
        /// </summary>
        private string MontaSqlFiltroAReceber(ETipoFiltro filtro, string valorfiltro)
        {
            if (ETipoFiltro.DataEmissao.Equals(filtro))
                return string.Format(" AND data_de_emissao = '{0}' ", valorfiltro);
            else if (ETipoFiltro.DataVencimento.Equals(filtro))
                return string.Format(" AND data_do_vencimento = '{0}' ", valorfiltro);
            else if (ETipoFiltro.NumeroDocumento.Equals(filtro))
                return string.Format(" AND  numero_da_duplicata = {0} ", valorfiltro.ToUpper());
            else return "";
        }

        #endregion

        #region IMapeadorFinanceiro Members

        /// <summary>
        /// Obtem os titulos associados aos vários grupos de itens de faturamento contidos nos pedidos.
        /// </summary>
        public IDictionary<long, IList<IConta>> ObtenhaTitulosPedidos(IList<IPedido> pedidos)
        {
            // Merges the payable and receivable maps, both keyed by order id, into one dictionary.
            // ToDictionary throws ArgumentException on a repeated key, so an order id present in
            // both maps makes this call throw instead of combining the two lists.
            return ObtenhaTitulosPagar(pedidos).Concat(ObtenhaTitulosReceber(pedidos)).ToDictionary(x => x.Key, y => y.Value);
        }

        /// <summary>
        /// Estorna os titulos associados e os remove do mesmo.
        /// Remove os relacionamentos com o grupo de itens do faturamento primeiro em 2 tabelas e logo após remove.
        /// 
        /// 1. Remove relacionamentos de faturamento  logistica financeira
        /// 
        ///    1.1 DELETE FROM grupo_itens_faturamento_contas_a_pagar
        ///    
        ///    
        /// 2. Remove os relacionamentos com os fornecedores
        ///    
        ///    2.1 DELETE FROM contasapagarfornecedor      
        ///    
        ///    
        /// 3.  Remove os títulos do contasapagar    
        ///    
        ///    
        ///    3.1 DELETE FROM contas_apagar
        ///    
        ///    
        /// 4 Atualizar os itens de pedido
        /// 
        /// 
        /// 5.  Desfaz o faturamento.
        /// 
        /// DELETE FROM faturamentos 
        /// 
        /// DELETE FROM grupo_itens_faturamento_contas_a_pagar
        /// DELETE FROM grupo_itens_faturamento 
        /// </summary>
        public bool EstornarTitulos(IList<dtoPedidoEstorno> pedidos, IList<IConta> titulos)
        {
            // estornou accumulates each step's result with &=, so once it turns false it stays
            // false for the rest of the method.
            var estornou = true;
            // With no titles there is nothing to reverse: the method returns true without opening
            // a transaction. Faturamentos and order situations are then left untouched even when
            // pedidos is not empty.
            if (titulos == null || titulos.Count == 0) return true;
            var empresa = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo.ToString();

            try
            {
                // The transaction opens before the faturamento and title deletions. The steps
                // below end it with AceiteTransacao on success or RejeiteTransacao on any failure.
                InicieTransacao();

                // Each order's faturamento is removed first through the faturamento mapper. A
                // false result does not stop the loop or skip the title deletions below. It only
                // makes estornou false, which leads to the exception branch later.
                foreach (var p in pedidos)
                    estornou &= MapeadorFaturamentoPedido().ExcluirFaturamento(p.Pedido);

                //Separa os titulos a pagar e a receber.
                IList<long> idTitulosApagar = new List<long>();
                IList<long> idTitulosAreceber = new List<long>();

                // Titles are split by runtime type: IContaPagar goes to the payable list and
                // anything else to the receivable list. Only titles whose OrigemTitulo is
                // AutomaticoRepresentacao are collected, so titles of any other origin are skipped
                // and not deleted here.
                foreach (var t in titulos)
                {
                    if (t is IContaPagar)
                    {
                        if (t.OrigemTitulo.Equals(EOrigemTitulo.AutomaticoRepresentacao))
                            idTitulosApagar.Add(t.Sequencia);
                    }
                    else if (t.OrigemTitulo.Equals(EOrigemTitulo.AutomaticoRepresentacao)) idTitulosAreceber.Add(t.Sequencia);
                }
                // The utility joins each id list with commas, so sequences 101 and 102 become
                // 101,102. The && short-circuits, so the receivable deletion is not attempted if
                // the payable deletion fails. The right side of &= is always evaluated, so these
                // deletions run even after a faturamento deletion returned false.
                estornou &= EstornarTitulosApagar(empresa, UtilitarioGeral.ObtenhaValoresSeparadosPorVirgula(idTitulosApagar)) &&
                       EstornarTitulosAreceber(empresa, UtilitarioGeral.ObtenhaValoresSeparadosPorVirgula(idTitulosAreceber));
                // Order and item situations are reset to EmAberto only after every deletion
                // succeeded. A failure there rolls back and returns false without throwing, while
                // an earlier failure throws.
                if (estornou)
                {
                    estornou &= EstornarPedidos(pedidos, ESituacao.EmAberto);
                    if (estornou) AceiteTransacao();
                    else
                    {
                        RejeiteTransacao();
                        return false;
                    }
                }
                else throw new EstornoException("Erro ao estornar títulos. Existem títulos associados a esse pedido envolvidos \nem outras transações. Verifique no financeiro esses títulos antes de fazer o estorno.");
                // Reached only after AceiteTransacao. The EstornoException thrown in the else
                // branch above sits inside this try, so the catch below receives it. That catch
                // rolls back and wraps it in a second EstornoException whose message includes the
                // first one's text.
                return true;
            }
            catch (Exception e)
            {
                // Any exception from the steps above, including those from helper mappers, rolls
                // back the transaction. It is rethrown as EstornoException with the original as
                // inner exception, so callers see a single exception type.
                RejeiteTransacao();
                throw new EstornoException(string.Format("Não foi possível estornar os titulos dos pedidos, devido a: {0}", e.Message), e);
            }
        }

        /// <summary>
        /// Resets the situation of orders and of their invoiced items to the given situation. Its
        /// Id becomes the new codigo_situacao in both itens_de_pedido and pedidos.
        /// </summary>
        private bool EstornarPedidos(IList<dtoPedidoEstorno> pedidos, ESituacao eSituacaoItemPedido)
        {
            var sqlItensEstorno = new StringBuilder();
            var sqlPedidosEstorno = new StringBuilder();
            sqlItensEstorno.Append("UPDATE itens_de_pedido SET codigo_situacao = ").Append(eSituacaoItemPedido.Id).Append(" WHERE codigo IN ({0})");
            sqlPedidosEstorno.Append("UPDATE pedidos SET codigo_situacao = ").Append(eSituacaoItemPedido.Id).Append(" WHERE id IN ({0})");

            var identificadorItensPedidos = new StringBuilder();
            var identificadorPedidos = new StringBuilder();
            // Every order id is collected, but only items whose situation Identificador equals
            // Faturado, so items in other situations keep their state. Example: orders 7 and 9
            // with invoiced items 31 and 32 give IN (7,9) for pedidos and IN (31,32) for
            // itens_de_pedido.
            foreach (var p in pedidos)
            {
                identificadorPedidos.Append(p.Pedido.Identificador).Append(",");
                foreach (var i in p.Pedido.Itens)
                {
                    if (i.Situacao.Identificador.Equals(ESituacao.Faturado.Identificador)) identificadorItensPedidos.Append(i.Codigo).Append(",");
                }
            }
            // Drops the trailing comma the loops leave. When no item is invoiced the item list
            // stays empty, and the first UPDATE is sent with an empty IN list.
            if (identificadorPedidos.Length > 0) identificadorPedidos.Remove(identificadorPedidos.Length - 1, 1);
            if (identificadorItensPedidos.Length > 0) identificadorItensPedidos.Remove(identificadorItensPedidos.Length - 1, 1);

            // Items are updated before orders, each update followed by a log entry. Any exception
            // from a command or from logging is swallowed and reported as false, which
            // EstornarTitulos turns into a rollback.
            try
            {
                ObtenhaComando(string.Format(sqlItensEstorno.ToString(), identificadorItensPedidos)).Execute();
                CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Alterando sutuação itens dos pedidos (" + identificadorItensPedidos + ") para " + eSituacaoItemPedido.Descricao, GetType().Name);
                ObtenhaComando(string.Format(sqlPedidosEstorno.ToString(), identificadorPedidos)).Execute();
                CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Alterando sutuação dos pedidos (" + identificadorPedidos + ") para " + eSituacaoItemPedido.Descricao, GetType().Name);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletes payables and their dependent rows for a comma-separated list of sequences. An
        /// empty list counts as success and sends no SQL.
        /// </summary>
        private bool EstornarTitulosApagar(string empresa, string itensExcluir)
        {
            if (string.IsNullOrEmpty(itensExcluir)) return true;
            try
            {
                // passando lista de titulos a apagar
                if (!ExcluirProrrogacaoTitulosApagar(itensExcluir)) return false;
                // Dependent rows go first: extension records, then the supplier links in
                // contasapagarfornecedor, then the contas_apagar rows. An EstornoException from
                // the extension helper is caught by this method's catch, so the caller sees false
                // rather than the exception.
                ObtenhaComando(string.Format("DELETE FROM contasapagarfornecedor WHERE fk_empresa = {0} AND fk_contasapagar IN ({1});",
                            empresa, itensExcluir)).Execute();
                CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Excluindo contas a pagar fornecedor para os itens (" + itensExcluir + ")", GetType().Name);
                ObtenhaComando(string.Format("DELETE FROM contas_apagar WHERE empresa = {0} AND sequencia IN ({1});",
                            empresa, itensExcluir)).Execute();
                CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Excluindo contas a pagar para os itens (" + itensExcluir + ")", GetType().Name);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletes receivables with their dependents in this order: extension records,
        /// representative pre-settlement rows, client links in duprecebercliente, then
        /// duplicata_receber. If either helper returns false, the sequence stops before any client
        /// link or receivable is deleted. Any exception becomes false, and these two final deletes
        /// write no log entry.
        /// </summary>
        private bool EstornarTitulosAreceber(string empresa, string itensExcluir)
        {
            if (string.IsNullOrEmpty(itensExcluir)) return true;
            try
            {
                if (!ExcluirProrrogacaoTitulosAreceber(itensExcluir)) return false;
                if ( !ExcluirPreAcertorRepresentante(empresa, itensExcluir)) return false;


                ObtenhaComando(string.Format("DELETE FROM duprecebercliente WHERE fk_empresa = {0} AND fk_duplicatareceber IN ({1});",
                                              empresa, itensExcluir)).Execute();
                ObtenhaComando(string.Format("DELETE FROM duplicata_receber WHERE empresa = {0} AND numero_do_documento IN ({1});",
                                             empresa, itensExcluir)).Execute();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks the representative settlement rows tied to the receivables before deleting them.
        /// With no rows there is nothing to remove, and the method returns true without sending the
        /// DELETE. A row read in the loop with a status other than "A" returns false before
        /// anything is deleted; rows with statuses A and F, for example, give false.
        /// </summary>
        private bool ExcluirPreAcertorRepresentante(string empresa, string titulos)
        {
            if (string.IsNullOrEmpty(titulos)) return true;
            var sqlConsulta = "SELECT * FROM tb_acerto_representantes WHERE fk_empresa = {0} AND fk_contasreceber IN ({1});";         
            using (var cursor = ObtenhaComando(string.Format(sqlConsulta, empresa, titulos)).ObtenhaCursor())
            {
                if (!cursor.ExisteProximo()) return true;
                while (cursor.Proximo())
                {
                    if (!cursor.ObtenhaString("status").Equals("A")) return false; 
                }
            }
            sqlConsulta = "DELETE FROM tb_acerto_representantes WHERE fk_empresa = {0} AND fk_contasreceber IN ({1});";
            // The DELETE must remove at least one row for this method, and so
            // EstornarTitulosAreceber, to succeed.
            return ObtenhaComando(string.Format(sqlConsulta, empresa, titulos)).Execute() > 0;
        }

        /// <summary>
        /// Removes extension records of receivables from contasreceber_prorrogacaotitulos. The
        /// SELECT only tests whether a record exists, and with none it returns true without a
        /// DELETE. Otherwise the result is whether the DELETE removed rows. Failures are thrown as
        /// EstornoException, which EstornarTitulosAreceber catches and turns into false.
        /// </summary>
        private bool ExcluirProrrogacaoTitulosAreceber(string titulos)
        {
            if (string.IsNullOrEmpty(titulos)) return true;
            try
            {
                //Verifica se existe relacionamento do titulo a receber prorrogado
                var sqlConsulta = "SELECT * FROM contasreceber_prorrogacaotitulos  WHERE fk_contasreceber IN ({0});";
                // The using block disposes the cursor before the DELETE is sent.
                using (var cursor = ObtenhaComando(string.Format(sqlConsulta, titulos)).ObtenhaCursor())
                {
                    if (!cursor.ExisteProximo()) return true;
                }
                sqlConsulta = "DELETE FROM contasreceber_prorrogacaotitulos WHERE fk_contasreceber IN ({0});";
                var retorno = ObtenhaComando(string.Format(sqlConsulta, titulos)).Execute() > 0;
                CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Excluindo " + titulos, GetType().Name);
                return retorno;
            }
            catch (Exception e)
            {
                throw new EstornoException(string.Format("Não foi possível estornar os titulos dos pedidos, devido a: {0}", e.Message), e);
            }
        }

        /// <summary>
        /// Runs the same check-then-delete sequence for payable extensions in
        /// contasapagar_prorrogacaotitulos, keyed by fk_contaspagar. Its EstornoException is caught
        /// by EstornarTitulosApagar and turned into false.
        /// </summary>
        private bool ExcluirProrrogacaoTitulosApagar(string titulos)
        {
            if (string.IsNullOrEmpty(titulos)) return true;
            try
            {
                var sqlConsulta = "SELECT * FROM contasapagar_prorrogacaotitulos  WHERE fk_contaspagar IN ({0});";
                using (var cursor = ObtenhaComando(string.Format(sqlConsulta, titulos)).ObtenhaCursor())
                {
                    if (!cursor.ExisteProximo()) return true;
                }
                sqlConsulta = "DELETE FROM contasapagar_prorrogacaotitulos WHERE fk_contaspagar IN ({0});";
                var retorno = ObtenhaComando(string.Format(sqlConsulta, titulos)).Execute() > 0;
                CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Excluindo " + titulos, GetType().Name);
                return retorno;
            }
            catch (Exception e)
            {
                throw new EstornoException(string.Format("Não foi possível estornar os titulos dos pedidos, devido a: {0}", e.Message), e);
            }
        }

        /// <summary>
        /// Obtem os titulos do contas apagar relacionados aos grupos de itens de faturamentos dos pedidos.
        /// </summary>
        public IDictionary<long, IList<IConta>> ObtenhaTitulosPagar(IList<IPedido> pedidos)
        {
            IDictionary<long, IList<IConta>> contas = new Dictionary<long, IList<IConta>>();
            // The company is read from the session before the empty check. The session must
            // therefore hold EmpresaLogada even for a null or empty list, which returns an empty
            // dictionary.
            var codigoempresa = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo.ToString();
            if (pedidos == null || pedidos.Count == 0) return contas;
            // Walks from the payable through its billing-group link, the group and the faturamento
            // to the order. A payable comes back once for each order whose faturamento groups
            // reference it, tagged with that order's id in the idpedido column.
            var stbsql= new StringBuilder()
                .Append(" SELECT ped.id as idpedido,cap.* FROM  contas_apagar cap ")
                .Append(" INNER JOIN grupo_itens_faturamento_contas_a_pagar gifcap ON gifcap.codigo_conta_a_pagar  = cap.sequencia ")
                 .Append(" INNER JOIN grupo_itens_faturamento gif ON gif.codigo = gifcap.codigo_grupo_itens_faturamento ")
                .Append(" INNER JOIN faturamentos fat ON fat.codigo  = gif.codigo_faturamento ")
                .Append(" INNER JOIN pedidos ped ON ped.id = fat.id_pedido ")
                .Append(" WHERE ped.empresa = {0} AND ped.id IN ({1})");
            var idspedidos = new StringBuilder();
            foreach (var p in pedidos)
            {
                idspedidos.Append(p.Identificador).Append(",");
            }
            // Removes the trailing comma, so orders 10 and 12 read 10,12. The empty-list return
            // above keeps this from running on an empty builder, where Remove would throw.
            idspedidos.Remove(idspedidos.Length-1,1);
           var cursor = ObtenhaComando(string.Format(stbsql.ToString(), codigoempresa, idspedidos)).ObtenhaCursor();
            // Rows are grouped by idpedido: an order's first row creates its list and later rows
            // append to it. Orders with no linked payables get no key rather than an empty list.
            while (cursor.Proximo())
            {
                var conta = MonteContaPagar(cursor);
                //pedidoid
                var m = cursor.ObtenhaLongo("idpedido");
                if (contas.ContainsKey(m)) contas[m].Add(conta);
                else contas.Add(m, new List<IConta> { conta });
            }

            return contas;
        }

        /// <summary>
        /// Obtem os titulos do contas areceber relacionados aos grupos de itens de faturamentos dos pedidos.
        /// </summary>
        public IDictionary<long, IList<IConta>> ObtenhaTitulosReceber(IList<IPedido> pedidos)
        {
            IDictionary<long, IList<IConta>> contas = new Dictionary<long, IList<IConta>>();
            var codigoempresa = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo.ToString();
            if (pedidos == null || pedidos.Count == 0) return contas;
            // Follows the same path as ObtenhaTitulosPagar but for receivables. These join to
            // grupo_itens_faturamento_contas_a_receber through numero_do_documento instead of
            // sequencia.
            var stbsql= new StringBuilder()
                .Append(" SELECT ped.id as idpedido,car.* FROM  duplicata_receber car ")
                .Append(" INNER JOIN grupo_itens_faturamento_contas_a_receber gifcar ON gifcar.codigo_conta_a_receber  = car.numero_do_documento ")
                 .Append(" INNER JOIN grupo_itens_faturamento gif ON gif.codigo = gifcar.codigo_grupo_itens_faturamento ")
                .Append(" INNER JOIN faturamentos fat ON fat.codigo  = gif.codigo_faturamento   ")
                .Append(" INNER JOIN pedidos ped ON ped.id = fat.id_pedido ")
                .Append(" WHERE ped.empresa = {0} AND ped.id IN ({1}) ");
            var idspedidos = new StringBuilder();
            foreach (var p in pedidos)
            {
                idspedidos.Append(p.Identificador).Append(",");
            }
            idspedidos.Remove(idspedidos.Length - 1, 1);
            var cursor = ObtenhaComando(string.Format(stbsql.ToString(), codigoempresa, idspedidos)).ObtenhaCursor();
            // Grouping by idpedido matches the payable version, which is what lets
            // ObtenhaTitulosPedidos merge both maps by order id.
            while (cursor.Proximo())
            {
                var conta = MonteContaReceber(cursor);
                //pedidoid
                var m = cursor.ObtenhaLongo("idpedido");
                if (contas.ContainsKey(m)) contas[m].Add(conta);
                else contas.Add(m, new List<IConta> { conta });
            }
            return contas;
        }

        /// <summary>
        /// Builds a payable from the current cursor row: sequencia becomes Sequencia and valor
        /// becomes Valor. The tipo-documento mapper resolves the document type code, one lookup per
        /// row. Empresa comes from the session, not from the row.
        /// </summary>
        private IConta MonteContaPagar( ICursor cursor)
        {
            IContaPagar conta = CriadorConceitosContas.CrieContaPagar();
            conta.Agencia = cursor.ObtenhaString("agencia");
            conta.Banco = cursor.ObtenhaString("banco");
            conta.Sequencia = cursor.ObtenhaLongo("sequencia");
            conta.DataEmissao = cursor.ObtenhaData("data_de_emissao");
            conta.DataVencimento = cursor.ObtenhaData("data_do_vencimento");
            conta.Banco = cursor.ObtenhaString("banco");
            conta.Agencia = cursor.ObtenhaString("agencia");
            conta.ContaCorrente = cursor.ObtenhaString("conta_corrente");
            conta.NumeroNotaFiscal = cursor.ObtenhaString("numero_nf");
            conta.Status = cursor.ObtenhaString("status");
            conta.Valor = cursor.ObtenhaDecimal("valor");
            // origem_titulo is read as text and resolved through EOrigemTitulo.ObtenhaItem.
            // EstornarTitulos uses this value to decide which titles it may delete.
            conta.OrigemTitulo = EOrigemTitulo.ObtenhaItem(cursor.ObtenhaString("origem_titulo"));
            conta.TipoDocumento = ObtenhaMapeadorTipoDocumento().ObtenhaTipoDocumento(cursor.ObtenhaLongo("tipo_documento"));
            conta.Empresa = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada");
            return conta;
        }

        /// <summary>
        /// Receivable counterpart of MonteContaPagar. Sequencia comes from numero_do_documento, the
        /// value from valor_do_vencimento and the document type from tipo_de_documento, and it also
        /// reads the third-party CNPJ and the conveniado code. The column names differ from
        /// contas_apagar, so the two builders are not interchangeable.
        /// </summary>
        private IConta MonteContaReceber(ICursor cursor)
        {
            IContaReceber conta = CriadorConceitosContas.CrieContaReceber();
            conta.Agencia = cursor.ObtenhaString("agencia");
            conta.Banco = cursor.ObtenhaString("banco");
            conta.Sequencia = cursor.ObtenhaLongo("numero_do_documento");
            conta.DataEmissao = cursor.ObtenhaData("data_de_emissao");
            conta.DataVencimento = cursor.ObtenhaData("data_do_vencimento");
            conta.Banco = cursor.ObtenhaString("banco");
            conta.Agencia = cursor.ObtenhaString("agencia");
            conta.ContaCorrente = cursor.ObtenhaString("conta_corrente");
            conta.NumeroNotaFiscal = cursor.ObtenhaString("numero_da_nf");
            conta.CnpjTerceiro = cursor.ObtenhaString("cgc_terceiro");
            conta.CodigoConveniado = cursor.ObtenhaLongo("codigo_conveniado");
            conta.Status = cursor.ObtenhaString("status");
            conta.Valor = cursor.ObtenhaDecimal("valor_do_vencimento");            
            conta.OrigemTitulo = EOrigemTitulo.ObtenhaItem(cursor.ObtenhaString("origem_titulo"));
            conta.TipoDocumento = ObtenhaMapeadorTipoDocumento().ObtenhaTipoDocumento(cursor.ObtenhaLongo("tipo_de_documento"));
            conta.Empresa = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada");
            return conta;
        }

        /// <summary>
        /// Inserts each payable of the group and links it to the group, stopping at the first
        /// failure. The foreach casts each element to IContaPagar, so a receivable in the list
        /// throws InvalidCastException. A new sequence is fetched even for accounts that already
        /// have one. This method opens no transaction, so rows written for earlier accounts are not
        /// undone here when a later one fails.
        /// </summary>
        public bool SalvarContasApagar(IGrupoItensFaturamento grupoItensFaturamento)
        {
            var contas = grupoItensFaturamento.Contas;
            foreach (IContaPagar conta in contas)
            {
                conta.Sequencia = SalvarContaPagar(conta);
                if (conta.Sequencia <= 0) return false;
                if (!SalvarRelacionamento(grupoItensFaturamento, conta)) return false;
            }
            return true;
        }

        /// <summary>
        /// Reserves the next value of contas_apagar_sequencia_seq and stores it on the account
        /// before building the INSERT. The statement, the supplier link and the caller's group link
        /// all use it. A zero sequence, a zero-row insert or a failed supplier link each return 0,
        /// which SalvarContasApagar treats as failure.
        /// </summary>
        private long SalvarContaPagar(IContaPagar conta)
        {
            long proximaSequencia = ObtenhaProximaSequencia();

            if (proximaSequencia == 0) return 0;

            conta.Sequencia = proximaSequencia;

            var sql = new StringBuilder();
            // The column list and the VALUES list below are matched by position: 25 columns, 25
            // values. A new column needs its value added at the same position.
            sql.Append(" INSERT INTO contas_apagar ( ");
            sql.Append(" empresa, ");
            sql.Append(" sequencia, ");
            sql.Append(" numero_do_documento, ");
            sql.Append(" tipo_documento, ");
            sql.Append(" data_de_entrada, ");
            sql.Append(" data_de_emissao, ");
            sql.Append(" data_do_vencimento, ");
            sql.Append(" data_prorrogacao, ");
            sql.Append(" data_previsao, ");
            sql.Append(" valor, ");
            sql.Append(" valor_restante, ");
            sql.Append(" codigo_portador, ");
            sql.Append(" numero_nf, ");
            sql.Append(" serie_nf, ");
            sql.Append(" origem_titulo, ");
            sql.Append(" observacoes, ");
            sql.Append(" codigo_usuario, ");
            sql.Append(" data, ");
            sql.Append(" \"time\", ");
            sql.Append(" banco, ");
            sql.Append(" agencia, ");
            sql.Append(" conta_corrente, ");
            sql.Append(" fk_planoconta, ");
            sql.Append(" status, ");
             sql.Append(" tipo_pessoa) ");
            sql.Append(" VALUES ( ");
            sql.Append(string.Format("{0}, ", conta.Empresa.Codigo));
            sql.Append(string.Format("{0}, ", conta.Sequencia));
            // numero_do_documento receives the account's NumeroDuplicata, while the generated
            // sequence goes to sequencia.
            sql.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(conta.NumeroDuplicata)));
            sql.Append(string.Format("{0}, ", conta.TipoDocumento.Codigo));
            sql.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.FormatarComoData(conta.DataEntrada)));
            sql.Append(string.Format("{0}, ",
                                     UtilitarioConstrucaoConsulta.FormatarComoData(conta.DataEmissao)));
            sql.Append(string.Format("{0}, ",
                                     UtilitarioConstrucaoConsulta.FormatarComoData(conta.DataVencimento)));
            sql.Append(string.Format("{0}, ",
                                     UtilitarioConstrucaoConsulta.FormatarComoData(conta.DataProrrogacao)));
            sql.Append(string.Format("{0}, ",
                                     UtilitarioConstrucaoConsulta.FormatarComoData(conta.DataPrevisao)));
            sql.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(conta.Valor)));
            sql.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(conta.ValorRestante)));
            sql.Append(string.Format("{0}, ", conta.Portador.Codigo));
            sql.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(conta.NumeroNotaFiscal)));
            sql.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(conta.SerieNotaFiscal)));
            // OrigemTitulo is stored as the text form of its Id.
            sql.Append(string.Format("{0}, ",
                                     UtilitarioConstrucaoConsulta.Formatar(conta.OrigemTitulo.Id.ToString())));
            sql.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(conta.Observacoes)));
            sql.Append(string.Format("{0}, ", conta.Usuario.Codigo));
            // DataHora is written twice: formatted as a date for data and as a time for the quoted
            // "time" column.
            sql.Append(string.Format("{0}, ",
                                     UtilitarioConstrucaoConsulta.FormatarComoData(conta.DataHora)));
            sql.Append(string.Format("{0}, ",
                                     UtilitarioConstrucaoConsulta.FormatarComoHora(conta.DataHora)));
            sql.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(conta.Banco)));
            sql.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(conta.Agencia)));
            sql.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(conta.ContaCorrente)));
            // fk_planoconta takes the code of the supplier's ContaContabil, so Fornecedor and its
            // ContaContabil must be set before saving.
            sql.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(conta.Fornecedor.ContaContabil.Codigo)));
            sql.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(conta.Status)));
             sql.Append(string.Format("{0} ", UtilitarioConstrucaoConsulta.Formatar(conta.TipoPessoa)));
            sql.Append(" ); ");
            var x = ObtenhaComando(sql.ToString()).Execute();
            // The log entry is written whether or not the insert affected a row.
            CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Salvando " + conta, GetType().Name);
            if (x> 0)
            {
                 // The supplier link is inserted only after the payable row exists. If it fails, 0
                 // is returned and the payable row inserted above is not removed here.
                 if (!SalvarRelacionamentoComFornecedor(conta)) return 0;
                 return conta.Sequencia;
            }
            return 0;

        }

        /// <summary>
        /// Exclui uma conta a pagar, excluindo de acordo com a seguinte ordem:
        /// exclui os relacionamento da conta
        /// seja com o fornecedor
        /// ou seja com o grupo de itens do faturamento
        /// e por último exclui a conta.
        /// 
        /// DELETE contasapagarfornecedor  
        /// DELETE grupo_itens_faturamento_contas_a_pagar
        /// DELETE contas_apagar
        /// </summary>
        public bool ExcluirContaPagar(IContaPagar conta)
        {
            // Uses its own connection from GerenteConexao with a transaction on it, and passes
            // that connection to both relationship helpers so all three deletes share it. If the
            // supplier link delete affects no row, && skips the group link delete and the
            // transaction is rolled back. An account lacking either link cannot be deleted through
            // this method.
            IConexao conexao = GerenteConexao.ObtenhaConexao();
            conexao.InicieTransacao();
            if (ExcluirRelacionamentoFornecedor(conta, conexao) && ExcluirRelacionamentoGrupoFaturamento(conta, conexao))
            {
                var sql = new StringBuilder()
                    .Append(" DELETE FROM contas_apagar ")
                    .Append(" WHERE empresa = {0} ")
                    .Append(" AND sequencia = {1} ");
                // The transaction is committed whatever the row count. The result reports whether
                // the contas_apagar row itself was found.
                int linhas = conexao.CrieComando(
                    string.Format(sql.ToString(), conta.Empresa.Codigo, conta.Sequencia)).Execute();
                CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Excluindo " + conta, GetType().Name);
                conexao.AceiteTransacao();
                return linhas > 0;
            }
            conexao.RejeiteTransacao();
            return false;
        }

        public bool SalvarContas(IGrupoItensFaturamento grupoItensFaturamento, ETipoPedido eTipoPedido)
        {
            // Compra and Entrada orders produce payables. Any other type, including Venda and
            // Saida, is saved as receivables.
            if (eTipoPedido.Equals(ETipoPedido.Compra) || eTipoPedido.Equals(ETipoPedido.Entrada))
                return SalvarContasApagar(grupoItensFaturamento);
            else
                return SalvarContasReceber(grupoItensFaturamento);
        }

        public IList<IConta> ObtenhaTitulosAssociados(IFaturamentoPedido fatpedido)
        {
            IList<IConta> titulos = new List<IConta>();
            var sql = new StringBuilder();
            // Order types are compared by Identificador through ArrayList.Contains, which relies
            // on Equals. Compra and Entrada read payables and any other type reads receivables.
            // Both are selected by the faturamento code of fatpedido with no company filter, and
            // an empty list comes back when nothing is linked.
            if (new System.Collections.ArrayList
                    {
                        ETipoPedido.Compra.Identificador,
                        ETipoPedido.Entrada.Identificador
                    }.Contains(fatpedido.Pedido.Tipo.Identificador))
            {
                sql.Append(" SELECT cap.* FROM  contas_apagar cap ")
                    .Append(" INNER JOIN grupo_itens_faturamento_contas_a_pagar gifcap ON gifcap.codigo_conta_a_pagar  = cap.sequencia ")
                   .Append(" INNER JOIN grupo_itens_faturamento gif ON gif.codigo = gifcap.codigo_grupo_itens_faturamento ")
                   .Append(" INNER JOIN faturamentos fat ON fat.codigo  = gif.codigo_faturamento ")
                  .Append(" WHERE fat.codigo = {0}");

                var cursor = ObtenhaComando(string.Format(sql.ToString(), fatpedido.Codigo)).ObtenhaCursor();
                while (cursor.Proximo())
                {
                    titulos.Add(MonteContaPagar(cursor));
                }
            }
            else
            {
                sql.Append(" SELECT car.* FROM  duplicata_receber car ")
                   .Append(" INNER JOIN grupo_itens_faturamento_contas_a_receber gifcar ON gifcar.codigo_conta_a_receber  = car.numero_do_documento ")
                  .Append(" INNER JOIN grupo_itens_faturamento gif ON gif.codigo = gifcar.codigo_grupo_itens_faturamento ")
                  .Append(" INNER JOIN faturamentos fat ON fat.codigo  = gif.codigo_faturamento   ")
                  .Append(" WHERE fat.codigo = {0} ");
                var cursor = ObtenhaComando(string.Format(sql.ToString(), fatpedido.Codigo)).ObtenhaCursor();
                while (cursor.Proximo())
                {
                    titulos.Add(MonteContaReceber(cursor));
                }
            }
            return titulos;
        }

        /// <summary>
        /// Delegates to the group-items mapper chosen by the order's type.
        /// </summary>
        public IList<IGrupoItensPedido> ObtenhaGrupoItensPedido(IPedido pedido)
        {
            return MapeadorGrupoItensPedido(pedido.Tipo).ObtenhaGruposItensPedidoFaturados(pedido);
        }

        /// <summary>
        /// Deletes the link matching this company, sequence and supplier. A link pointing at a
        /// different supplier is not matched, so the method returns false and ExcluirContaPagar
        /// rolls back.
        /// </summary>
        private bool ExcluirRelacionamentoFornecedor(IContaPagar conta, IConexao conexao)
        {
            var sql = new StringBuilder()
                .Append(" DELETE FROM contasapagarfornecedor ")
                .Append(" WHERE fk_empresa = {0} ") 
                .Append(" AND fk_contasapagar =  {1} ")
                .Append(" AND fk_fornecedor = {2}");

            int linhas =
                conexao.CrieComando(
                    string.Format(sql.ToString(), conta.Empresa.Codigo, conta.Sequencia, conta.Fornecedor.Codigo)).
                    Execute();
            CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Excluindo relacionamento contas a pagar fornecedor " + conta, GetType().Name);
            return linhas > 0;
        }

        /// <summary>
        /// Deletes the account's link to its billing item group on the given connection, returning
        /// false when no link row matched.
        /// </summary>
        private bool ExcluirRelacionamentoGrupoFaturamento(IContaPagar conta, IConexao conexao)
        {
            var sql = new StringBuilder()
                .Append(" DELETE FROM grupo_itens_faturamento_contas_a_pagar ")
                .Append(" WHERE empresa = {0} ")
                .Append(" AND codigo_conta_a_pagar = {1} ");
            int linhas = conexao.CrieComando(
                string.Format(sql.ToString(), conta.Empresa.Codigo, conta.Sequencia))
            .Execute();
            CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Excluindo relacionamento grupo faturamento " + conta, GetType().Name);
            return (linhas > 0);
        }

        /// <summary>
        /// Inserts the account-supplier link using the sequence SalvarContaPagar assigned, so
        /// Fornecedor must be set. The result is whether a row was inserted.
        /// </summary>
        private bool SalvarRelacionamentoComFornecedor(IContaPagar conta)
        {
            var sql = new StringBuilder();
            sql.Append(" INSERT INTO contasapagarfornecedor ( ");
            sql.Append(" fk_empresa, ");
            sql.Append(" fk_contasapagar, ");
            sql.Append(" fk_fornecedor) ");
            sql.Append(" VALUES ( ");
            sql.Append(string.Format("{0}, ", conta.Empresa.Codigo));
            sql.Append(string.Format("{0}, ", conta.Sequencia));
            sql.Append(string.Format("{0} ", conta.Fornecedor.Codigo));
            sql.Append(" ); ");


            var linhas = ObtenhaComando(sql.ToString()).Execute();
            CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Incluindo relacionamento com fornecedor " + conta, GetType().Name);
            return linhas > 0;

        }

        /// <summary>
        /// Links a payable to a billing item group in grupo_itens_faturamento_contas_a_pagar, the
        /// table that ObtenhaTitulosPagar and ObtenhaTitulosAssociados join through. The
        /// compile-time type IContaPagar selects this overload over the receivable one.
        /// </summary>
        private bool SalvarRelacionamento(IGrupoItensFaturamento grupoItensFaturamento, IContaPagar conta)
        {
            var sql = new StringBuilder();
            sql.Append(" INSERT INTO grupo_itens_faturamento_contas_a_pagar ( ");
            sql.Append(" codigo_grupo_itens_faturamento, ");
            sql.Append(" empresa, ");
            sql.Append(" codigo_conta_a_pagar) ");
            sql.Append(" VALUES ( ");
            sql.Append(string.Format(" {0},", grupoItensFaturamento.Codigo));
            sql.Append(string.Format(" {0},", conta.Empresa.Codigo));
            sql.Append(string.Format(" {0});", conta.Sequencia));
            var linhas = ObtenhaComando(sql.ToString()).Execute();
            CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Incluindo relacionamento grupo intens faturamento " + conta, GetType().Name);
            return (linhas > 0);

        }

        /// <summary>
        /// Reads the next value of the PostgreSQL sequence contas_apagar_sequencia_seq with
        /// ObtenhaInteiro and widens it to long. 0 is returned only when the cursor has no row, and
        /// callers treat 0 as failure.
        /// </summary>
        private long ObtenhaProximaSequencia()
        {
            string sql = "SELECT NEXTVAL('contas_apagar_sequencia_seq') as proxima_sequencia";
            using (ICursor cursor = ObtenhaComando(sql).ObtenhaCursor(500))
            {
                if (cursor.Proximo())
                {
                    return cursor.ObtenhaInteiro("proxima_sequencia");
                }
            }
            return 0;
        }

        /// <summary>
        /// Unlike the payable version, a receivable with a positive Sequencia is not inserted
        /// again; it is only linked to the group. An account with Sequencia 500 gets just the group
        /// link row. One with 0 gets a new number, a duplicata_receber row, a client link and the
        /// group link. Each element is cast to IContaReceber.
        /// </summary>
        public bool SalvarContasReceber(IGrupoItensFaturamento grupoItensFaturamento)
        {
            var contas = grupoItensFaturamento.Contas;
            foreach (IContaReceber conta in contas)
            {
                if (conta.Sequencia <= 0)
                    conta.Sequencia = SalvarContaReceber(conta);
                if (conta.Sequencia <= 0) return false;
                if (!SalvarRelacionamento(grupoItensFaturamento, conta)) return false;
            }
            return true;
        }

        /// <summary>
        /// Reserves the next document number from duplicata_receber_numero_do_documento_seq and
        /// stores it on the account. It then inserts the receivable and its client link, and 0
        /// means one of these steps failed.
        /// </summary>
        private long SalvarContaReceber(IContaReceber conta)
        {
            long sequencia = ObtenhaProximoNumeroDocumento();

            if (sequencia == 0) return 0;

            conta.Sequencia = sequencia;

            var sql = new StringBuilder();
            // The 35 columns below are matched by position with the 35 values that follow.
            sql.Append(" INSERT INTO duplicata_receber ( ");
            sql.Append(" empresa, ");
            sql.Append(" numero_do_documento, ");
            sql.Append(" tipo_de_documento, ");
            sql.Append(" nome_emitido, ");
            sql.Append(" codigo_portador, ");
            sql.Append(" data_de_entrada, ");
            sql.Append(" data_de_emissao, ");
            sql.Append(" numero_da_duplicata, ");
            sql.Append(" agencia, ");
            sql.Append(" banco, ");
            sql.Append(" data_do_vencimento, ");
            sql.Append(" data_prorrogado, ");
            sql.Append(" data_previsao, ");
            sql.Append(" valor_do_vencimento, ");
            sql.Append(" saldo, ");
            sql.Append(" numero_da_nf, ");
            sql.Append(" serie_nf, ");
            sql.Append(" vendedor, ");
            sql.Append(" origem_titulo, ");
            sql.Append(" observacoes, ");
            sql.Append(" codigo_usuario, ");
            sql.Append(" data, ");
            sql.Append(" \"time\", ");
            sql.Append(" liquidacao_titulos, ");
            sql.Append(" cgc_terceiro, ");
            sql.Append(" codigo_conveniado, ");
            sql.Append(" comissao, ");
            sql.Append(" data_pgto_comissao, ");
            sql.Append(" impresso, ");
            sql.Append(" numero_pedido, ");
            sql.Append(" nosso_numero, ");
            sql.Append(" conta_corrente, ");
            sql.Append(" status, ");
            sql.Append(" sequencia_nf, ");
            sql.Append(" tipo_pessoa) ");
            sql.Append(" VALUES ( ");
            sql.Append(string.Format("{0}, ", conta.Empresa.Codigo));
            sql.Append(string.Format("{0}, ", conta.Sequencia));
            sql.Append(string.Format("{0}, ", conta.TipoDocumento.Codigo));
            sql.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(conta.NomeEmitido)));
            sql.Append(string.Format("{0}, ", conta.Portador.Codigo));
            sql.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.FormatarComoData(conta.DataEntrada)));
            sql.Append(string.Format("{0}, ",
                                     UtilitarioConstrucaoConsulta.FormatarComoData(conta.DataEmissao)));
            sql.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(conta.NumeroDuplicata)));
            sql.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(conta.Agencia)));
            sql.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(conta.Banco)));
            sql.Append(string.Format("{0}, ",
                                     UtilitarioConstrucaoConsulta.FormatarComoData(conta.DataVencimento)));
            sql.Append(string.Format("{0}, ",
                                     UtilitarioConstrucaoConsulta.FormatarComoData(conta.DataProrrogacao)));
            sql.Append(string.Format("{0}, ",
                                     UtilitarioConstrucaoConsulta.FormatarComoData(conta.DataPrevisao)));
            sql.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(conta.Valor)));
            sql.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(conta.Saldo)));
            sql.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(conta.NumeroNotaFiscal)));
            sql.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(conta.SerieNotaFiscal)));
            sql.Append(string.Format("{0}, ", conta.Vendedor.Codigo));
            sql.Append(string.Format("{0}, ",
                                     UtilitarioConstrucaoConsulta.Formatar(conta.OrigemTitulo.Id.ToString())));
            sql.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(conta.Observacoes)));
            sql.Append(string.Format("{0}, ", conta.Usuario.Codigo));
            sql.Append(string.Format("{0}, ",
                                     UtilitarioConstrucaoConsulta.FormatarComoData(conta.DataHora)));
            sql.Append(string.Format("{0}, ",
                                     UtilitarioConstrucaoConsulta.FormatarComoHora(conta.DataHora)));
            // LiquidacaoTitulos, CodigoConveniado and NumeroPedido are written in their plain
            // string form without the formatting utility.
            sql.Append(string.Format("{0}, ", conta.LiquidacaoTitulos));
            sql.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(conta.CnpjTerceiro)));
            sql.Append(string.Format("{0}, ", conta.CodigoConveniado));
            sql.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(conta.Comissao)));
            sql.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.FormatarComoData(conta.DataPagamentoComissao)));
            sql.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(conta.Impresso)));
            sql.Append(string.Format("{0}, ", conta.NumeroPedido));
            sql.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(conta.NossoNumero)));
            sql.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(conta.ContaCorrente)));
            sql.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(conta.Status)));
            // sequencia_nf is inserted as SQL null for every receivable.
            sql.Append(string.Format("{0}, ", "null"));
            sql.Append(string.Format("{0} ", UtilitarioConstrucaoConsulta.Formatar(conta.TipoPessoa)));
            sql.Append(" ); ");

            var x = ObtenhaComando(sql.ToString()).Execute();
            CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Salvando " + conta, GetType().Name);
            if (x> 0)
            {
                 // The client link needs conta.Cliente. If it fails, 0 is returned while the
                 // receivable row stays.
                 if (!SalvarRelacionamentoComCliente(conta)) return 0;
                 return conta.Sequencia;
            }
            return 0;


        }

        /// <summary>
        /// Inserts the receivable-client link in duprecebercliente.
        /// ObtenhaTitulosDisponiveisReceber joins this table to find a client's titles, and
        /// EstornarTitulosAreceber clears it.
        /// </summary>
        private bool SalvarRelacionamentoComCliente(IContaReceber conta)
        {
            var sql = new StringBuilder();

            sql.Append(" INSERT INTO duprecebercliente ( ");
            sql.Append(" fk_empresa, ");
            sql.Append(" fk_duplicatareceber, ");
            sql.Append(" fk_cliente) ");
            sql.Append(" VALUES ( ");
            sql.Append(string.Format("{0}, ", conta.Empresa.Codigo));
            sql.Append(string.Format("{0}, ", conta.Sequencia));
            sql.Append(string.Format("{0} ", conta.Cliente.Codigo));
            sql.Append(" ); ");

            var linhas = ObtenhaComando(sql.ToString()).Execute();
            CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Incluindo relacionamento com cliente da " + conta, GetType().Name);
            return linhas > 0;
        }

        /// <summary>
        /// Receivable overload of SalvarRelacionamento, writing to
        /// grupo_itens_faturamento_contas_a_receber. ObtenhaTitulosDisponiveisReceber reads this
        /// table to exclude linked titles.
        /// </summary>
        private bool SalvarRelacionamento(IGrupoItensFaturamento grupoItensFaturamento, IContaReceber conta)
        {
            var sql = new StringBuilder();
            sql.Append(" INSERT INTO grupo_itens_faturamento_contas_a_receber ( ");
            sql.Append(" codigo_grupo_itens_faturamento, ");
            sql.Append(" empresa, ");
            sql.Append(" codigo_conta_a_receber) ");
            sql.Append(" VALUES ( ");
            sql.Append(string.Format(" {0},", grupoItensFaturamento.Codigo));
            sql.Append(string.Format(" {0},", conta.Empresa.Codigo));
            sql.Append(string.Format(" {0});", conta.Sequencia));

            var linhas = ObtenhaComando(sql.ToString()).Execute();
            CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Incluindo relacionamento grupo intens faturamento da " + conta, GetType().Name);
            return (linhas > 0);
        }

        /// <summary>
        /// Same pattern as ObtenhaProximaSequencia, applied to the receivable document number
        /// sequence.
        /// </summary>
        private long ObtenhaProximoNumeroDocumento()
        {
            string sql = "SELECT NEXTVAL('duplicata_receber_numero_do_documento_seq') as proximo_numero";
            using (ICursor cursor = ObtenhaComando(sql).ObtenhaCursor(500))
            {
                if (cursor.Proximo())
                {
                    return cursor.ObtenhaInteiro("proximo_numero");
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns SQL text for the session company's receivables, not results. The client join is
        /// INNER, so only receivables linked to a client appear. The faturamento and order joins
        /// are LEFT, so titles without a billing group still appear with a null NumOrdColeta. The
        /// text ends in the WHERE clause so callers can append AND conditions or an ORDER BY.
        /// </summary>
        public string ConsultaTitulos()
        {
            var sql = new StringBuilder();
            sql.Append("SELECT DISTINCT ");
            sql.Append("cli.razao_social as NomeCliente, cli.codigo as Codigo, ped.numero_ordem_coleta as NumOrdColeta, ");
            sql.Append("car.numero_do_documento as NumDoc, car.nome_emitido as NomeTerceiro, ");
            sql.Append("car.cgc_terceiro as CnpjTerceiro, car.data_do_vencimento as DataVencimento, ");
            sql.Append("car.numero_da_duplicata as NumDup, car.numero_da_nf as NumNF, ");
            sql.Append("car.observacoes as Descricao, car.valor_do_vencimento as ValorVencimento, car.data_de_entrada as DataEntrada ");
            sql.Append("FROM  duplicata_receber car ");
            sql.Append("INNER JOIN duprecebercliente dc ON dc.fk_duplicatareceber = car.numero_do_documento ");
            sql.Append("INNER JOIN cliente cli ON cli.codigo = dc.fk_cliente ");
            sql.Append("LEFT JOIN grupo_itens_faturamento_contas_a_receber gifcar ON gifcar.codigo_conta_a_receber = car.numero_do_documento ");
            sql.Append("LEFT JOIN grupo_itens_faturamento gif ON gif.codigo = gifcar.codigo_grupo_itens_faturamento ");
            sql.Append("LEFT JOIN faturamentos fat ON fat.codigo = gif.codigo_faturamento ");
            sql.Append("LEFT JOIN pedidos ped ON ped.id = fat.id_pedido ");
            sql.Append(string.Format("WHERE car.empresa = {0}", ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo));

            return sql.ToString();
        }

        /// <summary>
        /// Loads simulations with their two item lists. valor is trimmed before any check, so a
        /// null valor throws NullReferenceException. A blank value or an unmatched filter adds
        /// ORDER BY pk_simulador_media, while the other filters add an unordered LIKE condition.
        /// </summary>
        public IList<IMediaFinanceira> ObtenhaSimuladorMediaFinanceira(string valor, EFiltrosPesquisa filtro)
        {
            var sql = new StringBuilder();
            sql.Append("SELECT DISTINCT ")
                .Append(" smf.pk_simulador_media, smf.data, ")
                .Append(" smf.descricao, smf.juros, smf.prazo, smf.valor_total ")
                .Append(" FROM tb_simulador_media_financeira smf ")
                .Append(" INNER JOIN tb_titulos_media tm ")
                .Append(" ON smf.pk_simulador_media = tm.fk_simulador_media ");

            // The base query has no WHERE, so an appended AND extends the ON condition of the
            // INNER JOIN. Because the join is inner, rows failing it are dropped just as a WHERE
            // would drop them. The INNER JOIN also leaves out simulations that have no items.
            if (string.IsNullOrEmpty(valor.Trim()))
            {
                sql.Append(" ORDER BY pk_simulador_media ");
            }
            else if (EFiltrosPesquisa.NumeroIdentificador.Equals(filtro))
            {
                // The value is upper-cased, has its single quotes doubled by EscapeAspas and is
                // placed between % signs. A search for d'a becomes LIKE '%D''A%'.
                sql.Append(string.Format(" AND UPPER(pk_simulador_media) LIKE '%{0}%' ", EscapeAspas(valor.ToUpper())));
            }
            else if (EFiltrosPesquisa.Descricao.Equals(filtro))
            {
                sql.Append(string.Format(" AND UPPER(descricao) LIKE '%{0}%' ", EscapeAspas(valor.ToUpper())));
            }
            else if (EFiltrosPesquisa.Data.Equals(filtro))
            {
                sql.Append(string.Format(" AND UPPER(data) LIKE '%{0}%' ", EscapeAspas(valor.ToUpper())));
            }
            else if (EFiltrosPesquisa.Juros.Equals(filtro))
            {
                sql.Append(string.Format(" AND UPPER(juros) LIKE '%{0}%' ", EscapeAspas(valor.ToUpper())));
            }
            else
            {
                sql.Append(" ORDER BY pk_simulador_media ");
            }
            
            // The finally block disposes this cursor, so it is released even when building an item
            // throws.
            ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor(500);

            IList<IMediaFinanceira> mediaFinanceiras = new List<IMediaFinanceira>();
            IMediaFinanceira mediaFinanceira = null;

            try
            {
                while (cursor.Proximo())
                {
                    // Obtem a média financeira
                    mediaFinanceira = CriadorConceitosFinanceiro.CrieMediaFinanceira();
                    mediaFinanceira.Identificador = cursor.ObtenhaLongo("pk_simulador_media");
                    mediaFinanceira.DataSimualacaoMediaFinanceira = cursor.ObtenhaData("data");
                    mediaFinanceira.Juros = cursor.ObtenhaDecimal("juros");
                    mediaFinanceira.Decricao = cursor.ObtenhaString("descricao");
                    mediaFinanceira.Prazo = cursor.ObtenhaLongo("prazo");
                    mediaFinanceira.ValorTotal = cursor.ObtenhaDecimal("valor_total");

                    // Obtem os itens a pagar.
                    string tipoTitulo = "PAGAMENTO";
                    // Two further queries run for each simulation row, one per item type, while
                    // this cursor is still open. The casts to List succeed because
                    // ObtenhaItensMediaFinanceira builds its result as a List.
                    mediaFinanceira.ItensPagamento = (List<IItemMediaFinanceira>)ObtenhaItensMediaFinanceira(mediaFinanceira, tipoTitulo);
                    
                    // Obtem os itens a receber
                    tipoTitulo = "VENCIMENTO";
                    mediaFinanceira.ItensVencimento = (List<IItemMediaFinanceira>)ObtenhaItensMediaFinanceira(mediaFinanceira, tipoTitulo);

                    mediaFinanceiras.Add(mediaFinanceira);
                }
            }
            finally
            {
                if (cursor != null) cursor.Dispose();
            }
            return mediaFinanceiras;
        }

        /// <summary>
        /// Reads the items of one simulation whose tipo equals tipoTitulo.
        /// SalvarItensMediaFinaceira writes PAGAMENTO for ItensPagamento and VENCIMENTO for
        /// ItensVencimento, which is how the two lists are told apart on reload.
        /// </summary>
        private IList<IItemMediaFinanceira> ObtenhaItensMediaFinanceira(IMediaFinanceira mediaFinanceira, string tipoTitulo)
        {
            var sql = new StringBuilder();
            
            sql.Append(" SELECT * ")
                .Append(" FROM tb_titulos_media tm ")
                .Append(string.Format(" WHERE tm.fk_simulador_media = {0}", mediaFinanceira.Identificador))
                ;
                
            if (tipoTitulo == "PAGAMENTO")
            {
                 sql.Append(string.Format(" AND tipo = '{0}'", tipoTitulo));
            }
            else
            {
                sql.Append(string.Format(" AND tipo = '{0}'", tipoTitulo));
            }
            ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor(500);

            IItemMediaFinanceira itemMediaFinanceira;
            IList<IItemMediaFinanceira> itensMediaFinanceira = new List<IItemMediaFinanceira>();

            try
            {
                while (cursor.Proximo())
                {
                    itemMediaFinanceira = CriadorConceitosFinanceiro.CrieItemMediaFinanceira();
                    itemMediaFinanceira.Identificador = cursor.ObtenhaLongo("pk_titulo");
                    itemMediaFinanceira.Numero = cursor.ObtenhaLongo("numero");
                    itemMediaFinanceira.Valor = cursor.ObtenhaDecimal("valor");
                    itemMediaFinanceira.DataVencimento = cursor.ObtenhaData("data_vencimento");
                    itemMediaFinanceira.MediaDias = cursor.ObtenhaLongo("media_dias");
                    itemMediaFinanceira.MediaVencimento = cursor.ObtenhaData("media_vencimento");
                    itemMediaFinanceira.ValorTotal = cursor.ObtenhaDecimal("valor_total");
                    // oriundo_do_financeiro is read as a boolean. The insert and update methods
                    // write it back as the .NET text of the bool.
                    itemMediaFinanceira.EhDoFinanceiro = cursor.ObtenhaBoleano("oriundo_do_financeiro");
                    itemMediaFinanceira.Dias = cursor.ObtenhaLongo("prazo_dias");
                    itemMediaFinanceira.Descricao = cursor.ObtenhaString("descricao");

                    itensMediaFinanceira.Add(itemMediaFinanceira);
                }
            }
            finally
            {
                if (cursor != null) cursor.Dispose();
            }

            return itensMediaFinanceira;
        }

        /// <summary>
        /// Runs the ConsultaTitulos query with at most one LIKE filter. The filters name raw
        /// columns such as razao_social or nome_emitido, not the aliases. A blank value or an
        /// unmatched filter sorts by codigo, filtered searches are unsorted, and a null valor
        /// throws at Trim.
        /// </summary>
        public IList<IContaReceber> ObtenhaDocumentosSimuladorMediaFinanceira(string valor, EFiltrosPesquisa filtro)
        {
            var sql = new StringBuilder();

            // ConsultaTitulos supplies the SELECT ending in its WHERE on the session company, so
            // each fragment appended here extends that WHERE.
            sql.Append(ConsultaTitulos());
            if (string.IsNullOrEmpty(valor.Trim()))
            {
                sql.Append(" ORDER BY codigo ");
            }
            else if (EFiltrosPesquisa.NomeCliente.Equals(filtro))
            {
                sql.Append(string.Format(" AND UPPER(razao_social) LIKE '%{0}%' ", EscapeAspas(valor.ToUpper())));
            }
            else if (EFiltrosPesquisa.NumeroColeta.Equals(filtro))
            {
                sql.Append(string.Format(" AND UPPER(numero_ordem_coleta) LIKE '%{0}%' ", EscapeAspas(valor.ToUpper())));
            }
            else if (EFiltrosPesquisa.NumeroDocumento.Equals(filtro))
            {
                // numero_do_documento is matched with LIKE between % signs, so a search for 12
                // matches any document whose text contains 12.
                sql.Append(string.Format(" AND UPPER(numero_do_documento) LIKE '%{0}%' ", EscapeAspas(valor.ToUpper())));
            }
            else if (EFiltrosPesquisa.NomeDoTerceiro.Equals(filtro))
            {
                sql.Append(string.Format(" AND UPPER(nome_emitido) LIKE '%{0}%' ", EscapeAspas(valor.ToUpper())));
            }
            else if (EFiltrosPesquisa.CNPJTerceiro.Equals(filtro))
            {
                sql.Append(string.Format(" AND UPPER(cgc_terceiro) LIKE '%{0}%' ", EscapeAspas(valor.ToUpper())));
            }
            else
            {
                sql.Append(" ORDER BY codigo ");
            }
            ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor(500);

            IList<IContaReceber> contasReceber = new List<IContaReceber>();
            IContaReceber contaReceber = null;

            try
            {
                while (cursor.Proximo())
                {
                    contaReceber = CriadorConceitosContas.CrieContaReceber();
                    // The legacy client mapper loads the client from the Codigo column, one extra
                    // lookup per row. Only the aliased columns of ConsultaTitulos are read, so
                    // fields such as Empresa or TipoDocumento stay unset.
                    contaReceber.Cliente = mapeadorClienteLegado().ObtenhaCliente(cursor.ObtenhaLongo("Codigo"));
                    contaReceber.NumeroOrdemColeta = cursor.ObtenhaLongo("NumOrdColeta");
                    contaReceber.Sequencia = cursor.ObtenhaLongo("NumDoc");
                    contaReceber.NomeEmitido = cursor.ObtenhaString("NomeTerceiro");
                    contaReceber.CnpjTerceiro = cursor.ObtenhaString("CnpjTerceiro");
                    contaReceber.DataVencimento = cursor.ObtenhaData("DataVencimento");
                    contaReceber.NumeroDuplicata = cursor.ObtenhaString("NumDup");
                    contaReceber.NumeroNotaFiscal = cursor.ObtenhaString("NumNF");
                    contaReceber.Observacoes = cursor.ObtenhaString("Descricao");
                    contaReceber.Valor = cursor.ObtenhaDecimal("ValorVencimento");
                    contaReceber.DataEntrada = cursor.ObtenhaData("DataEntrada");

                    contasReceber.Add(contaReceber);
                }
            }
            finally
            {
                if (cursor != null) cursor.Dispose();
            }
            return contasReceber;
        }

        /// <summary>
        /// Reserves the simulation id before the transaction starts and writes it onto the object,
        /// so the item inserts can use it as fk_simulador_media. Header and items commit together.
        /// The id is returned on success and 0 on any failure, including swallowed exceptions.
        /// After a rollback the object keeps the reserved id.
        /// </summary>
        public long SalveSimucaoMediaFinanceira(IMediaFinanceira mediaFinanceira)
        {
            long proximoId = ObtenhaProximoIdSimulacaoMediaFinanceira();

            if (proximoId == 0)
                return 0;

            mediaFinanceira.Identificador = proximoId;

            var sql = new StringBuilder();
            sql.Append(" INSERT INTO tb_simulador_media_financeira ");
            // Juros and ValorTotal use the invariant culture, so the decimal separator is a dot:
            // 2.5 is written as 2.5, not 2,5 as a pt-BR culture would give. A null description
            // becomes '' because string.Format writes null as empty text.
            sql.Append(" (pk_simulador_media, ")
                .Append(" data, ")
                .Append(" descricao, ")
                .Append(" juros, ")
                .Append(" prazo, ")
                .Append(" valor_total) ")
                .Append(" VALUES (")
                .Append(string.Format("{0}, ", mediaFinanceira.Identificador))
                .Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.FormatarComoData(mediaFinanceira.DataSimualacaoMediaFinanceira)))
                .Append(string.Format("'{0}', ", EscapeAspas(mediaFinanceira.Decricao)))
                .Append(string.Format("{0}, ", mediaFinanceira.Juros.ToString(CultureInfo.InvariantCulture)))
                .Append(string.Format("{0}, ", mediaFinanceira.Prazo))
                .Append(string.Format("{0} ", mediaFinanceira.ValorTotal.ToString(CultureInfo.InvariantCulture)))
                .Append(" ); ");


            // The transaction starts only after the SQL text is built. A zero-row header insert or
            // a failed item save rolls back and returns 0.
            InicieTransacao();

            try
            {
                int linhas = ObtenhaComando(sql.ToString()).Execute();
                if (linhas > 0)
                {
                    if (SalvarItensMediaFinaceira(mediaFinanceira))
                    {
                        AceiteTransacao();
                        // The log entry is written after the commit, so it only records
                        // simulations that were saved.
                        CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Adicionada Simulação de Média Financeira " +
                                                       mediaFinanceira.Identificador, GetType().Name);
                        return mediaFinanceira.Identificador;
                    }
                }
                RejeiteTransacao();
                return 0;
            }
            catch (Exception)
            {
                RejeiteTransacao();
                return 0;
            }
        }

        /// <summary>
        /// Writes payment items first, then due-date items. An item with a positive Identificador
        /// is updated, and any other is inserted and given a new id. The first failure stops the
        /// loop and returns false. Neither loop deletes rows, so items missing from the lists keep
        /// their rows in tb_titulos_media.
        /// </summary>
        private bool SalvarItensMediaFinaceira(IMediaFinanceira mediaFinanceira)
        {
            string tipoTitulo = "PAGAMENTO";
            foreach (IItemMediaFinanceira itemMediaFinanceira in mediaFinanceira.ItensPagamento)
            {
                if (itemMediaFinanceira.Identificador > 0)
                {
                    if (!AtualizarItemMediaFinanciera(itemMediaFinanceira, tipoTitulo))
                        return false;
                }
                else
                {
                    if (SalveItemMediaFinanceira(itemMediaFinanceira, mediaFinanceira.Identificador, tipoTitulo) <= 0)
                        return false;
                }
            }

            tipoTitulo = "VENCIMENTO";
            foreach (IItemMediaFinanceira itemMediaFinanceira in mediaFinanceira.ItensVencimento)
            {
                if (itemMediaFinanceira.Identificador > 0)
                {
                    if (!AtualizarItemMediaFinanciera(itemMediaFinanceira, tipoTitulo))
                        return false;
                }
                else
                {
                    if (SalveItemMediaFinanceira(itemMediaFinanceira, mediaFinanceira.Identificador, tipoTitulo) <= 0)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reserves an id from tb_titulos_media_pk_titulo_seq and sets it on the item before
        /// inserting. It returns that id when a row was written and 0 otherwise, and the item keeps
        /// the id even when the insert fails. EhDoFinanceiro is written as the .NET text True or
        /// False, and Descricao is quoted after EscapeAspas.
        /// </summary>
        private long SalveItemMediaFinanceira(IItemMediaFinanceira item, long idSimucao, string tipoTitulo)
        {
            long proximoId = ObtenhaProximoIdTitulosMedia();

            if (proximoId == 0)
                return 0;

            item.Identificador = proximoId;

            var sql = new StringBuilder();
            sql.Append(" INSERT INTO tb_titulos_media ");
            sql.Append(" (pk_titulo, ") 
                .Append(" fk_simulador_media, ")
                .Append(" numero, ")
                .Append(" valor, ")
                .Append(" data_vencimento, ")
                .Append(" media_dias, ")
                .Append(" media_vencimento, ")
                .Append(" tipo, ")
                .Append(" valor_total, ")
                .Append(" oriundo_do_financeiro, ")
                .Append(" prazo_dias, ")
                .Append(" descricao) ")
                .Append(" VALUES (")
                .Append(string.Format("{0},", item.Identificador))
                .Append(string.Format("{0},", idSimucao))
                .Append(string.Format("{0},", item.Numero))
                .Append(string.Format("{0},", item.Valor.ToString(CultureInfo.InvariantCulture)))
                .Append(string.Format("{0},", UtilitarioConstrucaoConsulta.FormatarComoData(item.DataVencimento)))
                .Append(string.Format("{0},", item.MediaDias))
                .Append(string.Format("{0},", UtilitarioConstrucaoConsulta.FormatarComoData(item.MediaVencimento)))
                .Append(string.Format("'{0}',", tipoTitulo))
                .Append(string.Format("{0},", item.ValorTotal.ToString(CultureInfo.InvariantCulture)))
                .Append(string.Format("{0},", item.EhDoFinanceiro))
                .Append(string.Format("{0},", item.Dias))
                .Append(string.Format("'{0}'", EscapeAspas(item.Descricao)))
                .Append(" ); ");

            // The log entry is written whether or not a row was inserted.
            int linhas = ObtenhaComando(sql.ToString()).Execute();
            CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Sanvando titulos média financeira " +
                                           item.Identificador, GetType().Name);
            if (linhas > 0)
            {
                return item.Identificador;
            }
            return 0;
        }

        /// <summary>
        /// Returns the next simulation id from
        /// tb_simulador_media_financeira_pk_simulador_media_seq. It returns 0 only when no row
        /// comes back, which SalveSimucaoMediaFinanceira treats as failure before starting its
        /// transaction.
        /// </summary>
        private long ObtenhaProximoIdSimulacaoMediaFinanceira()
        {
            string sql = "SELECT NEXTVAL('tb_simulador_media_financeira_pk_simulador_media_seq') as proximo_id";
            using (ICursor cursor = ObtenhaComando(sql).ObtenhaCursor(500))
            {
                if (cursor.Proximo())
                {
                    return cursor.ObtenhaInteiro("proximo_id");
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns the next item id. A 0 makes SalveItemMediaFinanceira report failure, which ends
        /// the enclosing save with a rollback.
        /// </summary>
        private long ObtenhaProximoIdTitulosMedia()
        {
            string sql = "SELECT NEXTVAL('tb_titulos_media_pk_titulo_seq') as proximo_titulo";
            using (ICursor cursor = ObtenhaComando(sql).ObtenhaCursor(500))
            {
                if (cursor.Proximo())
                {
                    return cursor.ObtenhaInteiro("proximo_titulo");
                }
            }
            return 0;
        }

        /// <summary>
        /// Updates the header by pk_simulador_media, then saves the items in the same transaction:
        /// items with an id are updated and new ones inserted. A zero-row update, such as an
        /// unknown id, rolls back and returns false, as does any exception.
        /// </summary>
        public bool AltereSimuladorMediaFinanceira(IMediaFinanceira simuladorMedia)
        {
            var sql = new StringBuilder();
            sql.Append(" UPDATE tb_simulador_media_financeira SET ");
            sql.Append(string.Format(" juros = {0}, ", simuladorMedia.Juros.ToString(CultureInfo.InvariantCulture)));
            sql.Append(string.Format(" data = {0}, ", UtilitarioConstrucaoConsulta.FormatarComoData(simuladorMedia.DataSimualacaoMediaFinanceira)));
             sql.Append(string.Format(" descricao = '{0}', ", EscapeAspas(simuladorMedia.Decricao)));
             sql.Append(string.Format(" prazo = '{0}', ", simuladorMedia.Prazo));
             sql.Append(string.Format(" valor_total = '{0}' ", simuladorMedia.ValorTotal.ToString(CultureInfo.InvariantCulture)));
            sql.Append(string.Format("  WHERE pk_simulador_media = {0} ", simuladorMedia.Identificador));

            InicieTransacao();
            try
            {
                var linhas = ObtenhaComando(sql.ToString()).Execute();
                if (linhas > 0)
                {
                    if (SalvarItensMediaFinaceira(simuladorMedia))
                    {
                        AceiteTransacao();
                        CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Alterando Simulação Média Financeira " +
                                                       simuladorMedia.Identificador, GetType().Name);
                        return true;
                    }
                }
                RejeiteTransacao();
                return false;
            }
            catch
            {
                RejeiteTransacao();
                return false;
            }
        }

        /// <summary>
        /// Overwrites each stored column of one item, matched by pk_titulo. tipo is set from the
        /// list the item is in, so moving an item from ItensPagamento to ItensVencimento changes
        /// its tipo on save. Returns false when no row matched.
        /// </summary>
        private bool AtualizarItemMediaFinanciera(IItemMediaFinanceira item, string tipoTitulo)
        {
            var sql = new StringBuilder();
            sql.Append(" UPDATE tb_titulos_media SET ")
                .Append(string.Format("numero = {0}, ", item.Numero))
                .Append(string.Format(" valor = {0}, ", item.Valor.ToString(CultureInfo.InvariantCulture)))
                .Append(string.Format(" data_vencimento = {0}, ", UtilitarioConstrucaoConsulta.FormatarComoData(item.DataVencimento)))
                .Append(string.Format(" media_dias = {0}, ", item.MediaDias))
                .Append(string.Format(" media_vencimento = {0}, ", UtilitarioConstrucaoConsulta.FormatarComoData(item.MediaVencimento)))
                .Append(string.Format(" tipo = '{0}', ", tipoTitulo))
                .Append(string.Format(" valor_total = {0}, ", item.ValorTotal.ToString(CultureInfo.InvariantCulture)))
                .Append(string.Format(" oriundo_do_financeiro = {0}, ", item.EhDoFinanceiro))
                .Append(string.Format(" prazo_dias = {0}, ", item.Dias))
                .Append(string.Format(" descricao = '{0}' ", EscapeAspas(item.Descricao)))
                .Append(string.Format(" WHERE pk_titulo = {0} ", item.Identificador))
                ;

            int linhas = ObtenhaComando(sql.ToString()).Execute();
            CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Atualizando titulos média financeira " +
                                           item.Identificador, GetType().Name);
            if (linhas > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Opens its own connection and transaction, then deletes the simulation's items before the
        /// header the items point to through fk_simulador_media. A header delete that affects no
        /// row rolls back and returns false. Exceptions are rethrown as a plain Exception carrying
        /// only the message, without the original as inner exception.
        /// </summary>
        public bool ExcluaSimuladorMediaFinanceira(IMediaFinanceira simuladorMedia)
        {
            IConexao conexao;
            conexao = GerenteConexao.ObtenhaConexao();
            conexao.InicieTransacao();
            try
            {
                // primeiro excluir os itens
                ExcluirItensMediaFinanceira(simuladorMedia);

                // depois excluir a capa
                string sql = string.Format("DELETE FROM tb_simulador_media_financeira WHERE pk_simulador_media = {0} ", simuladorMedia.Identificador);
                int linhas = ObtenhaComando(sql).Execute();
                if (linhas > 0)
                {
                    conexao.AceiteTransacao();
                    CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Excluindo Simulador Média Financeira " +
                                                   simuladorMedia.Identificador, GetType().Name);
                    return true;
                }
                conexao.RejeiteTransacao();
                return false;
            }
            catch (Exception x)
            {
                conexao.RejeiteTransacao();
                throw new Exception(string.Format("Não foi possível excluir a simulação {0} devido a: {1} ", simuladorMedia, 
                    x.Message));
            }
        }

        /// <summary>
        /// Deletes each item of the simulation. The row count is ignored, so a simulation with no
        /// items passes.
        /// </summary>
        private void ExcluirItensMediaFinanceira(IMediaFinanceira simuladorMedia)
        {
            string sql = string.Format("DELETE FROM tb_titulos_media WHERE fk_simulador_media = {0}",
                                        simuladorMedia.Identificador);
            ObtenhaComando(sql).Execute();
            CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Excluindo todos os itens da simulação " +
                                           simuladorMedia.Identificador, GetType().Name);
        }

        #endregion

        #region Métodos auxiliares

        /// <summary>
        /// These factory wrappers ask the matching creator for a mapper on each call; this class
        /// caches none of them.
        /// </summary>
        private IMapeadorFaturamentoPedido MapeadorFaturamentoPedido()
        {
            return CriadorMapeadoresPedido.CrieMapeadorFaturamento();
        }

        private IMapeadorTipoDocumento ObtenhaMapeadorTipoDocumento()
        {
            return CriadorMapeadoresFormaPagamento.CrieMapeadorTipoDocumento();
        }

        private IMapeadorGrupoItensPedido MapeadorGrupoItensPedido(ETipoPedido tipo)
        {
            return CriadorMapeadoresPedido.CrieMapeadorGrupoItensPedido(tipo);
        }

        private IMapeadorClienteLegado mapeadorClienteLegado()
        {
            return CriadorMapeadorClienteLegado.Crie();
        }

        /// <summary>
        /// Doubles each single quote so text can sit inside a quoted SQL literal, turning d'agua
        /// into d''agua. A null input returns null.
        /// </summary>
        private static string EscapeAspas(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }


        #endregion
    }
}
