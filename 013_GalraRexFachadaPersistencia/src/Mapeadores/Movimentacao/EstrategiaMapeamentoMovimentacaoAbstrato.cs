/*
 * Maps sales and quote movements from database tables into domain objects, leaving the per-type
 * lookups to subclasses. The name search builds one UNION ALL query over quote headers and
 * outgoing invoice headers, reads it through a cursor and hands each row to ObtenhaBMO, which
 * decides sale or quote from the status column and then asks the company facade and the client and
 * vendor mappers for the linked entities. The other queries count invoice lines for a sequence,
 * rank a movement's status across five tables, check for an open quote and build transport rows.
 * Every query is built as SQL text and run through ObtenhaComando inherited from MapeadorAbstrato.
 */
namespace GalraRex.FachadaPersistencia.Mapeadores.Movimentacao
{
    using System;
    using System.Collections.Generic;
    using System.Data.SQLite;
    using System.Text;
    using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao;
    using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Papel;
    using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;
    using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;
    using GalraRex.PrototipoCriador.Criadores.DominioProblema;
    using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
    using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao;
    using GalraRex.PrototipoCriador.Uteis.Enumeradores;
    using DradaRix.PrototipoCriador.Criadores.Fachada;
    using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
    using DradaRix.PrototipoCriador.Uteis.Enumeradores;
    using JalteTia.DominioProblema.AjudanteConsulta;
    using JalteTia.Persistencia;
    using JalteTia.Persistencia.ConexaoBancoDados;
    using JalteTia.Persistencia.Interfaces;
    using System.Windows.Forms;

    /// <summary>
    /// Subclasses supply the lookups by date range, by number and series, by sequence, by whole
    /// movement and the item listing, while the query helpers below are shared by all of them.
    /// </summary>
    public abstract class EstrategiaMapeamentoMovimentacaoAbstrato : MapeadorAbstrato, IMapeadorMovimentacao
    {
        #region IMapeadorMovimentacao Members

        public abstract IList<IMovimentacao> Consultar(DateTime inicio, DateTime fim);
        public abstract IMovimentacao Consultar(long codigoUnico, long numero, string serie);
        public abstract IMovimentacao Consultar(long codigoUnico, long sequencia);
        public abstract IMovimentacao Consultar(IMovimentacao movimentacao);

        /// <summary>
        /// Only the sales mapper looks a movement up by its code alone.
        /// </summary>
        public virtual IMovimentacao Consultar(long codigoUnico)
        {
            // A subclass that does not override this overload throws on every call, so a caller
            // must hold the mapper that supports it.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns quotes and invoiced sales whose client or vendor name starts with valor and
        /// whose issue date lies between inicio and fim, both days included. Any filter other than
        /// NomeCliente matches on the vendor name.
        /// </summary>
        public IList<IMovimentacao> Consultar(EFiltrosPesquisa filtro, string valor, DateTime inicio, DateTime fim)
        {
            IList<IMovimentacao> listaMovimentacao = new List<IMovimentacao>();
            // Doubling each single quote keeps the value inside the quoted LIKE literal; a null
            // value becomes empty, which gives LIKE '%' and matches every name.
            string valorSeguro = (valor ?? string.Empty).Replace("'", "''");
            StringBuilder strSQL = new StringBuilder();
            strSQL.Append("SELECT empresa, sequencia, NPedido, NCupom, NNota, DataEmissao, CodigoVendedor, NomeVendedor, CodigoCliente, NomeCliente, ValorTotal, status ");
            // The quote branch fills NCupom and NNota with 0, while the invoice branch below fills
            // NPedido with 0, so every row has all three number columns.
            strSQL.Append("FROM (SELECT empresa, sequencia, (numero_pedido) AS NPedido, (0) AS NCupom, (0) AS NNota, (data_de_emissao) AS DataEmissao, ");
            strSQL.Append("(codigo_do_vendedor) AS CodigoVendedor, (nome_do_vendedor) AS NomeVendedor, (codigo_do_cliente) AS CodigoCliente, ");
            strSQL.Append("(nome_do_cliente) AS NomeCliente, (total_da_nota) AS ValorTotal, status ");
            strSQL.Append("FROM movimento_cabecalho_orcamento ");
            // Only quotes with these statuses are listed; the invoice branch has no status filter.
            strSQL.Append("WHERE status IN ('O', 'R', 'V','I','RE') ");
            strSQL.Append(filtro.Equals(EFiltrosPesquisa.NomeCliente) ? "AND nome_do_cliente LIKE " : "AND nome_do_vendedor LIKE ");
            // Dates are written as yyyy-MM-dd, so the time of day in inicio and fim is dropped
            // before the BETWEEN compare.
            strSQL.Append(string.Format("'{0}%' AND data_de_emissao BETWEEN '{1}' AND '{2}'", valorSeguro, string.Format(@"{0:yyyy-MM-dd}", inicio), string.Format(@"{0:yyyy-MM-dd}", fim)));
            strSQL.Append(" UNION ALL ");
            // Under UNION ALL the result columns take their names from the first SELECT, so
            // numero_do_cupom and numero_nf are read back as NCupom and NNota.
            strSQL.Append("SELECT empresa, sequencia, (0) AS Npedido, numero_do_cupom, numero_nf, (data_de_emissao) AS DataEmissao, (codigo_do_vendedor) AS CodigoVendedor, ");
            // The fixed 'I' marks every invoice row as a sale for ObtenhaBMO; a quote row whose
            // own status is 'I' is also mapped as a sale.
            strSQL.Append("(nome_do_vendedor) AS NomeVendedor, (codigo_do_cliente) AS CodigoCliente, (nome_do_cliente) AS NomeCliente, (total_da_nota) AS ValorTotal, ('I') AS status ");
            strSQL.Append("FROM movimento_cabecalho_nota_fiscal_saida ");
            strSQL.Append(filtro.Equals(EFiltrosPesquisa.NomeCliente) ? "WHERE nome_do_cliente LIKE " : "WHERE nome_do_vendedor LIKE ");
            strSQL.Append(string.Format("'{0}%' AND data_de_emissao BETWEEN '{1}' AND '{2}') AS faturamento ", valorSeguro, string.Format(@"{0:yyyy-MM-dd}", inicio), string.Format(@"{0:yyyy-MM-dd}", fim)));
            // Sorting applies to the merged result, so quotes and sales are interleaved by
            // sequence.
            strSQL.Append("ORDER BY sequencia");

            // Each row is mapped by ObtenhaBMO, which runs its own company, client and vendor
            // lookups, so a search costs several further queries per row.
            using (ICursor cursor = this.ObtenhaComando(strSQL.ToString()).ObtenhaCursorDesconectado(100))
            {
                while (cursor.Proximo())
                {
                    IMovimentacao movimentacao = this.ObtenhaBMO(cursor);
                    listaMovimentacao.Add(movimentacao);
                }
            }

            return listaMovimentacao;
        }

        /// <summary>
        /// True when at least one row of movimento_nota_fiscal_saida has this company and sequence;
        /// false when the count is zero or no row comes back.
        /// </summary>
        public bool ExisteMovimentacaoVenda(long codigoEmpresa, long sequencia)
        {
            string strSQL = "SELECT COUNT(*) AS count FROM movimento_nota_fiscal_saida WHERE empresa = " + codigoEmpresa.ToString() + " AND sequencia = " + sequencia.ToString();

            using (ICursor cursor = this.ObtenhaComando(strSQL).ObtenhaCursor())
            {
                if (cursor.Proximo())
                {
                    return cursor.ObtenhaLongo("count") > 0;
                }
            }

            return false;
        }

        public abstract IList<IItemMovimentacao> ObtenhaTodosItensMovimentacao(IMovimentacao item);
        #endregion

        #region Metodos de apoio

        /// <summary>
        /// Builds transport rows from outgoing invoice headers joined to their client and city. The
        /// criteria list is turned into a WHERE clause by UtilitarioConstrucaoCriterioConsulta; an
        /// empty result adds no filter and returns every invoice. The inner joins drop invoices
        /// whose client or city code has no match.
        /// </summary>
        public IList<DTOTransportesPeriodo> ObtenhaDadosTransportePeriodo( IList<CaracteristicasAplicacaoConsulta> criterios)
        {
            System.Text.StringBuilder sb = new StringBuilder();
            string criterioConsulta = UtilitarioConstrucaoCriterioConsulta.MonteCriterioConsulta(criterios);

            sb.Append("SELECT \tcl.codigo, \n");
            sb.Append("        cl.nome_fantasia, \n");
            sb.Append("        mcnfs.numero_nf, \n");
            sb.Append("        mcnfs.data_de_emissao, \n");
            sb.Append("        mcnfs.data_recebimento, \n");
            sb.Append("        cd.cidade, \n");
            sb.Append("        mcnfs.total_da_nota, \n");
            sb.Append("        mcnfs.valor_total_produtos, \n");
            sb.Append("        mcnfs.peso_liquido, \n");
            sb.Append("        mcnfs.frete \n");
            sb.Append("FROM movimento_cabecalho_nota_fiscal_saida mcnfs \n");
            sb.Append("INNER JOIN cliente cl ON cl.codigo = mcnfs.codigo_do_cliente \n");
            sb.Append("INNER JOIN cadastro_cidades cd ON cd.codigo = mcnfs.codigo_cidade \n");

            if(!string.IsNullOrEmpty(criterioConsulta)) 
                sb.Append(" WHERE ").Append(criterioConsulta);

            using(ICursor cursor = this.ObtenhaComando(sb.ToString()).ObtenhaCursor())
            {
                IList<DTOTransportesPeriodo> listaTransportesPeriodo = new List<DTOTransportesPeriodo>();
                while (cursor.Proximo())
                {
                    listaTransportesPeriodo.Add(this.MonteDTOTransportesPeriodo(cursor));
                }
                return listaTransportesPeriodo;                       
            }
        }

        /// <summary>
        /// Maps one joined row, putting the invoice number into NumeroPedido and the receipt date
        /// into DataEntrega.
        /// </summary>
        private DTOTransportesPeriodo MonteDTOTransportesPeriodo(ICursor dr)
        {
            DTOTransportesPeriodo dtoTransportesPeriodo = new DTOTransportesPeriodo();

            dtoTransportesPeriodo.CodigoCliente = dr.ObtenhaLongo("codigo");
            dtoTransportesPeriodo.NomeFantasia = dr.ObtenhaString("nome_fantasia");
            dtoTransportesPeriodo.NumeroPedido = dr.ObtenhaLongo("numero_nf");
            dtoTransportesPeriodo.DataEmissao = dr.ObtenhaData("data_de_emissao");
            dtoTransportesPeriodo.DataEntrega = dr.ObtenhaData("data_recebimento");
            dtoTransportesPeriodo.NomeCidade = dr.ObtenhaString("cidade");
            dtoTransportesPeriodo.ValorNotaFiscal = dr.ObtenhaDecimal("total_da_nota");
            dtoTransportesPeriodo.PesoCarga = dr.ObtenhaDecimal("peso_liquido");
            dtoTransportesPeriodo.ValorFrete = dr.ObtenhaDecimal("frete");

            return dtoTransportesPeriodo;
        }

        /// <summary>
        /// Each UNION branch yields a code from 1 to 5 when the sequence is found in its table, and
        /// ORDER BY status DESC LIMIT 1 keeps the highest. For example, a sequence found as an open
        /// quote (1) and as a cancelled invoice (4) gives 4. The codes are single-digit text, so
        /// text order matches number order. Only Sequencia is compared, not the company. When no
        /// table has the sequence, the method returns null.
        /// </summary>
        public EStatusMovimentacao ObtenhaStatusMovimentacao(IMovimentacao movimentacao)
        {
            StringBuilder strSQL = new StringBuilder();

            strSQL.Append("SELECT status FROM (SELECT ('1') AS status FROM movimento_cabecalho_orcamento ");
            strSQL.Append("WHERE status IN ('O', 'R', 'V','I','RE') AND sequencia = " + movimentacao.Sequencia.ToString());
            strSQL.Append(" UNION ALL ");
            strSQL.Append("SELECT ('2') AS status FROM movimento_cabecalho_nota_fiscal_saida ");
            strSQL.Append("WHERE sequencia = " + movimentacao.Sequencia.ToString());
            strSQL.Append(" UNION ALL ");
            strSQL.Append("SELECT ('3') AS status FROM movimento_nota_fiscal_devolvida ");
            strSQL.Append("WHERE sequencia_devolvida = " + movimentacao.Sequencia.ToString());
            strSQL.Append(" UNION ALL ");
            strSQL.Append("SELECT ('4') AS status FROM movimento_cabecalho_nota_fiscal_cancelada ");
            strSQL.Append("WHERE sequencia = " + movimentacao.Sequencia.ToString());
            strSQL.Append(" UNION ALL ");
            strSQL.Append("SELECT ('5') AS status FROM movimento_cabecalho_orcamento ");
            strSQL.Append("WHERE status = 'EX' AND sequencia = " + movimentacao.Sequencia.ToString() + ") AS statusfaturamento ");
            strSQL.Append("ORDER BY status DESC LIMIT 1");

            using (ICursor cursor = this.ObtenhaComando(strSQL.ToString()).ObtenhaCursor())
            {
                // The code text is parsed to Int16 and passed to EStatusMovimentacao.ObtenhaItem
                // to get the status item.
                if (cursor.Proximo())
                    return EStatusMovimentacao.ObtenhaItem(Int16.Parse(cursor.ObtenhaString("status")));
            }
            return null;
        }

        /// <summary>
        /// True when a quote with status RE or O has this order number and issue date. long.Parse
        /// and DateTime.Parse throw on text they cannot read. The date is written as yyyyMMdd for
        /// the compare.
        /// </summary>
        public bool VerificarSeEhOrcamento(string numero, string dtEmissao)
        {
            var strSQL = new StringBuilder("SELECT COUNT(sequencia) FROM movimento_cabecalho_orcamento ");
            long numeroPedido = long.Parse(numero);
            strSQL.Append($"WHERE numero_pedido = {numeroPedido.ToString()} AND status in ('RE','O') AND data_de_emissao = '{string.Format(@"{0:yyyyMMdd}", DateTime.Parse(dtEmissao))}' ");
            int retorno = int.Parse(this.ObtenhaComando(strSQL.ToString()).ObtenhaValorUnico().ToString());

            return retorno > 0 ? true : false;
        }

        private IMovimentacao ObtenhaBMO(ICursor cursor)
        {
            // The row counts as a sale when its status is "I" or empty, since an empty string is
            // contained in any string; codes such as RE or O give a quote.
            bool isVenda = "I".Contains(cursor.ObtenhaString("status"));
            IMovimentacao movimentacao;

            if (isVenda)
            {
                movimentacao = CriadorConceitosMovimentacao.CrieVenda();
                movimentacao.Tipo = ETipoMovimentacao.Venda;
                (movimentacao as IVenda).NumeroCupom = cursor.ObtenhaLongo("ncupom");
                (movimentacao as IVenda).NumeroNota = cursor.ObtenhaLongo("nnota");
            }
            else
            {
                movimentacao = CriadorConceitosMovimentacao.CrieOrcamento();
                movimentacao.Tipo = ETipoMovimentacao.Orcamento;
                (movimentacao as IOrcamento).NumeroPedido = cursor.ObtenhaLongo("npedido");
            }
            // Company, client and vendor are each loaded through their own facade or mapper, so
            // each mapped row adds three lookups.
            movimentacao.Empresa = this.ObtenhaEmpresa(cursor.ObtenhaLongo("empresa"));
            movimentacao.Sequencia = cursor.ObtenhaLongo("sequencia");
            movimentacao.Cliente = GetMapeadorCliente().Consultar(cursor.ObtenhaLongo("codigocliente"));
            movimentacao.Vendedor = GetMapeadorVendedor().Consultar(cursor.ObtenhaLongo("codigovendedor"));
            movimentacao.ValorTotal = cursor.ObtenhaDouble("valortotal");
            // A minimum date read from the row becomes null in DataEmissao.
            movimentacao.DataEmissao = this.ObtenhaDataFromBD(cursor.ObtenhaData("dataemissao"));

            return movimentacao;
        }

        /// <summary>
        /// DateTime.MinValue is treated as having no date and is returned as null, while any other
        /// value is returned unchanged.
        /// </summary>
        protected DateTime? ObtenhaDataFromBD(DateTime data)
        {
            if (data.Equals(DateTime.MinValue))
                return null;
            return data;
        }

        /// <summary>
        /// Builds an item from an item row and loads its product by code through the product
        /// mapper. PorcentagemIssIcms is filled from the base_calculo_icms column.
        /// </summary>
        protected IItemMovimentacao ObtenhaBMOItemMovimentacao(ICursor cursor)
        {
            IItemMovimentacao item = CriadorConceitosMovimentacao.CrieItemMovimentacao();

            item.Produto = this.GetProduto(cursor.ObtenhaString("codigo_do_produto"));
            item.Quantidade = cursor.ObtenhaDouble("quantidade");
            item.Valor = cursor.ObtenhaDouble("valor_total");
            item.DescontoProduto = cursor.ObtenhaDouble("desconto_produto");
            item.ValorPis = cursor.ObtenhaDouble("preco_pis");
            item.ValorCofins = cursor.ObtenhaDouble("preco_cofins");
            item.ValorIssIcms = cursor.ObtenhaDouble("valor_do_icms");
            item.PorcentagemIssIcms = cursor.ObtenhaDouble("base_calculo_icms");

            return item;
        }

        protected IProduto GetProduto(string codigo)
        {
            // The product is fetched through the mapper the creator returns on each call.
            return CriadorMapeadorMovimentacao.CrieMapeadorProduto().Consultar(codigo);
        }

        protected IEmpresa ObtenhaEmpresa(long codigo)
        {
            // The company is read through the facade the creator returns, not from this mapper's
            // own tables.
            return CriadorFachadaEmpresa.CrieFachadaEmpresa().Consultar(codigo);
        }

        #endregion

        #region Metodos Auxiliares
        /// <summary>
        /// The client and vendor mappers below are obtained from the creator on each call, and
        /// ObtenhaBMO uses them once per row.
        /// </summary>
        protected IMapeadorCliente GetMapeadorCliente()
        {
            return CriadorMapeadorConceitosPessoa.CrieMapeadorCliente();
        }

        protected IMapeadorVendedor GetMapeadorVendedor()
        {
            return CriadorMapeadorConceitosPessoa.CrieMapeadorVendedor();
        }
        #endregion
    }
}
