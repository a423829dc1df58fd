/*
 * Stores orders that come from the mobile sales app in tb_movimentacao_mbl and turns stored orders
 * into back-office records. Criar, Editar and Insira write the order header with SQL text built by
 * string concatenation, then hand the items to MapeadorItemMovimentacaoMbl. The read methods
 * rebuild orders row by row through PreencherDominioProblema. CriarOrcamento takes an order that
 * is already stored and has its items loaded, and writes a quote or sale header and its lines
 * inside one transaction. Its helper methods run inside that transaction and add separation,
 * stock-address, price-list and stock-deduction rows, passing most of these statements to
 * MapeadorReplicacao. At the end it marks the mobile row as synchronized, so the pending-export
 * query no longer returns it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using JalteTia.Persistencia;
using JalteTia.Persistencia.Interfaces;
using JalteTia.DominioProblema;
using ForcaDeVendas.DominioProblema.Mobilidade;
using ForcaDeVendas.FachadaPersistencia.Mapeadores.Cadastros;
using ForcaDeVendas.DominioProblema.Dados;
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.DominioProblema.Enumeradores;
using JalteTia.Enumeradores;
using ForcaDeVendas.FachadaPersistencia.Mapeadores.Recursos;
using JalteTia.Utilitarios;

namespace ForcaDeVendas.FachadaPersistencia.Mapeadores.Mobilidade
{
    /// <summary>
    /// Uses the inherited command and transaction helpers. Criar and CriarOrcamento open the
    /// transaction themselves, and the private helpers assume one is already open.
    /// </summary>
    public class MapeadorMovimentacaoMbl : MapeadorCRUD<MovimentacaoMbl>
    {
        /// <summary>
        /// The generic select uses Tabela and CampoIdentificador, and Criar passes both to
        /// ObtenhaUltimoCodigo to read back the new key.
        /// </summary>
        public MapeadorMovimentacaoMbl()
        {
            Tabela = "tb_movimentacao_mbl";
            CampoIdentificador = "pk_movimentacao_mbl";
        }

        /// <summary>
        /// Inserts the header and then the items in one transaction. It returns success with the
        /// new Codigo only when the key read back is positive and the item mapper reports success.
        /// An exception rolls back and returns false with the exception message.
        /// </summary>
        public override JalteTia.DominioProblema.Retorno Criar(MovimentacaoMbl objeto)
        {
            // This holds 21 columns, and their order must match the 21 values appended below one
            // for one. Adding a column means adding its value at the same position.
            string campos = "fk_cliente,fk_condicao_pagamento,data_pedido,fk_empresa,nota_fiscal, numero_nota_fiscal,numero_pedido,observacoes,percentual_desconto,serie_nota_fiscal,situacao_integracao,tipo_frete,fk_transportadora,valor_desconto,valor_frete,valor_total,fk_vendedor,id_retaguarda,id_mobilidade,nome_cliente,entrega";

            try
            {
                // The client lookup below runs inside this transaction, and so do the insert and
                // the item insert.
                IniciarTransacao();

                // A client with Codigo 0 has no local key yet, so it is replaced by the client
                // found by CPF/CNPJ. If the lookup yields no client, the next dereference throws
                // and the catch returns a failed Retorno.
                if (objeto.Cliente.Codigo == 0)
                {
                    objeto.Cliente = new MapeadorCliente().LocalizeClienteMobilidadePorCpfOuCnpj(objeto.Cliente.Pessoa.CpfCnpj);
                }

                // Each value is followed by a comma except the last, so the list ends cleanly
                // before the closing parenthesis.
                StringBuilder valores = new StringBuilder();
                valores.Append(objeto.Cliente.Codigo.ToString() + ",");
                valores.Append(objeto.CondicaoPagamento.Codigo.ToString() + ",");
                // No format is given here, unlike CriarOrcamento, so the text follows the current
                // culture's default DateTime format.
                valores.Append("'" + objeto._DataCriacao.ToString() + "',");
                valores.Append(objeto.Empresa.Codigo.ToString() + ",");
                // EscapeTexto doubles single quotes so the text stays inside the literal. A null
                // value concatenates as empty, which gives ''.
                valores.Append("'" + EscapeTexto(objeto.NotaFiscal) + "',");
                valores.Append(objeto.NumeroNotaFiscal.ToString() + ",");
                valores.Append(objeto.NumeroPedido.ToString() + ",");
                valores.Append("'" + EscapeTexto(objeto.Observacoes) + "',");
                valores.Append(UtilitarioDouble.ToBd(objeto.PercentualDesconto) + ",");
                valores.Append("'" + EscapeTexto(objeto.SerieNotaFiscal) + "',");
                valores.Append(objeto.SituacaoIntegracao.Identificador.ToString() + ",");
                // tipo_frete comes from the client's TipoFrete, not from the order's own
                // TipoFrete, which Editar writes.
                valores.Append(objeto.Cliente.TipoFrete.ToString() + ",");
                // A missing carrier or one with code 0 is stored as SQL NULL.
                // PreencherDominioProblema reads this back as a Transportadora with no code
                // assigned.
                valores.Append((objeto.Transportadora == null || objeto.Transportadora.Codigo == 0) ? "NULL," : objeto.Transportadora.Codigo.ToString() + ",");
                valores.Append(UtilitarioDouble.ToBd(objeto.ValorDesconto) + ",");
                valores.Append(UtilitarioDouble.ToBd(objeto.ValorFrete) + ",");
                valores.Append(UtilitarioDouble.ToBd(objeto.ValorTotal) + ",");
                valores.Append(objeto.Vendedor.Codigo.ToString() + ",");
                valores.Append(objeto.IdRetaguarda.ToString() + ",");
                valores.Append(objeto.IdMobilidade.ToString() + ",");
                // The name is stored in upper case. Null or empty becomes NULL, and later
                // CriarOrcamento fills the header name from the client's registered name.
                valores.Append((string.IsNullOrEmpty(objeto.NomeCliente)) ? "NULL," : "'" + EscapeTexto(objeto.NomeCliente.ToUpper()) + "',");
                // Appending a bool writes "True" or "False", which the database reads as a boolean
                // literal.
                valores.Append(objeto.Entrega);

                StringBuilder Comando = new StringBuilder();
                Comando.Append("INSERT INTO " + Tabela);
                Comando.Append("(" + campos + ") ");
                Comando.Append("VALUES(" + valores + ")");

                ObtenhaComando(Comando.ToString()).Execute();

                // Codigo is set before the item mapper runs, so the items are saved against the
                // new header key.
                long codigo = ObtenhaUltimoCodigo(Tabela, CampoIdentificador);
                // A key of 0 or less, or a failed item insert, skips the commit and falls through
                // to the rollback below.
                if (codigo > 0)
                {
                    objeto.Codigo = codigo;
                    if (new MapeadorItemMovimentacaoMbl().InsiraItensMovimentacao(objeto))
                    {
                        AceitarTransacao();
                        return new Retorno(true,objeto.Codigo);
                    }
                }
            }
            catch (Exception e)
            {
                RejeitarTransacao();
                return new Retorno(false, e.Message);
            }

            // This path is reached when no positive key came back or the items failed. It returns
            // false with no message.
            RejeitarTransacao();
            return new Retorno(false);
        }

        /// <summary>
        /// Saves a batch. Items with Codigo 0 are created and the rest are edited. The first
        /// failure returns false at once, and earlier items stay committed because each Criar or
        /// Editar commits on its own. A sync record is written only after every item succeeds.
        /// </summary>
        public bool Insira(IList<MovimentacaoMbl> objeto)
        {
            bool retorno = false;
            try
            {
                foreach (MovimentacaoMbl item in objeto)
                {
                    // Codigo 0 marks an order that has not been stored yet.
                    if (item.Codigo == 0)
                    {
                        if (!Criar(item).Status)
                            return false;
                    }
                    else
                    {
                        if (!Editar(item).Status)
                            return false;
                    }
                }

                // The sync record takes the company of the first item in the list. An empty list
                // makes First() throw, and the catch below wraps that exception.
                MapeadorDadosSincronizacao mapSinc = new MapeadorDadosSincronizacao();
                if (mapSinc.Criar(new DadosSincronizacao
                {
                    DataHora = DateTime.Now,
                    Empresa = new Empresa { Codigo = objeto.First().Empresa.Codigo },
                    TipoSincronizacaoEnum = ETipoSincronizacao.SincronizacaoMBLMDW,
                    SituacaoImportacaoEnum = ESituacaoImportacao.Concluido
                }).Status)
                {
                    // The method returns true only when the sync record is also created. Otherwise
                    // it returns false even though all orders were saved.
                    retorno = true;
                }

                return retorno;
            }
            catch (Exception e)
            {
                // Every failure here is rethrown with a fixed message, and the original exception
                // is kept as the inner exception.
                throw new Exception("Não foi possível inserir a movimentação.", e);
            }
        }

        /// <summary>
        /// Updates the header row and then saves the items again, inside a transaction. The SET
        /// list is built before the transaction starts, so an exception while building it
        /// propagates instead of returning a failed Retorno.
        /// </summary>
        public override JalteTia.DominioProblema.Retorno Editar(MovimentacaoMbl objeto)
        {
            StringBuilder sqlValoresAlterar = new StringBuilder();
            sqlValoresAlterar.Append("fk_cliente = " + objeto.Cliente.Codigo.ToString() + ",");
            sqlValoresAlterar.Append("fk_condicao_pagamento = " + objeto.CondicaoPagamento.Codigo.ToString() + ",");
            sqlValoresAlterar.Append("data_pedido = '" + objeto._DataCriacao.ToString() + "',");
            sqlValoresAlterar.Append("fk_empresa = " + objeto.Empresa.Codigo.ToString() + ",");
            sqlValoresAlterar.Append("nota_fiscal = '" + EscapeTexto(objeto.NotaFiscal) + "',");
            sqlValoresAlterar.Append("numero_nota_fiscal = " + objeto.NumeroNotaFiscal.ToString() + ",");
            // numero_pedido is written as a quoted literal. PreencherDominioProblema reads it back
            // as text and parses it with int.Parse.
            sqlValoresAlterar.Append("numero_pedido = '" + objeto.NumeroPedido.ToString() + "',");
            sqlValoresAlterar.Append("observacoes = '" + EscapeTexto(objeto.Observacoes) + "',");
            sqlValoresAlterar.Append("percentual_desconto = " + UtilitarioDouble.ToBd(objeto.PercentualDesconto) + ",");
            sqlValoresAlterar.Append("serie_nota_fiscal = '" + EscapeTexto(objeto.SerieNotaFiscal) + "',");
            sqlValoresAlterar.Append("situacao_integracao = " + objeto.SituacaoIntegracao.Identificador.ToString() + ",");
            sqlValoresAlterar.Append("fk_transportadora = " + ((objeto.Transportadora == null || objeto.Transportadora.Codigo == 0) ? "NULL," : objeto.Transportadora.Codigo.ToString() + ","));
            // Editar writes the order's own TipoFrete, while Criar writes the client's.
            sqlValoresAlterar.Append("tipo_frete = " + objeto.TipoFrete.ToString() + ",");
            sqlValoresAlterar.Append("valor_frete = " + UtilitarioDouble.ToBd(objeto.ValorFrete) + ",");
            sqlValoresAlterar.Append("valor_desconto = " + UtilitarioDouble.ToBd(objeto.ValorDesconto) + ",");
            sqlValoresAlterar.Append("valor_total = " + UtilitarioDouble.ToBd(objeto.ValorTotal) + ",");
            sqlValoresAlterar.Append("id_retaguarda = " + objeto.IdRetaguarda.ToString() + ",");
            sqlValoresAlterar.Append("entrega = " + objeto.Entrega.ToString() + ",");
            // This is the last assignment, so it has no trailing comma before the WHERE clause.
            sqlValoresAlterar.Append("id_mobilidade = " + objeto.IdMobilidade.ToString());

            try
            {
                InicieTransacao();

                StringBuilder sql = new StringBuilder();
                sql.Append("UPDATE " + Tabela + " SET ");
                sql.Append(sqlValoresAlterar);
                // The row must match the key and both ids. If IdRetaguarda or IdMobilidade differ
                // from the stored values, no row is changed.
                sql.Append(" WHERE pk_movimentacao_mbl = " + objeto.Codigo.ToString() + " AND id_retaguarda = " + objeto.IdRetaguarda.ToString() + " AND id_mobilidade = " + objeto.IdMobilidade.ToString());
                ObtenhaComando(sql.ToString()).Execute();

                // The affected-row count is not checked, so the items are saved even when the
                // WHERE clause matched nothing.
                if (new MapeadorItemMovimentacaoMbl().InsiraItensMovimentacao(objeto))
                {
                    AceitarTransacao();
                    return new Retorno(true, objeto.Codigo);
                }
            }
            catch (Exception e)
            {
                RejeiteTransacao();
                return new Retorno(false, e.Message);
            }

            RejeiteTransacao();
            return new Retorno(false);
        }
        
        /// <summary>
        /// Builds an order from the cursor's current row. Related entities are stubs that carry
        /// only their code. Each row also runs a separate query to load its items.
        /// </summary>
        protected override MovimentacaoMbl PreencherDominioProblema(ICursor cursor)
        {
            var movimentacao = new MovimentacaoMbl();
            movimentacao.Codigo = cursor.ObtenhaLongo("pk_movimentacao_mbl");
            movimentacao.IdRetaguarda = cursor.ObtenhaLongo("id_retaguarda");

            // The client is built as a ClienteMbl stub holding only its code. Name and freight
            // fields are not loaded here.
            movimentacao.Cliente = new ClienteMbl { Codigo = cursor.ObtenhaInteiro("fk_cliente") };
            movimentacao.IdMobilidade = cursor.ObtenhaLongo("id_mobilidade");
            movimentacao.CondicaoPagamento = new CondicaoPagamento { Codigo = cursor.ObtenhaLongo("fk_condicao_pagamento") };
            movimentacao._DataCriacao = cursor.ObtenhaData("data_pedido");
            movimentacao.Empresa = new Empresa { Codigo = cursor.ObtenhaLongo("fk_empresa") };
            movimentacao.Itens = new MapeadorItemMovimentacaoMbl().ObtenhaTodosPorMovimentacao(movimentacao.Codigo);
            movimentacao.NotaFiscal = cursor.ObtenhaString("nota_fiscal");
            movimentacao.NumeroNotaFiscal = cursor.ObtenhaInteiro("numero_nota_fiscal");
            // The column is read as text and parsed. A value that is not an integer makes
            // int.Parse throw, which aborts the whole list being built.
            movimentacao.NumeroPedido = int.Parse(cursor.ObtenhaString("numero_pedido"));
            movimentacao.Observacoes = cursor.ObtenhaString("observacoes");
            movimentacao.PercentualDesconto = cursor.ObtenhaDecimal("percentual_desconto");
            movimentacao.SerieNotaFiscal = cursor.ObtenhaString("serie_nota_fiscal");
            // The stored short is mapped back to its ESituacaoIntegracao item. Criar and Editar
            // write that item's Identificador.
            movimentacao.SituacaoIntegracao = EnumeradorAbstrato<ESituacaoIntegracao>.ObtenhaItem(cursor.ObtenhaShort("situacao_integracao"));
            // Read from the table's own column, which every query here selects; a NULL freight
            // type reads as 0.
            movimentacao.TipoFrete = cursor.ObtenhaShort("tipo_frete");
            // A Transportadora object is always set, so CriarOrcamento can read
            // Transportadora.Codigo without a null check. The object gets a code only when the
            // column is positive.
            Transportadora transportadora = new Transportadora();
            if (cursor.ObtenhaLongo("fk_transportadora") > 0)
            {
                transportadora.Codigo = cursor.ObtenhaLongo("fk_transportadora");
            }
            movimentacao.Transportadora = transportadora;
            movimentacao.ValorDesconto = cursor.ObtenhaDecimal("valor_desconto");
            movimentacao.ValorFrete = cursor.ObtenhaDecimal("valor_frete");
            movimentacao.ValorTotal = cursor.ObtenhaDecimal("valor_total");
            movimentacao.Vendedor = new Vendedor { Codigo = cursor.ObtenhaLongo("fk_vendedor") };
            movimentacao.NomeCliente = cursor.ObtenhaString("nome_cliente");
            // Entrega is read as a boolean. CriarOrcamento turns it into 'S' or 'N'.
            movimentacao.Entrega = cursor.ObtenhaBoleano("entrega");

            return movimentacao;
        }

        /// <summary>
        /// Returns the orders still marked ImportadoMBLMDW. CriarOrcamento sets Sincronizado when
        /// it succeeds, so processed orders drop out of this list.
        /// </summary>
        public List<MovimentacaoMbl> ObtenhaMovimentacoesPendentesParaExportacao()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT *, coalesce(tipo_frete, 0 ) as tipo_do_frete ")
            .Append("FROM tb_movimentacao_mbl mov ")
            .Append(" WHERE situacao_integracao = ").Append(ESituacaoIntegracao.ImportadoMBLMDW.Identificador);
            ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor();

            List<MovimentacaoMbl> list = new List<MovimentacaoMbl>();
            while (cursor.Proximo())
            {
                list.Add(PreencherDominioProblema(cursor));
            }
            return list;
        }

        /// <summary>
        /// Returns the first order whose fk_cliente matches the given text, or null when none does.
        /// There is no ORDER BY, so which row comes back when several match is not fixed.
        /// </summary>
        public MovimentacaoMbl MovimentacaoPorCliente(string codigo)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT *, coalesce(tipo_frete, 0 ) as tipo_do_frete ")
            .Append("FROM tb_movimentacao_mbl WHERE fk_cliente = '" + EscapeTexto(codigo) + "'");
            ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor();

            if (cursor.Proximo())
                return PreencherDominioProblema(cursor);

            return null;
        }

        /// <summary>
        /// Reads every row through the generic select. The using block disposes the cursor even if
        /// PreencherDominioProblema throws.
        /// </summary>
        public List<MovimentacaoMbl> ObtenhaTodos()
        {
            List<MovimentacaoMbl> lista = new List<MovimentacaoMbl>();
            ICursor cursor = ObtenhaComando(ObtenhaSelectGenerico()).ObtenhaCursor();
            using (cursor)
            {
                while (cursor.Proximo())
                {
                    lista.Add(PreencherDominioProblema(cursor));
                }
            }
            return lista;
        }

        /// <summary>
        /// Loads the seller's settings first, because they decide whether the list is filtered.
        /// </summary>
        public List<MovimentacaoMbl> ObtenhaTodos(Vendedor objeto)
        {
            DefinicaoVendedor def = new DefinicaoVendedor();
            def = new MapeadorDefinicaoVendedor().ObtenhaParametrosDoVendedor(objeto.Codigo);
            return ObtenhaTodosPorParametro(def, objeto);
        }

        /// <summary>
        /// When VisualizaTodosClientes is true, the orders of all sellers are returned. Otherwise
        /// only rows with this seller's fk_vendedor are returned. The filter is appended straight
        /// after the generic select text.
        /// </summary>
        public List<MovimentacaoMbl> ObtenhaTodosPorParametro(DefinicaoVendedor def, Vendedor objeto)
        {
            List<MovimentacaoMbl> lista = new List<MovimentacaoMbl>();
            StringBuilder sql = new StringBuilder()
            .Append(ObtenhaSelectGenerico());

            if (!def.VisualizaTodosClientes)
            {
               sql.Append(" WHERE fk_vendedor = " + objeto.Codigo.ToString());
            }
            ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor();
            using (cursor)
            {
                while (cursor.Proximo())
                {
                    lista.Add(PreencherDominioProblema(cursor));
                }
            }
            return lista;
        }

        /// <summary>
        /// Checks whether an order with the same number, date and seller already has a back-office
        /// header. The join uses cod_cad_pocket, which CriarOrcamento sets to the mobile row's key.
        /// If NumeroPedido is 0, a match still reads 0, so the method returns false.
        /// </summary>
        public bool VerificarImportacaoAnteriorDoPedido(MovimentacaoMbl movimentacao)
        {
            int numeroPedido = 0;
            StringBuilder sql = new StringBuilder("SELECT COALESCE(TMM.numero_pedido, 0) AS numero_pedido FROM ");
            sql.Append(" tb_movimentacao_mbl AS TMM ");
            sql.Append(" INNER JOIN movimento_cabecalho_orcamento as MCO");
            sql.Append(" ON MCO.cod_cad_pocket = TMM.pk_movimentacao_mbl");
            sql.Append(" WHERE TMM.numero_pedido = " + movimentacao.NumeroPedido.ToString());
            // DataCriacao is used here, while the writers use _DataCriacao. Its default string
            // form must equal the stored data_pedido text for the match to succeed.
            sql.Append(" AND TMM.data_pedido = '" + movimentacao.DataCriacao + "'");
            sql.Append(" AND TMM.fk_vendedor = " + movimentacao.Vendedor.Codigo.ToString());
            sql.Append(" LIMIT 1;");

            ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor();
            using (cursor)
            {
                if (cursor.Proximo())
                    numeroPedido = cursor.ObtenhaInteiro("numero_pedido");
            }

            return numeroPedido > 0;
        }

        /// <summary>
        /// Creates the back office header and items for one stored order in a single transaction.
        /// Any exception rolls back and is thrown again. A false result rolls back without a
        /// commit.
        /// </summary>
        public bool CriarOrcamento(MovimentacaoMbl movimentacao, bool importarComoOrcamento, bool separacao)
        {
            try
            {
                // Everything up to the final UPDATE shares this transaction, including the
                // helpers, the sequence reads and the order-number update.
                IniciarTransacao();

                bool listaPrecoPorItem = false;
                // This one value becomes the header's sequencia, each item's sequencia and the
                // separation header's fk_cabecalhoorcamento. Sequence values taken by NEXTVAL are
                // not returned on rollback, so a failed order leaves a gap.
                long codigoSequencia = ObtenhaProximaSequenciaOrcamento();
                // ObtenhaProximoNumeroPedido returns 0 when it catches an exception. The check
                // below treats 0 as failure.
                long codigoNumeroPedido = ObtenhaProximoNumeroPedido(movimentacao.Empresa);
                long codigoPkCodigoSeparacao = 0;
                Configuracao configuracao = new MapeadorConfiguracao().ObterConfiguracaoPorEmpresa(movimentacao.Empresa.Codigo);
                string tipoMovimentacao = "";

                // Decides the movement type. With direct invoicing and separacao set, it is "ES"
                // whatever importarComoOrcamento holds. With direct invoicing, no separation and
                // importarComoOrcamento false, it is "V". In every other case it is "O". The
                // header and every item use the same type.
                if (configuracao.ImportarDiretoParaFaturamento && separacao)
                {
                    tipoMovimentacao = "ES";
                }
                else if (configuracao.ImportarDiretoParaFaturamento && !importarComoOrcamento)
                {
                    tipoMovimentacao = "V";
                }
                else
                {
                    tipoMovimentacao = "O";
                }

                // This local fills the header's entrega column. The status column receives
                // tipoMovimentacao instead.
                string status = movimentacao.Entrega ? "S" : "N";

                // The per-item price-list flag is looked up only when the company uses price
                // lists. Otherwise it stays false and no list links are written.
                if (configuracao.UtilizaListaPreco)
                    listaPrecoPorItem = new MapeadorFonteDados().UtilizaListaPrecoPorItem(movimentacao.Empresa.Codigo);

                // The number is checked only after the configuration and price-list lookups. The
                // order is abandoned without writing anything.
                if (codigoNumeroPedido == 0)
                {
                    RejeitarTransacao();
                    return false;
                }

                // This holds 25 columns, matched one for one by the values appended below.
                // data_de_entrega is always written as NULL.
                string campos = "empresa,data_de_emissao, data_de_entrega,entrega, numero_pedido,tipo_do_documento,codigo_do_cliente,nome_do_cliente,codigo_do_vendedor, tipo_frete,frete,outras_despesas,total_da_nota, numero_orcamento,codigo_transportadora,observacoes, status, influencia_estoque, sequencia, pedido_transferencia, numero_nota_referente, hora,data,cod_cad_pocket, origem";

                StringBuilder valores = new StringBuilder();
                valores.Append(movimentacao.Empresa.Codigo.ToString()+",");
                valores.Append("'" + movimentacao._DataCriacao.ToString("yyyy-MM-dd") + "',");
                valores.Append("NULL,");
                valores.Append("'" + status + "',");
                valores.Append(codigoNumeroPedido.ToString() + ",");
                // tipo_do_documento takes the payment condition's code.
                valores.Append(movimentacao.CondicaoPagamento.Codigo.ToString() + ",");
                valores.Append(movimentacao.Cliente.Codigo.ToString() + ",");
                valores.Append((string.IsNullOrEmpty(movimentacao.NomeCliente)) ? "NULL," : "'" + EscapeTexto(movimentacao.NomeCliente) + "',");
                valores.Append(movimentacao.Vendedor.Codigo.ToString() + ",");
                valores.Append(movimentacao.TipoFrete.ToString() + ",");
                valores.Append(UtilitarioDouble.ToBd(movimentacao.ValorFrete) + ",");
                valores.Append("0.00,");
                valores.Append(UtilitarioDouble.ToBd(movimentacao.ValorTotal) + ",");
                // The same generated number fills both numero_pedido and numero_orcamento.
                valores.Append(codigoNumeroPedido.ToString() + ",");
                valores.Append(movimentacao.Transportadora.Codigo.ToString() + ",");

                if (importarComoOrcamento)
                {
                    // For an order imported as a quote, the fixed marker text goes before the
                    // original observations.
                    valores.Append("'<Pedido do FV importado como orçamento por falta de estoque> " + EscapeTexto(movimentacao.Observacoes) + "',");
                }
                else
                {
                    valores.Append("'" + EscapeTexto(movimentacao.Observacoes) + "',");
                }

                valores.Append("'" + tipoMovimentacao + "',");
                // influencia_estoque is always TRUE, and pedido_transferencia and
                // numero_nota_referente are always 0.
                valores.Append("TRUE,");
                valores.Append(codigoSequencia.ToString() + ",");
                valores.Append("0,");
                valores.Append("0,");
                valores.Append("'" + movimentacao._DataCriacao.ToString("HH:mm:ss") + "',");
                valores.Append("'" + movimentacao._DataCriacao.ToString("yyyy-MM-dd HH:mm:ss") + "',");
                // cod_cad_pocket stores the mobile row's key, which links the header back to its
                // order. The origin is fixed as 'FV'.
                valores.Append(movimentacao.Codigo.ToString()+ ", 'FV'");

                StringBuilder comando = new StringBuilder();
                comando.Append("INSERT INTO movimento_cabecalho_orcamento ");
                comando.Append("(" + campos + ") ");
                comando.Append("VALUES(" + valores + ")");
                ObtenhaComando(comando.ToString()).Execute();

                // The exact INSERT text is passed to MapeadorReplicacao with the company code.
                new MapeadorReplicacao().RegistreReplicacao(comando.ToString(), movimentacao.Empresa.Codigo);

                // The separation header is written only for the "ES" case. Otherwise
                // codigoPkCodigoSeparacao stays 0, and the items skip their separation rows.
                if (configuracao .ImportarDiretoParaFaturamento && separacao)
                {
                    codigoPkCodigoSeparacao = ObtenhaProximoPkCodigoSeparacaoMercadoria();
                    StringBuilder comandoSeparacao = new StringBuilder();
                    comandoSeparacao.Append("INSERT INTO separacao_mercadoria_cabecalho ");
                    comandoSeparacao.Append(" (pk_codigo, pk_empresa, fk_cabecalhoorcamento, data_entrada, data_finalizacao, status, codigo_usuario) ");
                    comandoSeparacao.Append(" VALUES(" + codigoPkCodigoSeparacao + "," + movimentacao.Empresa.Codigo.ToString() + "," + codigoSequencia.ToString() + ",'" + movimentacao._DataCriacao.ToString("yyyy-MM-dd HH:mm:ss") + "','" + movimentacao._DataCriacao.ToString("yyyy-MM-dd HH:mm:ss") + "','A',0) ");

                    ObtenhaComando(comandoSeparacao.ToString()).Execute();

                    new MapeadorReplicacao().RegistreReplicacao(comandoSeparacao.ToString(), movimentacao.Empresa.Codigo);
                }

                // ordem numbers the items 1, 2, 3 and so on. Any item that fails rolls back the
                // header and every earlier item.
                int ordem = 1;
                foreach (ItemMovimentacaoMbl item in movimentacao.Itens)
                {
                    if (!AdicioneItemMovimentoOrcamento(movimentacao._DataCriacao, item, codigoSequencia, codigoNumeroPedido, movimentacao.Empresa, ordem, tipoMovimentacao, configuracao, listaPrecoPorItem, movimentacao.PercentualDesconto, codigoPkCodigoSeparacao))
                    {
                        RejeitarTransacao();
                        return false;
                    }

                    ordem++;
                }

                // This runs after the items are inserted, because its UPDATEs join the rows just
                // written to fill in names and product data.
                if (!CompletarInformacoesDoPedido(movimentacao.Empresa.Codigo, codigoSequencia, movimentacao.NomeCliente))
                {
                    RejeitarTransacao();
                    return false;
                }

                // Marks the mobile row Sincronizado in the same transaction, so the mark is undone
                // unless the commit happens.
                ObtenhaComando(" UPDATE " + Tabela + " SET situacao_integracao = " + ESituacaoIntegracao.Sincronizado.Identificador.ToString() + " WHERE pk_movimentacao_mbl = " + movimentacao.Codigo.ToString()).Execute();
                AceitarTransacao();
                return true;
            }
            catch (Exception e)
            {
                // The transaction is rolled back before the exception propagates. A false result
                // is returned only from the explicit checks.
                RejeitarTransacao();
                throw e;
            }
        }

        /// <summary>
        /// Fills in names through PostgreSQL UPDATE ... FROM, joining the table to itself by
        /// sequencia. The seller name always comes from funcionario. The client name is taken from
        /// razao_social only when none was supplied. If the client or seller row is missing, the
        /// inner joins match nothing and the method still returns true.
        /// </summary>
        private bool CompletarInformacoesDoPedido(long codigoEmpresa, long sequencia, string nomeCliente)
        {
            try
            {
                string campoNomeCliente;
                if (string.IsNullOrEmpty(nomeCliente))
                    campoNomeCliente = "nome_do_cliente=CL.razao_social,";
                else
                    campoNomeCliente = "";

                string sqlCabecalho = " UPDATE movimento_cabecalho_orcamento " +
                                     " SET " +
                                        campoNomeCliente +
                                         " nome_do_vendedor=FU.nome  FROM movimento_cabecalho_orcamento MCO  INNER JOIN cliente CL ON CL.codigo = MCO.codigo_do_cliente" +
                                         "  INNER JOIN funcionario FU ON FU.codigo = MCO.codigo_do_vendedor" +
                                      "  WHERE movimento_cabecalho_orcamento.sequencia = " + sequencia.ToString() +
                                         " AND MCO.sequencia = " + sequencia.ToString() + " ";
                ObtenhaComando(sqlCabecalho).Execute();

                // Copies the product description, the first character of servico_produto and the
                // header's data into each line, and sets fixed defaults. Lines whose product is
                // not in produto are left unchanged.
                string sqlItens = " UPDATE movimento_orcamento  SET nome_do_produto=PD.descricao, " +
                                    "produto_servico=Substring(PD.servico_produto,1,1), numero_nota_referente=0, " +
                                        "locacao='', preco_promocao='', outros='NF', data=MCO.data  " +
                                        "FROM movimento_orcamento MO  INNER JOIN movimento_cabecalho_orcamento MCO ON MCO.sequencia = MO.sequencia" +
                                        "  INNER JOIN produto PD ON PD.codigo = MO.codigo_do_produto" +
                                     "  WHERE movimento_orcamento.codigo_do_produto = MO.codigo_do_produto" +
                                        " AND movimento_orcamento.sequencia =" + sequencia.ToString() +
                                        " AND MO.sequencia = " + sequencia.ToString() + " ";
                ObtenhaComando(sqlItens).Execute();

                return true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Inserts one quote line and its linked rows. The key is taken from a sequence so the
        /// address, price-list and separation rows can point to it. Example: quantity 2, conversion
        /// factor 12 and sale price 9.00 give 24 pieces and a total of 18.00. The quantidade column
        /// gets 24 and quantidade_secundaria gets 2.
        /// </summary>
        private bool AdicioneItemMovimentoOrcamento(DateTime dataCricao, ItemMovimentacaoMbl item, long sequencia, long numpedido, Empresa empresa, int ordem, string status, Configuracao configuracao, bool listaPrecoPorItem, decimal percentualDescontoTotal, long codigoPkSeparacao)
        {
            try
            {
                long codigoOrcamento = ObtenhaProximoPkCodigoOrcamento();
                decimal valorIPI = item.ValorIPI;

                // utiliza_precocliente gets 'S' only when the company does not use price lists and
                // the item's list code is 2. Otherwise it gets an empty string.
                bool usarPrecoCliente = !configuracao.UtilizaListaPreco && item.ListaPreco.Codigo == 2;

                string campos = "empresa, data_de_emissao, numero_pedido, ordem_item,codigo_do_grupo, codigo_do_produto, unidade,quantidade, valor_unitario,valor_total, porcentagem_ipi, valor_ipi, desconto_produto, status,desconto_pe,quantidade_secundaria,fator_conversao,codigo_barras,sequencia,utiliza_precocliente,pk_codigo";
                decimal descontoPE = 0;
                decimal quantidadePecasOrcada = 0;
                decimal valorDesconto = 0;
                decimal valorTotal = 0;

                quantidadePecasOrcada = item.Quantidade * item.FatorConversao;
                valorTotal = item.Quantidade * item.ValorVenda;

                // With a suggested discount, the discount is spread per piece and the unit price
                // goes back to the gross price. Example: gross price 10.00, quantity 2, 10 percent
                // and 24 pieces give round(2.00 / 24, 2) = 0.08. This changes the caller's item,
                // and valorTotal keeps the value already computed.
                if (item.PercentualDescontoSugerido > 0.00M)
                {
                    // Math.Round without a mode uses banker's rounding, so an exact midpoint goes
                    // to the even cent.
                    valorDesconto = Math.Round(((item.ValorBruto * item.Quantidade) * ((item.PercentualDescontoSugerido / 100)) / quantidadePecasOrcada), 2);
                    item.ValorVenda = item.ValorBruto;
                }

                // The order-level discount is applied to this line's total. Example: 5 percent of
                // 18.00 gives 0.90 in desconto_pe.
                if (percentualDescontoTotal > 0)
                    descontoPE = ((percentualDescontoTotal / 100) * valorTotal);

                StringBuilder valores = new StringBuilder();
                valores.Append(empresa.Codigo.ToString() + ",");
                valores.Append("'" + dataCricao.ToString("yyyy-MM-dd") + "',");
                valores.Append(numpedido.ToString() + ",");
                valores.Append(ordem.ToString() + ",");
                valores.Append("'" + EscapeTexto(item.Produto.GrupoProduto.Codigo) + "',");
                valores.Append("'" + EscapeTexto(item.Produto.Codigo) + "',");
                valores.Append("'" + EscapeTexto(item.Unidade.Mnemonico) + "',");
                valores.Append(UtilitarioDouble.ToBd(quantidadePecasOrcada) + ",");
                valores.Append(UtilitarioDouble.ToBd(item.ValorVenda) + ",");
                valores.Append(UtilitarioDouble.ToBd(valorTotal) + ",");
                // porcentagem_ipi is stored as a fraction of the line total. Example: an IPI of
                // 1.80 on 18.00 is written as 0.1.
                valores.Append(UtilitarioDouble.ToBd((valorIPI / valorTotal)) + ",");
                valores.Append(UtilitarioDouble.ToBd(valorIPI) + ",");
                valores.Append(UtilitarioDouble.ToBd(valorDesconto) + ",");
                valores.Append("'" +  status + "',");
                valores.Append(UtilitarioDouble.ToBd(descontoPE) + ",");
                valores.Append(UtilitarioDouble.ToBd(item.Quantidade) + ",");
                valores.Append(UtilitarioDouble.ToBd(item.FatorConversao) + ",");
                // The barcode is fetched by a subquery. A product with no barcode row gets NULL.
                valores.Append("(SELECT codigo_barras FROM codigo_barras WHERE codigo = '" + EscapeTexto(item.Produto.Codigo) + "' LIMIT 1)" + ",");
                valores.Append(sequencia.ToString() + ",");
                valores.Append((usarPrecoCliente) ? "'S'," : "'',");
                valores.Append( codigoOrcamento);

                StringBuilder comando = new StringBuilder();
                comando.Append("INSERT INTO movimento_orcamento ");
                comando.Append("(" + campos + ") ");
                comando.Append("VALUES(" + valores + ")");

                ObtenhaComando(comando.ToString()).Execute();
                new MapeadorReplicacao().RegistreReplicacao(comando.ToString(), empresa.Codigo);

                // Only in the "V" direct-invoicing case does the address balance go down by the
                // piece count.
                if (configuracao.UtilizaEnderecoEstoque)
                {
                    if (!PersisteEnderecoEstoque(empresa.Codigo, codigoOrcamento, item.Produto.Codigo,  status, item.CodigoEnderecoEstoque, quantidadePecasOrcada, configuracao.ImportarDiretoParaFaturamento && status == "V"))
                        return false;
                }

                // The price-list link needs both the company setting and the per-item flag read in
                // CriarOrcamento.
                if (configuracao.UtilizaListaPreco && listaPrecoPorItem)
                {
                    if (!PersisteListaPrecoVinculadaAoItem(empresa.Codigo, codigoOrcamento, item.ListaPreco.Codigo))
                        return false;
                }

                // The main stock goes down by the piece count, not the sold quantity. Example: 2
                // boxes of 12 remove 24.
                if (configuracao.ImportarDiretoParaFaturamento && status == "V")
                {
                    if (!EfetuaBaixaEstoqueDoProduto(empresa.Codigo, item.Produto.Codigo, quantidadePecasOrcada)) return false;
                }

                // Separation rows use the unconverted quantity as both the cut and the ordered
                // quantity, with 0 separated. fk_item_venda points to the line key.
                if (status == "ES" && codigoPkSeparacao > 0)
                {
                    long codigoItemPkSeparacao = ObtenhaProximoPkCodigoItemSeparacaoMercadoria();
                    string sql = "INSERT INTO separacao_mercadoria (empresa, codigo_produto, quantidade, quantidade_cortada, pk_codigo, "
                                 + "fk_sepmercadoriacabecalho, quantidade_pedido, motivo_corte, "
                                 + "fk_item_venda, fator_conversao)"
                                 + " VALUES(" + empresa.Codigo.ToString() + ", '"
                                 + EscapeTexto(item.Produto.Codigo) + "',0,"
                                 + UtilitarioDouble.ToBd(item.Quantidade) + ", " + codigoItemPkSeparacao.ToString() + ", "
                                 + codigoPkSeparacao.ToString() + ", " + UtilitarioDouble.ToBd(item.Quantidade) + ", '', " + codigoOrcamento.ToString() + ", " + UtilitarioDouble.ToBd(item.FatorConversao) + ");";

                    ObtenhaComando(sql).Execute();
                    new MapeadorReplicacao().RegistreReplicacao(sql, empresa.Codigo);
                }
                return true;

            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Subtracts the quantity from the company's stock row for the product. InvariantCulture
        /// keeps the decimal point as '.'. A product with no stock row changes nothing, and the
        /// method still returns true.
        /// </summary>
        private bool EfetuaBaixaEstoqueDoProduto(long codigoEmpresa, string codigoProduto, decimal quantidade)
        {
            try
            {
                StringBuilder comando = new StringBuilder();
                comando.Append(" UPDATE estoque ");
                comando.Append(" SET quantidade = quantidade - " + quantidade.ToString(System.Globalization.CultureInfo.InvariantCulture));
                comando.Append(" WHERE empresa = " + codigoEmpresa.ToString());
                comando.Append(" AND codigo_do_produto ='" + EscapeTexto(codigoProduto) + "' ");
                ObtenhaComando(comando.ToString()).Execute();
                new MapeadorReplicacao().RegistreReplicacao(comando.ToString(), codigoEmpresa);
                return true;
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack, so CriarOrcamento's catch rolls
                // back the whole order.
                throw;
            }
        }

        /// <summary>
        /// Links an item to its stock address. The address balance is reduced only when importing
        /// a direct sale ("V") for invoicing, as the main stock is.
        /// </summary>
        private bool PersisteEnderecoEstoque(long codigoEmpresa, long pkCodigo, string codigoProduto, string tipoMovimento, long codigoEnderecoEstoque, decimal quantidade, bool importarParaFaturamento)
        {
            try
            {
                string campos = "fk_empresa,fk_produto,fk_endereco_estoque,tipo_movimentacao,fk_item_orcamento";

                StringBuilder valores = new StringBuilder();
                valores.Append(codigoEmpresa.ToString() + ",");
                valores.Append("'" + EscapeTexto(codigoProduto) + "',");
                valores.Append(codigoEnderecoEstoque.ToString() + ",");
                valores.Append("'" + tipoMovimento + "',");
                // pkCodigo is the quote line's key, and fk_item_orcamento refers to it.
                valores.Append(pkCodigo);

                StringBuilder comando = new StringBuilder();
                comando.Append("INSERT INTO tb_movimento_endereco_estoque ");
                comando.Append("(" + campos + ") ");
                comando.Append("VALUES(" + valores + ")");

                ObtenhaComando(comando.ToString()).Execute();
                new MapeadorReplicacao().RegistreReplicacao(comando.ToString(), codigoEmpresa);


                if (importarParaFaturamento)
                {
                    StringBuilder sql = new StringBuilder();
                    sql.Append(" UPDATE tb_endereco_estoque_saldo ");
                    // The quantity is the piece count computed by the caller, so it matches the
                    // main stock deduction.
                    sql.Append(" SET quantidade = quantidade - " + UtilitarioDouble.ToBd(quantidade));
                    sql.Append(" WHERE fk_empresa = " + codigoEmpresa.ToString());
                    sql.Append(" AND fk_endereco_estoque =" + codigoEnderecoEstoque.ToString());
                    sql.Append(" AND fk_produto ='" + EscapeTexto(codigoProduto) + "'");

                    ObtenhaComando(sql.ToString()).Execute();
                    new MapeadorReplicacao().RegistreReplicacao(sql.ToString(), codigoEmpresa);
                }

                return true;
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Records which price list the quote line used. It returns true once the insert runs, and
        /// an exception propagates to the caller.
        /// </summary>
        private bool PersisteListaPrecoVinculadaAoItem(long codigoEmpresa, long pkCodigo, long codigoListaPreco)
        {
            try
            {
                string campos = "fk_empresa,fk_lista_precos,fk_item_orcamento";

                StringBuilder valores = new StringBuilder();
                valores.Append(codigoEmpresa.ToString() + ",");
                valores.Append(codigoListaPreco.ToString() + ",");
                valores.Append(pkCodigo);

                StringBuilder comando = new StringBuilder();
                comando.Append("INSERT INTO tb_item_movimentacao_lista_precos ");
                comando.Append("(" + campos + ") ");
                comando.Append("VALUES(" + valores + ")");

                ObtenhaComando(comando.ToString()).Execute();
                new MapeadorReplicacao().RegistreReplicacao(comando.ToString(), codigoEmpresa);
                return true;
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Gets the next order number for the company and stores it back in empresas.orcamento.
        /// When busca_orcamento is 0, the number is the stored counter plus 1, so 41 gives 42.
        /// Otherwise it comes from numero_pedido_seq. An exception is logged to the console, and
        /// the method returns 0 unless the number was already read.
        /// </summary>
        private long ObtenhaProximoNumeroPedido(Empresa empresa)
        {
            long retorno = 0;

            try
            {
                // loja is reset to 0 for the company before the number is read.
                ObtenhaComando("UPDATE empresas SET loja = 0 WHERE codigo = " + empresa.Codigo.ToString()).Execute();
                ICursor cursor = ObtenhaComando("SELECT busca_orcamento FROM dados_impressora").ObtenhaCursor();
                // Only the first row of dados_impressora is read, and the result of Proximo is not
                // checked.
                cursor.Proximo();
                short busca_orcamento = cursor.ObtenhaShort("busca_orcamento");

                cursor.Dispose();

                if (busca_orcamento == 0)
                {
                    cursor = ObtenhaComando("SELECT (orcamento + 1) as numero_orcamento FROM empresas WHERE codigo = " + empresa.Codigo.ToString()).ObtenhaCursor();
                    cursor.Proximo();
                    retorno = cursor.ObtenhaLongo("numero_orcamento");
                    cursor.Dispose();
                }
                else
                {
                    cursor = ObtenhaComando("SELECT nextval('numero_pedido_seq') as numero_orcamento").ObtenhaCursor();
                    cursor.Proximo();
                    retorno = cursor.ObtenhaLongo("numero_orcamento");
                    cursor.Dispose();
                }
                // The chosen number is written back in both branches. With the sequence branch,
                // this keeps the counter in step with the number last issued.
                ObtenhaComando("UPDATE empresas SET orcamento = " + retorno.ToString() + " WHERE codigo = " + empresa.Codigo.ToString()).Execute();
            }
            catch (Exception e)
            {
                Console.WriteLine("Erro ao adquirir proximo número do pedido: " + e.Message);
            }

            return retorno;
        }

        /// <summary>
        /// This and the three helpers below each read NEXTVAL from one sequence and return 0 when
        /// no row comes back. Their values are not returned on rollback.
        /// </summary>
        private long ObtenhaProximaSequenciaOrcamento()
        {
            long proximaSequencia = 0;
            var cursor = ObtenhaComando("SELECT NEXTVAL('movimento_cabecalho_nota_fiscal_saida_sequencia_seq') as proxima_sequencia").ObtenhaCursor();
            if (cursor.Proximo())
            {
                proximaSequencia = cursor.ObtenhaLongo("proxima_sequencia");
            }
            cursor.Dispose();
            return proximaSequencia;
        }

        private long ObtenhaProximoPkCodigoOrcamento()
        {
            long pkCodigo = 0;
            var cursor = ObtenhaComando("SELECT NEXTVAL('movimento_orcamento_pk_codigo_seq') as pk_codigo").ObtenhaCursor();
            if (cursor.Proximo())
            {
                pkCodigo = cursor.ObtenhaLongo("pk_codigo");
            }
            cursor.Dispose();
            return pkCodigo;
        }

        private long ObtenhaProximoPkCodigoSeparacaoMercadoria()
        {
            long pkCodigo = 0;
            var cursor = ObtenhaComando("SELECT NEXTVAL('separacao_mercadoria_cabecalho_pk_codigo_seq') as pk_codigo").ObtenhaCursor();
            if (cursor.Proximo())
            {
                pkCodigo = cursor.ObtenhaLongo("pk_codigo");
            }
            cursor.Dispose();
            return pkCodigo;
        }

        private long ObtenhaProximoPkCodigoItemSeparacaoMercadoria()
        {
            long pkCodigo = 0;
            var cursor = ObtenhaComando("SELECT NEXTVAL('separacao_mercadoria_pk_codigo_seq') as pk_codigo").ObtenhaCursor();
            if (cursor.Proximo())
            {
                pkCodigo = cursor.ObtenhaLongo("pk_codigo");
            }
            cursor.Dispose();
            return pkCodigo;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a SQL literal. Null is returned
        /// unchanged.
        /// </summary>
        private static string EscapeTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }
    }
}
