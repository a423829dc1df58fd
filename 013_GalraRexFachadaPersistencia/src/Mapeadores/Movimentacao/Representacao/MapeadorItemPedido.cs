/*
 * Reads and writes order items in the itens_de_pedido table, plus the item transfer links in
 * tb_itens_transferencia, by building SQL text and running it through ObtenhaComando. Every item
 * read ends in MontaListaItens or ObtenhaItem, which turn cursor rows into items through
 * MonteItemPedido; that method resolves the linked invoice, box, colour, product and size
 * quantities through other mappers, one lookup each per row. Saving goes through SalvarItens,
 * which updates items that already have a positive Codigo, inserts the others with a code drawn
 * from a database sequence, and only afterwards deletes the items the caller marks as removed.
 * Each item insert or update is followed by saving its quantities through the quantity mapper, and
 * most writes add a log entry. Values are spliced into the SQL as text, with single quotes in
 * string fields doubled by EscapeAspas.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Logisitica;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao.Representacao;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tesouraria;
using GalraRex.PrototipoCriador.Criadores.Metadados;
using GalraRex.PrototipoCriador.Criadores.Metadados.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Valorados;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Enumeradores;
using JalteTia.Persistencia;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Utilitarios;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Movimentacao.Representacao
{
	/// <summary>
	/// Keeps no fields: every collaborating mapper is obtained through the factory helpers at the
	/// end of the class on each call, so an instance carries nothing from one call to the next.
	/// </summary>
	public class MapeadorItemPedido : MapeadorAbstrato, IMapeadorItemPedido
	{
		/// <summary>
		/// Left empty because the class has no fields to prepare.
		/// </summary>
		protected override void iniciar()
		{

		}

		/// <summary>
		/// Overload for saves with no removed items; the empty list makes ExcluirItensEliminados
		/// return at once, so no DELETE runs.
		/// </summary>
		public bool SalvarItens(IPedido pedido)
		{
			return SalvarItens(pedido, new List<IItemPedido>());
		}

		/// <summary>
		/// Walks pedido.Itens in order and returns false at the first item that fails. No
		/// transaction is opened here, so items written before the failure stay written and the
		/// removed items are not deleted. Returns true only when every item was saved and the
		/// removals ran.
		/// </summary>
		public bool SalvarItens(IPedido pedido, IList<IItemPedido> itensExcluidos)
		{
			foreach (IItemPedido itemPedido in pedido.Itens)
			{
				// A positive Codigo marks a row that already exists: an item loaded with Codigo 42
				// is updated, while a newly built item with Codigo 0 is inserted and gets its code
				// from the sequence.
				if (itemPedido.Codigo > 0)
				{
					if (!AtualizarItem(itemPedido))
						return false;
				}
				else
				{
					// SalvarItem returns the new code, or 0 when no code was obtained, the INSERT
					// touched no row, or saving the quantities failed.
					if (SalvarItem(itemPedido) <= 0)
						return false;
				}
			}

			// Runs last, so removed items are deleted only after every current item was saved
			// successfully.
			ExcluirItensEliminados(pedido, itensExcluidos);

			return true;
		}

		/// <summary>
		/// Collects the Codigo of each item in list order, duplicates included; callers join the
		/// result with commas for an IN (...) clause.
		/// </summary>
		private IList<long> ObtenhaListaCodigosItens(IList<IItemPedido> itens)
		{
			IList<long> codigosItens = new List<long>();

			foreach (IItemPedido itemPedido in itens)
			{
				codigosItens.Add(itemPedido.Codigo);
			}

			return codigosItens;
		}

		/// <summary>
		/// Takes ownership of the cursor and disposes of it after reading every row, so callers
		/// must not use it afterwards. An empty result gives an empty list, never null.
		/// </summary>
		private IList<IItemPedido> MontaListaItens(ICursor cursor)
		{
			IList<IItemPedido> itens = new List<IItemPedido>();

			using (cursor)
			{
				// Each row triggers MonteItemPedido, which runs its own lookups for invoice, box,
				// colour, product and quantities, so a list of n items costs several extra queries
				// per item.
				while (cursor.Proximo())
				{
					itens.Add(MonteItemPedido(cursor));
				}
			}

			return itens;
		}

		/// <summary>
		/// Removes the size quantities of the order's items first and then every item row of the
		/// order.
		/// </summary>
		public void ExcluirItens(long idPedido)
		{
			MapeadorQuantidade().ExcluirQuantidades(idPedido);
			ExcluirItensPedido(idPedido);
		}

		/// <summary>
		/// Builds the query with string.Format, reads the first row and maps it; the cursor is
		/// disposed of when the method returns.
		/// </summary>
		public IItemPedido ObtenhaItem(long idItem)
		{
			string consulta = "SELECT * FROM itens_de_pedido WHERE codigo = {0}";

			using (ICursor cursor = ObtenhaComando(string.Format(consulta, idItem)).ObtenhaCursor())
			{
				cursor.Proximo();

				return MonteItemPedido(cursor);
			}
		}

		/// <summary>
		/// Maps the current cursor row into a new item. Codigo is read before anything else because
		/// the quantities at the end are loaded by it. The two flag columns are read as text and
		/// parsed with Boolean.Parse, which accepts only "True" or "False" in any letter case and
		/// throws FormatException for any other text.
		/// </summary>
		private IItemPedido MonteItemPedido(ICursor cursor)
		{
			IItemPedido item = CriadorConceitosPedido.CrieItemPedido();
			item.Codigo = cursor.ObtenhaLongo("codigo");
			// Each foreign key here becomes a full object through its own mapper, one query per
			// lookup.
			item.NotaFiscal = MapeadorNotaFiscal().ObtenhaNotaFiscal(cursor.ObtenhaLongo("id_nota_fiscal"));
			item.Caixa = MapeadorCaixa().ObtenhaCaixa(cursor.ObtenhaLongo("codigo_caixa"));
			item.Cor = MapeadorCor().ObtenhaCor(cursor.ObtenhaLongo("codigo_cor"));
			item.Produto = MapeadorProdutoGrade().ObtenhaProduto(cursor.ObtenhaString("codigo_produto"));
			// Situacao and the four adjustment Tipo values are looked up from their stored numeric
			// ids through EnumeradorAbstrato.ObtenhaItem.
			item.Situacao = EnumeradorAbstrato<ESituacaoPedido>.ObtenhaItem(cursor.ObtenhaLongo("codigo_situacao"));
			// Each of the four price adjustments gets a fresh object from the factory before its
			// type and value are set, so items read from different rows never share an adjustment
			// object.
			item.AcrescimoVenda = CriadorConceitosFinanceiro.CrieDescontoAcrescimo();
			item.AcrescimoVenda.Tipo = EnumeradorAbstrato<ETipoDesconto>.ObtenhaItem(cursor.ObtenhaLongo("tipo_acrescimo_preco_venda_unitario"));
			item.AcrescimoVenda.Valor = cursor.ObtenhaDecimal("acrescimo_preco_venda_unitario");
			item.AcrescimoCompra = CriadorConceitosFinanceiro.CrieDescontoAcrescimo();
			item.AcrescimoCompra.Tipo = EnumeradorAbstrato<ETipoDesconto>.ObtenhaItem(cursor.ObtenhaLongo("tipo_acrescimo_preco_compra_unitario"));
			item.AcrescimoCompra.Valor = cursor.ObtenhaDecimal("acrescimo_preco_compra_unitario");
			item.DescontoVenda = CriadorConceitosFinanceiro.CrieDescontoAcrescimo();
			item.DescontoVenda.Tipo = EnumeradorAbstrato<ETipoDesconto>.ObtenhaItem(cursor.ObtenhaLongo("tipo_desconto_preco_venda_unitario"));
			item.DescontoVenda.Valor = cursor.ObtenhaDecimal("desconto_preco_venda_unitario");
			item.DescontoCompra = CriadorConceitosFinanceiro.CrieDescontoAcrescimo();
			item.DescontoCompra.Tipo = EnumeradorAbstrato<ETipoDesconto>.ObtenhaItem(cursor.ObtenhaLongo("tipo_desconto_preco_compra_unitario"));
			item.DescontoCompra.Valor = cursor.ObtenhaDecimal("desconto_preco_compra_unitario");
			// Only the order id is stored here; the Pedido property is not filled by this method,
			// and SalvarItem reads Pedido, so an item loaded here needs Pedido set before it can
			// be inserted.
			item.CodigoPedido = cursor.ObtenhaLongo("id_pedido");
			item.Observacoes = cursor.ObtenhaString("observacoes");
			item.DataPrevisaoEntrega = cursor.ObtenhaData("data_previsao_entrega");
			item.DataColeta = cursor.ObtenhaData("data_coleta");
			item.Impresso = Boolean.Parse(cursor.ObtenhaString("impresso"));
			item.PrecoUnitarioVenda = cursor.ObtenhaDecimal("preco_unitario_venda_bruto");
			item.PrecoUnitarioCompra = cursor.ObtenhaDecimal("preco_unitario_compra_bruto");
			item.Quantidades = MapeadorQuantidade().ObterQuantidades(item.Codigo);
			item.UltimaMudancaSituacaoManual = Boolean.Parse(cursor.ObtenhaString("ultima_mudanca_de_situacao_manual"));
			return item;
		}

		/// <summary>
		/// Returns extra joins only when the Marca filter is present, chaining product,
		/// characteristics and manufacturer so that IncluirCriteriosConsulta can refer to the FAB
		/// alias. A null or empty dictionary yields an empty string, leaving the base query
		/// unchanged.
		/// </summary>
		private string IncluirJuncoesCriteriosConsulta(IDictionary<EFiltrosPesquisa, ValoresPesquisa> filtrosValores)
		{
			if (filtrosValores == null || filtrosValores.Count == 0)
				return "";

			StringBuilder juncoes = new StringBuilder();

			if (filtrosValores.Keys.Contains(EFiltrosPesquisa.Marca))
			{
				juncoes.Append(" INNER JOIN produto PRD ");
				juncoes.Append(" ON ITM.codigo_produto = PRD.codigo ");
				juncoes.Append(" INNER JOIN cadastro_caracteristica CDC ");
				juncoes.Append(" ON CDC.codigo_produto = PRD.codigo ");
				juncoes.Append(" LEFT JOIN cadastro_fabricante FAB ");
				juncoes.Append(" ON CDC.codigo_fabricante = FAB.codigo ");
			}
			return juncoes.ToString();
		}

		/// <summary>
		/// Adds one AND clause per recognised filter; only Marca is recognised and every other key
		/// is ignored. Example: Criterio "abc" becomes AND UPPER(FAB.nome_fabricante) LIKE '%ABC%',
		/// a case-insensitive substring match. The clause uses the FAB alias, so it only works
		/// together with the joins from IncluirJuncoesCriteriosConsulta.
		/// </summary>
		private string IncluirCriteriosConsulta(IDictionary<EFiltrosPesquisa, ValoresPesquisa> filtrosValores)
		{
			if (filtrosValores == null || filtrosValores.Count == 0)
				return "";

			StringBuilder filtros = new StringBuilder();

			foreach (EFiltrosPesquisa filtro in filtrosValores.Keys)
			{
				if (filtro.Equals(EFiltrosPesquisa.Marca))
					filtros.Append(string.Format(" AND UPPER(FAB.nome_fabricante) LIKE '%{0}%' ", EscapeAspas(filtrosValores[filtro].Criterio.ToUpper())));
			}

			return filtros.ToString();
		}

		/// <summary>
		/// Loads every item of the order with no filters.
		/// </summary>
		public IList<IItemPedido> ObterItens(long idPedido)
		{
			return ObterItens(idPedido, new Dictionary<EFiltrosPesquisa, ValoresPesquisa>());
		}

		/// <summary>
		/// Appends SELECT, joins, WHERE and filter clauses in that order; the order matters because
		/// the joins must precede WHERE and each filter clause starts with AND and must follow it.
		/// </summary>
		public IList<IItemPedido> ObterItens(long idPedido, IDictionary<EFiltrosPesquisa, ValoresPesquisa> filtrosValores)
		{
			StringBuilder selecao = new StringBuilder();
			selecao.Append(ConsultaBase())
				   .Append(IncluirJuncoesCriteriosConsulta(filtrosValores))
				   .Append(string.Format(" WHERE id_pedido = {0} ", idPedido))
				   .Append(IncluirCriteriosConsulta(filtrosValores));

			ICursor cursor = ObtenhaComando(selecao.ToString()).ObtenhaCursor(1000);

			return MontaListaItens(cursor);
		}

		/// <summary>
		/// Finds items of the given orders that have at least one size quantity in the given grade,
		/// going from items to size rows to grade movements to the grade. DISTINCT removes the
		/// repeats produced when one item has several matching sizes. The order mapper builds the
		/// comma-separated list of order ids for the IN clause.
		/// </summary>
		public IList<IItemPedido> ObterItensPorGrade(IList<IPedido> pedidos, IGrade grade)
		{
			IMapeadorPedido mapeador = CriadorMapeadoresPedido.CrieMapeadorPedido();
			string codigosPedidos = mapeador.ObtemListaCodigosDePedidos(pedidos);

			StringBuilder selecao = new StringBuilder();
			// The selected columns match those MonteItemPedido reads, so rows from this query map
			// the same way as ConsultaBase rows.
			selecao.Append(" SELECT DISTINCT ITM.codigo, ITM.id_pedido, ITM.id_nota_fiscal, ITM.codigo_caixa,   ");
			selecao.Append("        ITM.codigo_cor, ITM.codigo_produto, ITM.codigo_situacao,  ");
			selecao.Append("        ITM.tipo_desconto_preco_venda_unitario, ITM.tipo_desconto_preco_compra_unitario, ");
			selecao.Append("        ITM.observacoes, ITM.data_previsao_entrega, ITM.data_coleta,  ");
			selecao.Append("        ITM.impresso, ITM.preco_unitario_venda_bruto, ITM.desconto_preco_venda_unitario, ITM.preco_unitario_compra_bruto,  ");
			selecao.Append("        ITM.desconto_preco_compra_unitario, ITM.ultima_mudanca_de_situacao_manual,  ");
			selecao.Append("        ITM.tipo_acrescimo_preco_venda_unitario, ITM.tipo_acrescimo_preco_compra_unitario,  ");
			selecao.Append("        ITM.acrescimo_preco_venda_unitario, ITM.acrescimo_preco_compra_unitario  ");
			selecao.Append(" FROM pedidos AS PED  ");
			selecao.Append(" INNER JOIN itens_de_pedido ITM   ");
			selecao.Append(" 	ON ITM.id_pedido = PED.id  ");
			selecao.Append(" INNER JOIN tamanhos_itens_de_pedido TIDP ");
			selecao.Append(" 	ON TIDP.codigo_item_de_pedido = ITM.codigo ");
			selecao.Append(" INNER JOIN movimento_grade MOVG ");
			selecao.Append(" 	ON MOVG.codigo = TIDP.codigo_tamanho ");
			selecao.Append(" INNER JOIN cad_grade GRD ");
			selecao.Append(" 	ON GRD.grade_id = MOVG.movg_cadg_id ");
			selecao.Append(string.Format(" WHERE PED.id in ({0}) ", codigosPedidos));
			selecao.Append(string.Format(" AND GRD.grade_id = {0} ", grade.Id));

			ICursor cursor = ObtenhaComando(selecao.ToString()).ObtenhaCursor(1000);

			return MontaListaItens(cursor);
		}

		/// <summary>
		/// Returns the items of one purchase order that are in Entregue situation, whose product's
		/// supplier is the group's Fornecedor, and whose invoice link matches the group. The LEFT
		/// JOIN on notas_fiscais keeps items with no invoice, so the IS NULL branch below can match
		/// them.
		/// </summary>
		public IList<IItemPedido> ObterItensFaturaveis(IGrupoItensPedidoFornecedor grupoItens)
		{
			StringBuilder selecao = new StringBuilder();
			selecao.Append(" SELECT DISTINCT ITM.codigo, ITM.id_pedido, ");
			selecao.Append(" ITM.id_nota_fiscal, ITM.codigo_caixa,  ");
			selecao.Append(" ITM.codigo_cor, ITM.codigo_produto, ITM.codigo_situacao, ");
			selecao.Append(" ITM.tipo_desconto_preco_venda_unitario, ");
			selecao.Append(" ITM.tipo_desconto_preco_compra_unitario, ");
			selecao.Append(" ITM.observacoes, ITM.data_previsao_entrega, ITM.data_coleta, ");
			selecao.Append(" ITM.impresso, ITM.preco_unitario_venda_bruto, ");
			selecao.Append(" ITM.desconto_preco_venda_unitario, ITM.preco_unitario_compra_bruto, ");
			selecao.Append(" ITM.desconto_preco_compra_unitario, ITM.ultima_mudanca_de_situacao_manual, ");
			selecao.Append(" ITM.tipo_acrescimo_preco_venda_unitario, ");
			selecao.Append(" ITM.tipo_acrescimo_preco_compra_unitario, ");
			selecao.Append(" ITM.acrescimo_preco_venda_unitario, ");
			selecao.Append(" ITM.acrescimo_preco_compra_unitario ");
			selecao.Append(" FROM pedidos AS PED ");
			selecao.Append(" INNER JOIN itens_de_pedido ITM ");
			selecao.Append(" ON ITM.id_pedido = PED.id ");
			selecao.Append(" LEFT JOIN notas_fiscais NFC ");
			selecao.Append(" ON ITM.id_nota_fiscal = NFC.id ");
			selecao.Append(" INNER JOIN produto PRD ");
			selecao.Append(" ON ITM.codigo_produto = PRD.codigo ");
			selecao.Append(" INNER JOIN cadastro_caracteristica CDC ");
			selecao.Append(" ON CDC.codigo_produto = PRD.codigo ");
			selecao.Append(" LEFT JOIN fornecedor FRN ");
			selecao.Append(" ON CDC.codigo_fornecedor = FRN.codigo ");
			selecao.Append(string.Format(" WHERE PED.codigo_tipo_de_pedido = {0} ", ETipoPedido.Compra.Id));
			selecao.Append(string.Format(" AND PED.id = {0} ", grupoItens.Pedido.Identificador));
			selecao.Append(string.Format(" AND FRN.codigo = {0} ", grupoItens.Fornecedor.Codigo));
			selecao.Append(string.Format(" AND ITM.codigo_situacao = {0} ", ESituacaoPedido.Entregue.Id));

			// With an invoice in the group, only items already tied to it are returned; without
			// one, only items with no invoice.
			if (grupoItens.NotaFiscal != null)
				selecao.Append(string.Format(" AND NFC.id = {0} ", grupoItens.NotaFiscal.Identificador));
			else
				selecao.Append(" AND NFC.id IS NULL ");

			ICursor cursor = ObtenhaComando(selecao.ToString()).ObtenhaCursor(1000);

			return MontaListaItens(cursor);
		}

		/// <summary>
		/// Same selection for sales orders: Venda type, Entregue situation and the group's order,
		/// with no supplier condition. The INNER JOIN on cliente drops orders whose codigo_cliente
		/// matches no client row.
		/// </summary>
		public IList<IItemPedido> ObterItensFaturaveis(IGrupoItensPedidoCliente grupoItens)
		{
			StringBuilder selecao = new StringBuilder();
			selecao.Append(" SELECT DISTINCT ITM.codigo, ITM.id_pedido, ");
			selecao.Append(" ITM.id_nota_fiscal, ITM.codigo_caixa, ");
			selecao.Append(" ITM.codigo_cor, ITM.codigo_produto, ITM.codigo_situacao, ");
			selecao.Append(" ITM.tipo_desconto_preco_venda_unitario, ");
			selecao.Append(" ITM.tipo_desconto_preco_compra_unitario, ");
			selecao.Append(" ITM.observacoes, ITM.data_previsao_entrega, ITM.data_coleta, ");
			selecao.Append(" ITM.impresso, ITM.preco_unitario_venda_bruto, ");
			selecao.Append(" ITM.desconto_preco_venda_unitario, ITM.preco_unitario_compra_bruto, ");
			selecao.Append(" ITM.desconto_preco_compra_unitario, ITM.ultima_mudanca_de_situacao_manual, ");
			selecao.Append(" ITM.tipo_acrescimo_preco_venda_unitario, ");
			selecao.Append(" ITM.tipo_acrescimo_preco_compra_unitario, ");
			selecao.Append(" ITM.acrescimo_preco_venda_unitario, ");
			selecao.Append(" ITM.acrescimo_preco_compra_unitario ");
			selecao.Append(" FROM pedidos AS PED ");
			selecao.Append(" INNER JOIN cliente CLI ");
			selecao.Append(" ON PED.codigo_cliente = CLI.codigo ");
			selecao.Append(" INNER JOIN itens_de_pedido ITM ");
			selecao.Append(" ON ITM.id_pedido = PED.id ");
			selecao.Append(" LEFT JOIN notas_fiscais NFC ");
			selecao.Append(" ON ITM.id_nota_fiscal = NFC.id ");
			selecao.Append(string.Format(" WHERE PED.codigo_tipo_de_pedido = {0} ", ETipoPedido.Venda.Id));
			selecao.Append(string.Format(" AND ITM.codigo_situacao = {0} ", ESituacaoPedido.Entregue.Id));
			selecao.Append(string.Format(" AND PED.id = {0} ", grupoItens.Pedido.Identificador));

			if (grupoItens.NotaFiscal != null)
				selecao.Append(string.Format(" AND NFC.id = {0} ", grupoItens.NotaFiscal.Identificador));
			else
				selecao.Append(" AND NFC.id IS NULL ");

			ICursor cursor = ObtenhaComando(selecao.ToString()).ObtenhaCursor(1000);

			return MontaListaItens(cursor);
		}

		/// <summary>
		/// Column list used by ObterItens. It names every column MonteItemPedido reads and aliases
		/// the table as ITM, which the Marca joins and filters rely on. A column added to
		/// MonteItemPedido must also be added here and to the four hand-written SELECT lists in
		/// this class.
		/// </summary>
		private string ConsultaBase()
		{
			StringBuilder consulta = new StringBuilder();
			consulta.Append(" SELECT ITM.codigo, ITM.id_pedido, ITM.id_nota_fiscal, ITM.codigo_caixa, ");
			consulta.Append(" ITM.codigo_cor, ITM.codigo_produto, ITM.codigo_situacao, ");
			consulta.Append(" ITM.tipo_desconto_preco_venda_unitario, ITM.tipo_desconto_preco_compra_unitario, ");
			consulta.Append(" ITM.observacoes, ITM.data_previsao_entrega, ITM.data_coleta, ");
			consulta.Append(" ITM.impresso, ITM.preco_unitario_venda_bruto, ");
			consulta.Append(" ITM.desconto_preco_venda_unitario, ITM.preco_unitario_compra_bruto, ");
			consulta.Append(" ITM.desconto_preco_compra_unitario, ITM.ultima_mudanca_de_situacao_manual, ");
			consulta.Append(" ITM.tipo_acrescimo_preco_venda_unitario, ");
			consulta.Append(" ITM.tipo_acrescimo_preco_compra_unitario, ");
			consulta.Append(" ITM.acrescimo_preco_venda_unitario, ");
			consulta.Append(" ITM.acrescimo_preco_compra_unitario ");
			consulta.Append(" FROM itens_de_pedido ITM ");
			return consulta.ToString();
		}

		/// <summary>
		/// Deletes every item row of the order in one statement and logs it; ExcluirItens calls it
		/// after the quantities are removed.
		/// </summary>
		private void ExcluirItensPedido(long idPedido)
		{
			string comando = "DELETE FROM itens_de_pedido WHERE id_pedido = " + idPedido;
			ObtenhaComando(comando).Execute();
			CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog(
				"Excluindo todos os itens do pedido " + idPedido,
				GetType().Name);
		}

		/// <summary>
		/// Rewrites every column of the row from the item's current state, matched by Codigo.
		/// NotaFiscal may be null and is written as SQL null; Caixa, Cor, Produto, Situacao and the
		/// four adjustment objects must be set. Returns true only when a row was updated and its
		/// quantities were saved; the log entry is written in either case.
		/// </summary>
		private bool AtualizarItem(IItemPedido item)
		{
			StringBuilder comando = new StringBuilder();
			comando.Append(" UPDATE itens_de_pedido SET ");
			comando.Append(string.Format("id_nota_fiscal = {0}, ", item.NotaFiscal != null ? item.NotaFiscal.Identificador.ToString() : "null"));
			comando.Append(string.Format("codigo_caixa = {0}, ", item.Caixa.Codigo));
			comando.Append(string.Format("codigo_cor = {0}, ", item.Cor.Codigo));
			// Text values are quoted and passed through EscapeAspas, so a'b is written as 'a''b'.
			comando.Append(string.Format("codigo_produto = '{0}', ", EscapeAspas(item.Produto.Codigo)));
			comando.Append(string.Format("codigo_situacao = {0}, ", item.Situacao.Id));
			comando.Append(string.Format("tipo_desconto_preco_venda_unitario = {0}, ", item.DescontoVenda.Tipo.Id));
			comando.Append(string.Format("tipo_desconto_preco_compra_unitario = {0}, ", item.DescontoCompra.Tipo.Id));
			comando.Append(string.Format("tipo_acrescimo_preco_venda_unitario = {0}, ", item.AcrescimoVenda.Tipo.Id));
			comando.Append(string.Format("tipo_acrescimo_preco_compra_unitario = {0}, ", item.AcrescimoCompra.Tipo.Id));
			// A null Observacoes stays null through EscapeAspas and string.Format renders null as
			// nothing, so the column is written as the empty literal ''.
			comando.Append(string.Format("observacoes = '{0}', ", EscapeAspas(item.Observacoes)));
			comando.Append(string.Format("data_previsao_entrega = {0}, ", UtilitarioConstrucaoConsulta.FormatarComoData(item.DataPrevisaoEntrega)));
			comando.Append(string.Format("data_coleta = {0}, ", UtilitarioConstrucaoConsulta.FormatarComoData(item.DataColeta)));
			comando.Append(string.Format("impresso = {0}, ", UtilitarioConstrucaoConsulta.Formatar(item.Impresso)));
			comando.Append(string.Format("preco_unitario_venda_bruto = {0}, ", UtilitarioConstrucaoConsulta.Formatar(item.PrecoUnitarioVenda)));
			comando.Append(string.Format("desconto_preco_venda_unitario = {0}, ", UtilitarioConstrucaoConsulta.Formatar(item.DescontoVenda.Valor)));
			comando.Append(string.Format("acrescimo_preco_venda_unitario = {0}, ", UtilitarioConstrucaoConsulta.Formatar(item.AcrescimoVenda.Valor)));
			comando.Append(string.Format("preco_unitario_compra_bruto = {0}, ", UtilitarioConstrucaoConsulta.Formatar(item.PrecoUnitarioCompra)));
			comando.Append(string.Format("desconto_preco_compra_unitario = {0}, ", UtilitarioConstrucaoConsulta.Formatar(item.DescontoCompra.Valor)));
			comando.Append(string.Format("acrescimo_preco_compra_unitario = {0}, ", UtilitarioConstrucaoConsulta.Formatar(item.AcrescimoCompra.Valor)));
			comando.Append(string.Format("ultima_mudanca_de_situacao_manual = {0} ", UtilitarioConstrucaoConsulta.Formatar(item.UltimaMudancaSituacaoManual)));
			comando.Append(string.Format("WHERE codigo = {0} ", item.Codigo));

			int nLinhas = ObtenhaComando(comando.ToString()).Execute();

			CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog(
				"Atualizando ItemPedido " + item,
				GetType().Name);

			// Quantities are saved only after the row update matched; if saving them fails the
			// method returns false although the item row has already changed.
			if (nLinhas > 0)
			{
				if (!MapeadorQuantidade().SalvarQuantidades(item))
					return false;

				return true;
			}

			return false;
		}

		/// <summary>
		/// Points every item of the group at the group's invoice, or clears the link with null, in
		/// one UPDATE over the item codes. Returns true when at least one row changed, not
		/// necessarily all of them. The log shows the invoice Numero rather than its id.
		/// </summary>
		public bool AtualizeNotasFiscais(IGrupoItensPedido grupoItens)
		{
			IList<long> codigosItens = ObtenhaListaCodigosItens(grupoItens.Itens);

			StringBuilder comando = new StringBuilder();
			comando.Append(" UPDATE itens_de_pedido ");
			comando.Append(string.Format(" SET id_nota_fiscal = {0} ", grupoItens.NotaFiscal != null ? grupoItens.NotaFiscal.Identificador.ToString() : "null"));
			comando.Append(string.Format(" WHERE codigo IN ({0}); ", UtilitarioGeral.ObtenhaValoresSeparadosPorVirgula(codigosItens)));

			int nLinhas = ObtenhaComando(comando.ToString()).Execute();

			CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog(
				"Atualizando Notas Fiscais " + (grupoItens.NotaFiscal != null ? grupoItens.NotaFiscal.Numero.ToString() : "null"),
				GetType().Name);

			return nLinhas > 0;
		}

		/// <summary>
		/// Changes only the situation column of one item; quantities and prices are untouched, and
		/// the log records the new situation's description. Returns true when the code matched a
		/// row.
		/// </summary>
		public bool AtualizarSituacaoItem(long codigoItem, ESituacaoPedido situacao)
		{
			StringBuilder comando = new StringBuilder();
			comando.Append(" UPDATE itens_de_pedido SET ");
			comando.Append(string.Format(" codigo_situacao = {0} ", situacao.Id));
			comando.Append(string.Format(" WHERE codigo = {0} ", codigoItem));

			int nLinhas = ObtenhaComando(comando.ToString()).Execute();

			CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog(
				"Atualizando situação item " + codigoItem + " - " + situacao.Descricao,
				GetType().Name);

			if (nLinhas > 0)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Lists a purchase group's items by order, product supplier and invoice link, without the
		/// Entregue condition used by ObterItensFaturaveis. The INNER JOIN on fornecedor drops
		/// items whose product has no supplier.
		/// </summary>
		public IList<IItemPedido> ObterItens(IGrupoItensPedidoFornecedor grupoItens)
		{
			StringBuilder selecao = new StringBuilder();
			selecao.Append(" SELECT DISTINCT ITM.codigo, ITM.id_pedido, ");
			selecao.Append(" ITM.id_nota_fiscal, ITM.codigo_caixa, ");
			selecao.Append(" ITM.codigo_cor, ITM.codigo_produto, ITM.codigo_situacao, ");
			selecao.Append(" ITM.tipo_desconto_preco_venda_unitario, ");
			selecao.Append(" ITM.tipo_desconto_preco_compra_unitario, ");
			selecao.Append(" ITM.observacoes, ITM.data_previsao_entrega, ITM.data_coleta, ");
			selecao.Append(" ITM.impresso, ITM.preco_unitario_venda_bruto, ");
			selecao.Append(" ITM.desconto_preco_venda_unitario, ITM.preco_unitario_compra_bruto, ");
			selecao.Append(" ITM.desconto_preco_compra_unitario, ITM.ultima_mudanca_de_situacao_manual, ");
			selecao.Append(" ITM.tipo_acrescimo_preco_venda_unitario, ");
			selecao.Append(" ITM.tipo_acrescimo_preco_compra_unitario, ");
			selecao.Append(" ITM.acrescimo_preco_venda_unitario, ");
			selecao.Append(" ITM.acrescimo_preco_compra_unitario ");
			selecao.Append(" FROM pedidos PED ");
			selecao.Append(" INNER JOIN itens_de_pedido ITM ");
			selecao.Append(" ON PED.id = ITM.id_pedido ");
			selecao.Append(" INNER JOIN produto PRD ");
			selecao.Append(" ON ITM.codigo_produto = PRD.codigo ");
			selecao.Append(" INNER JOIN cadastro_caracteristica CDC ");
			selecao.Append(" ON CDC.codigo_produto = PRD.codigo ");
			selecao.Append(" LEFT JOIN cadastro_fabricante FAB ");
			selecao.Append(" ON CDC.codigo_fabricante = FAB.codigo ");
			selecao.Append(" INNER JOIN fornecedor FRN ");
			selecao.Append(" ON CDC.codigo_fornecedor = FRN.codigo ");
			selecao.Append(string.Format(" WHERE PED.id = {0} ", grupoItens.Pedido.Identificador));
			selecao.Append(string.Format(" AND FRN.codigo = {0} ", grupoItens.Fornecedor.Codigo));
			// SQL needs IS NULL rather than = null: with no invoice the clause reads AND
			// ITM.id_nota_fiscal is null, while with invoice id 7 it reads AND ITM.id_nota_fiscal
			// = 7.
			selecao.Append(string.Format(" AND ITM.id_nota_fiscal {0} ", grupoItens.NotaFiscal == null ? "is null" : string.Format(" = {0}", grupoItens.NotaFiscal.Identificador)));

			ICursor cursor = ObtenhaComando(selecao.ToString()).ObtenhaCursor(1000);

			return MontaListaItens(cursor);
		}

		/// <summary>
		/// Deletes the quantities of the removed items first and then their rows. The id_pedido
		/// condition limits the DELETE to the given order, so a code belonging to another order
		/// removes nothing. An empty list returns before any query runs.
		/// </summary>
		private void ExcluirItensEliminados(IPedido pedido, IList<IItemPedido> itensExcluidos)
		{
			if (itensExcluidos.Count == 0)
				return;

			MapeadorQuantidade().ExcluirQuantidadesEliminadas(pedido, itensExcluidos);

			IList<long> codigosItens = ObtenhaListaCodigosItens(itensExcluidos);

			StringBuilder comando = new StringBuilder();
			comando.Append(" DELETE FROM itens_de_pedido ");
			comando.Append(string.Format(" WHERE codigo IN ({0}) ", UtilitarioGeral.ObtenhaValoresSeparadosPorVirgula(codigosItens)));
			comando.Append(string.Format(" AND id_pedido = {0} ", pedido.Identificador));

			ObtenhaComando(comando.ToString()).Execute();

			CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog(
				"Excluindo itens do pedido " + pedido + " itens " + UtilitarioGeral.ObtenhaValoresSeparadosPorVirgula(codigosItens),
				GetType().Name);
		}

		/// <summary>
		/// Takes the next sequence value, stores it on the item and then inserts the row. Returns
		/// that code, or 0 if no code was obtained, the INSERT touched no row, or saving the
		/// quantities failed; in the last two cases item.Codigo already holds the new code.
		/// </summary>
		private long SalvarItem(IItemPedido item)
		{
			long codigo = ObtenhaProximoCodigo();

			// Zero is what ObtenhaProximoCodigo returns when the sequence query yields no row;
			// nothing is inserted then.
			if (codigo == 0)
				return 0;

			item.Codigo = codigo;

			StringBuilder comando = new StringBuilder();
			// The VALUES below follow this column list one for one, including
			// ultima_mudanca_de_situacao_manual sitting between the purchase price and the
			// purchase discount; editing one list without the other shifts every later value into
			// the wrong column.
			comando.Append(" INSERT INTO itens_de_pedido ( ");
			comando.Append(" codigo, ");
			comando.Append(" id_pedido, ");
			comando.Append(" id_nota_fiscal, ");
			comando.Append(" codigo_caixa, ");
			comando.Append(" codigo_cor, ");
			comando.Append(" codigo_produto, ");
			comando.Append(" codigo_situacao, ");
			comando.Append(" tipo_desconto_preco_venda_unitario, ");
			comando.Append(" tipo_acrescimo_preco_venda_unitario, ");
			comando.Append(" tipo_desconto_preco_compra_unitario, ");
			comando.Append(" tipo_acrescimo_preco_compra_unitario, ");
			comando.Append(" observacoes, ");
			comando.Append(" data_previsao_entrega, ");
			comando.Append(" data_coleta, ");
			comando.Append(" impresso, ");
			comando.Append(" preco_unitario_venda_bruto, ");
			comando.Append(" desconto_preco_venda_unitario, ");
			comando.Append(" acrescimo_preco_venda_unitario, ");
			comando.Append(" preco_unitario_compra_bruto, ");
			comando.Append(" ultima_mudanca_de_situacao_manual, ");
			comando.Append(" desconto_preco_compra_unitario, ");
			comando.Append(" acrescimo_preco_compra_unitario) ");
			comando.Append(" VALUES ( ");
			comando.Append(string.Format("{0}, ", item.Codigo));
			// The order id comes from item.Pedido, so a new item must have Pedido set.
			comando.Append(string.Format("{0}, ", item.Pedido.Identificador));
			comando.Append(string.Format("{0}, ", item.NotaFiscal != null ? item.NotaFiscal.Identificador.ToString() : "null"));
			comando.Append(string.Format("{0}, ", item.Caixa.Codigo));
			comando.Append(string.Format("{0}, ", item.Cor.Codigo));
			comando.Append(string.Format("'{0}', ", EscapeAspas(item.Produto.Codigo)));
			comando.Append(string.Format("{0}, ", item.Situacao.Id));
			comando.Append(string.Format("{0}, ", item.DescontoVenda.Tipo.Id));
			comando.Append(string.Format("{0}, ", item.AcrescimoVenda.Tipo.Id));
			comando.Append(string.Format("{0}, ", item.DescontoCompra.Tipo.Id));
			comando.Append(string.Format("{0}, ", item.AcrescimoCompra.Tipo.Id));
			comando.Append(string.Format("'{0}', ", EscapeAspas(item.Observacoes)));
			comando.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.FormatarComoData(item.DataPrevisaoEntrega)));
			comando.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.FormatarComoData(item.DataColeta)));
			comando.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(item.Impresso)));
			comando.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(item.PrecoUnitarioVenda)));
			comando.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(item.DescontoVenda.Valor)));
			comando.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(item.AcrescimoVenda.Valor)));
			comando.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(item.PrecoUnitarioCompra)));
			comando.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(item.UltimaMudancaSituacaoManual)));
			comando.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(item.DescontoCompra.Valor)));
			comando.Append(string.Format("{0}); ", UtilitarioConstrucaoConsulta.Formatar(item.AcrescimoCompra.Valor)));

			int nLinhas = ObtenhaComando(comando.ToString()).Execute();

			CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog(
				"Adicionado ItemPedido " + item,
				GetType().Name);

			if (nLinhas > 0)
			{
				if (!MapeadorQuantidade().SalvarQuantidades(item))
					return 0;

				return item.Codigo;
			}

			return 0;
		}

		/// <summary>
		/// Asks the database for the next value of itens_de_pedido_codigo_seq through NEXTVAL,
		/// which advances the sequence even if the insert later fails, so stored codes can have
		/// gaps. The value is read as an integer and widened to long; 0 means no row came back.
		/// </summary>
		private long ObtenhaProximoCodigo()
		{
			string comando = "SELECT NEXTVAL('itens_de_pedido_codigo_seq') as proximo_codigo";

			using (ICursor cursor = ObtenhaComando(comando).ObtenhaCursor(500))
			{
				if (cursor.Proximo())
				{
					return cursor.ObtenhaInteiro("proximo_codigo");
				}
			}

			return 0;
		}

		/// <summary>
		/// Inserts one tb_itens_transferencia row per transfer item, each as its own statement with
		/// no transaction, so a failure midway leaves earlier rows in place. Origin and stock-entry
		/// items must be set. Without a destination item both the destination and its transfer date
		/// are written as null; with one, DataTransferenciaItemDestino must have a value because
		/// .Value is read.
		/// </summary>
		public void IncluiItemTransferencia(IPedidoTransferencia pedidoTransferencia)
		{
			foreach (IItemPedidoTransferencia itemPedidoTransferencia in pedidoTransferencia.ItensPedidoTransferencia)
			{
				var comando = new StringBuilder();
				comando.Append(" INSERT INTO tb_itens_transferencia ( ");
				comando.Append(" fk_transferencia_pedido, ");
				comando.Append(" fk_item_origem, ");
				comando.Append(" fk_item_destino, ");
				comando.Append(" fk_item_entrada_estoque, ");
				comando.Append(" data_transf_item_destino)");

				comando.Append(" VALUES ( ");
				comando.Append(string.Format("{0}, ", pedidoTransferencia.Identificador));
				comando.Append(string.Format("{0}, ", itemPedidoTransferencia.ItemOrigem.Codigo));
				comando.Append(string.Format("{0}, ", itemPedidoTransferencia.ItemDestino != null ? itemPedidoTransferencia.ItemDestino.Codigo.ToString() : "null"));
				comando.Append(string.Format("{0}, ", itemPedidoTransferencia.ItemEntradaEstoque.Codigo));
				comando.Append(string.Format("{0}) ", itemPedidoTransferencia.ItemDestino != null ? UtilitarioConstrucaoConsulta.FormatarComoData(itemPedidoTransferencia.DataTransferenciaItemDestino.Value) : "null"));

				ObtenhaComando(comando.ToString()).Execute();

				CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog(
					"Adicionado ItemPedido " + itemPedidoTransferencia,
					GetType().Name);
			}
		}

		/// <summary>
		/// Selects every transfer row of one transfer order by its id.
		/// </summary>
		private string ConsultaItensDeTransferencia(long identificador)
		{
			StringBuilder consulta = new StringBuilder();
			consulta.Append(" SELECT DISTINCT * ");
			consulta.Append(" FROM tb_itens_transferencia as ITT ");
			consulta.Append(string.Format(" WHERE fk_transferencia_pedido = {0}", identificador));
			return consulta.ToString();
		}

		/// <summary>
		/// Maps each transfer row into an object, loading the origin, destination and stock-entry
		/// items with ObtenhaItem, each a query plus its own lookups. A key that reads as 0 is
		/// taken as no item, and the destination date is read only when a destination exists,
		/// mirroring how IncluiItemTransferencia writes it. Each object points back at the given
		/// transfer order.
		/// </summary>
		public IList<IItemPedidoTransferencia> ObtenhaItemDeTransferencia(IPedidoTransferencia pedidoTransferencia)
		{
			string comando = ConsultaItensDeTransferencia(pedidoTransferencia.Identificador);

			ICursor cursor = ObtenhaComando(comando).ObtenhaCursor(500);

			IItemPedidoTransferencia itemPedidoTransferencia;

			IList<IItemPedidoTransferencia> itensPedidoTransferencia = new List<IItemPedidoTransferencia>();
			// The outer cursor stays open for the whole loop while the nested ObtenhaItem calls
			// open and close their own cursors inside it.
			using (cursor)
				while (cursor.Proximo())
				{
					itemPedidoTransferencia = CriadorConceitosPedido.CrieItemPedidoTransferencia();

					itemPedidoTransferencia.ItemOrigem = ObtenhaItem(cursor.ObtenhaLongo("fk_item_origem"));
					itemPedidoTransferencia.ItemDestino = cursor.ObtenhaLongo("fk_item_destino").Equals(0) ? null : ObtenhaItem(cursor.ObtenhaLongo("fk_item_destino"));
					itemPedidoTransferencia.ItemEntradaEstoque = cursor.ObtenhaLongo("fk_item_entrada_estoque").Equals(0) ? null : ObtenhaItem(cursor.ObtenhaLongo("fk_item_entrada_estoque"));
					itemPedidoTransferencia.DataTransferenciaItemDestino = cursor.ObtenhaLongo("fk_item_destino").Equals(0) ? (DateTime?)null : cursor.ObtenhaData("data_transf_item_destino");
					itemPedidoTransferencia.PedidoTransferencia = pedidoTransferencia;

					itensPedidoTransferencia.Add(itemPedidoTransferencia);
				}

			return itensPedidoTransferencia;
		}

		/// <summary>
		/// Runs SELECT EXISTS for transfer rows whose destination is this item and parses the
		/// returned text as a boolean; throws when the query returns no row.
		/// </summary>
		private bool VerifiqueSeExisteItensDeTransferencia(IItemPedido itemPedido)
		{
			StringBuilder select = new StringBuilder();
			select.Append(" SELECT EXISTS (SELECT * ");
			select.Append("                FROM tb_itens_transferencia as ITTRASF ");
			select.Append(string.Format("  WHERE ITTRASF.fk_item_destino = {0}) as existe_itens_transferencia", itemPedido.Codigo));

			using (ICursor cursor = ObtenhaComando(select.ToString()).ObtenhaCursor(500))
				if (cursor.Proximo())
					return Boolean.Parse(cursor.ObtenhaString("existe_itens_transferencia"));

			throw new Exception("Erro ao verificar tabela de itens_de_transferência.");
		}

		/// <summary>
		/// When the item is the destination of some transfer, deletes its quantities, the transfer
		/// rows and then the item itself; otherwise nothing is changed. Returns true in both cases,
		/// so failures only surface as exceptions.
		/// </summary>
		public bool EstornarItens(IItemPedido itemPedido)
		{
			if (VerifiqueSeExisteItensDeTransferencia(itemPedido))
			{
				MapeadorQuantidade().ExcluirQuantidades(itemPedido);
				ExcluirItensDeTransferencia(itemPedido);
			}
			return true;
		}

		/// <summary>
		/// Deletes the transfer rows that point at this item and then the item row inside a
		/// transaction on the connection from GerenteConexao. On any exception the transaction is
		/// rolled back and a new Exception is thrown with the item code and the original message in
		/// its text.
		/// </summary>
		private void ExcluirItensDeTransferencia(IItemPedido item)
		{
			IList<int> result = new List<int>();

			IConexao conexao = GerenteConexao.ObtenhaConexao();

			conexao.InicieTransacao();

			try
			{
				string delecaoTransferencia = string.Format("DELETE FROM tb_itens_transferencia WHERE fk_item_destino = {0};", item.Codigo);
				ObtenhaComando(delecaoTransferencia).Execute();
				result.Add(ObtenhaComando(delecaoTransferencia).Execute());

				string delecaoItemDoPedido = string.Format("DELETE FROM itens_de_pedido WHERE codigo = {0};", item.Codigo);
				ObtenhaComando(delecaoItemDoPedido).Execute();
				result.Add(ObtenhaComando(delecaoItemDoPedido).Execute());

				if (result.Count > 0)
				{
					conexao.AceiteTransacao();

					CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog(
						"Excluindo todos os itens do pedido " + item.Codigo,
						GetType().Name);
				}
			}
			catch (Exception e)
			{
				conexao.RejeiteTransacao();
				throw new Exception(string.Format("Não foi possível excluir o item {0} devido a: {1} ", item.Codigo, e.Message));
			}
		}

		/// <summary>
		/// Doubles single quotes so the text can sit inside a '...' SQL literal; null stays null.
		/// </summary>
		private static string EscapeAspas(string valor)
		{
			return valor == null ? null : valor.Replace("'", "''");
		}

		/// <summary>
		/// Each helper below asks its factory for a mapper on every call; nothing is cached in this
		/// class.
		/// </summary>
		private IMapeadorQuantidadeItemPedido MapeadorQuantidade()
		{
			return CriadorMapeadoresPedido.CrieMapeadorQuantidadeItemPedido();
		}

		private IMapeadorProdutoGrade MapeadorProdutoGrade()
		{
			return CriadorMapeadorProdutoGrade.Crie();
		}

		private IMapeadorNotaFiscal MapeadorNotaFiscal()
		{
			return CriadorMapeadorNotaFiscal.Crie();
		}

		private IMapeadorCaixa MapeadorCaixa()
		{
			return GalraRex.FachadaPersistencia.Mapeadores.Criadores.Financeiro.CriadorMapeadorCaixa.Crie();
		}

		private IMapeadorCor MapeadorCor()
		{
			return CriadorMapeadorCor.Crie();
		}
	}
}
