/*
 * Persists paid financial titles in duplicatas_baixadas on top of MapeadorCRUD. Criar and Editar
 * build column and value fragments from a TituloFinanceiro, and PreencherDominioProblema rebuilds
 * one from a cursor row. The query methods run their own SELECTs and pass every row through that
 * same filler. BaixarTitulo runs in one transaction: it inserts the title here, copies its row
 * from duplicata_receber into duplicata_receber_exclusao and marks that copy, then deletes the
 * source row. Text goes into quoted literals after Escapar, numbers go in bare, and dates go in as
 * short date strings.
 */
using System;
using System.Collections.Generic;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;
using GalraRex.PrototipoCriador.Criadores.DominioProblema;
using GalraRex.DominioProblema.Consultas;
using GalraRex.DominioProblema.Financeiro;

namespace GalraRex.FachadaPersistencia.Mapeadores.Financeiro
{
    internal class MapeadorTituloFinanceiroRecebido : MapeadorCRUD<TituloFinanceiro>
    {
        public MapeadorTituloFinanceiroRecebido()
        {
            // numero_do_documento is the key column used by EditarRegistro; Criar does not list it
            // among its columns.
            Tabela = "duplicatas_baixadas";
            CampoIdentificador = "numero_do_documento";
        }

        private static string Escapar(string valor)
        {
            // Each single quote is doubled so the text can sit inside a quoted literal, and null
            // becomes ''. Every string column below passes through here, so a null property is
            // stored as an empty string, not as NULL.
            return valor == null ? "" : valor.Replace("'", "''");
        }

        public override Retorno Criar(TituloFinanceiro objeto)
        {
            System.Text.StringBuilder campos = new System.Text.StringBuilder();
            System.Text.StringBuilder valores = new System.Text.StringBuilder();

            // These column names and the values appended below must stay in the same order and
            // have the same count. Adding or moving a column means changing both lists at the same
            // position.
            campos.Append("empresa,codigo_do_cliente,nome_do_cliente,codigo_emitido,nome_emitido,codigo_portador,");
            campos.Append("nome_portador,data_de_entrada,data_de_emissao,numero_da_duplicata,banco,agencia,data_do_vencimento,valor_do_vencimento,");
            campos.Append("saldo,data_do_pagamento,valor_pago,valor_dos_juros,numero_nf,serie_nf,tipo_de_documento,nome_documento,vendedor,");
            campos.Append("perdidos,numero_movimento_caixa,observacoes,codigo_fornecedor,nome_fornecedor,data_remessa,descontados,codigo_usuario,nome_usuario,");
            campos.Append("data,time,liquidacao_titulos,cgc_terceiro,desconto,seq_duplicata_receber,codigo_conveniado,nome_conveniado,numero_pedido,");
            campos.Append("nosso_numero,comissao,data_pgto_comissao,sequencia_nf,sequencia_dev,conta_corrente");
			
			valores.Append(objeto.CodigoEmpresa.ToString() + ",");
			valores.Append(objeto.Cliente.Codigo.ToString() + ",");
            valores.Append("'" + Escapar(objeto.Cliente.Nome) + "',");
            valores.Append(objeto.CodigoEmitido.ToString() + ",");
			valores.Append("'" + Escapar(objeto.NomeEmitido) + "',");
            valores.Append(objeto.CodigoPortador.ToString() + ",");
            valores.Append("'" + Escapar(objeto.NomePortador) + "',");
			// ToShortDateString follows the current culture, so the exact date text sent depends
			// on the culture of the running thread.
			valores.Append("'" + objeto.DataEntrada.ToShortDateString() + "',");
			valores.Append("'" + objeto.DataEmissao.ToShortDateString() + "',");
            valores.Append("'" + Escapar(objeto.NumeroDuplicata) + "',");
            valores.Append("'" + Escapar(objeto.Banco) + "',");
            valores.Append("'" + Escapar(objeto.Agencia) + "',");
            valores.Append("'" + objeto.DataVencimento.ToShortDateString() + "',");
            // A double in a culture with a comma decimal separator prints as 12,5. The Replace
            // turns this into 12.5 so the database reads it as one number and not as two values.
            valores.Append(objeto.ValorVencimento.ToString().Replace(",", ".") + ",");
			valores.Append(objeto.Saldo.ToString().Replace(",", ".") + ",");
            valores.Append("'" + objeto.DataPagamento.ToShortDateString() + "',");
            valores.Append(objeto.ValorPago.ToString().Replace(",", ".") + ",");
			valores.Append(objeto.ValorJuros.ToString().Replace(",", ".") + ",");
            valores.Append("'" + Escapar(objeto.NumeroNF) + "',");
            valores.Append("'" + Escapar(objeto.SerieNF) + "',");
			// Integer codes go in without quotes. Zero is written as 0, not left empty.
			valores.Append(objeto.CodigoTipoDocumento.ToString() + ",");
			valores.Append("'" + Escapar(objeto.NomeTipoDocumento) + "',");
			valores.Append(objeto.CodigoVendedor.ToString() + ",");
			valores.Append("'" + Escapar(objeto.Perdidos) + "',");
			valores.Append(objeto.NumeroMovimentoCaixa.ToString() + ",");
			valores.Append("'" + Escapar(objeto.Observacoes) + "',");
			valores.Append(objeto.CodigoFornecedor.ToString() + ",");
			valores.Append("'" + Escapar(objeto.NomeFornecedor) + "',");
			valores.Append("'" + objeto.DataRemessa.ToShortDateString() + "',");
			valores.Append(objeto.Descontados.ToString() + ",");
			valores.Append(objeto.CodigoUsuario.ToString() + ",");
			valores.Append("'" + Escapar(objeto.NomeUsuario) + "',");
			// One DataAtualizacao value feeds two columns: its date part goes to data and its
			// short time part goes to time.
			valores.Append("'" + objeto.DataAtualizacao.ToShortDateString() + "',");
			valores.Append("'" + objeto.DataAtualizacao.ToShortTimeString() + "',");
			valores.Append(objeto.LiquidacaoTitulos.ToString() + ",");
			valores.Append("'" + Escapar(objeto.CgcTerceiro) + "',");
			valores.Append(objeto.Desconto.ToString().Replace(",", ".") + ",");
            valores.Append(objeto.SequenciaDuplicataReceber.ToString() + ",");
			valores.Append(objeto.CodigoConveniado.ToString() + ",");
			valores.Append("'" + Escapar(objeto.NomeConveniado) + "',");
			valores.Append(objeto.NumeroPedido.ToString() + ",");
			valores.Append("'" + Escapar(objeto.NossoNumero) + "',");
			valores.Append("'" + Escapar(objeto.Comissao) + "',");
			valores.Append("'" + objeto.DataPagamentoComissao.ToShortDateString() + "',");
			valores.Append(objeto.SequenciaNF.ToString() + ",");
			valores.Append(objeto.SequenciaDev.ToString() + ",");
			// This is the last value, so it has no trailing comma; it matches conta_corrente, the
			// last name in campos.
			valores.Append("'" + Escapar(objeto.ContaCorrente) + "'");


            return CriarRegistro(campos.ToString(), valores.ToString());
        }

        public override Retorno Editar(TituloFinanceiro objeto)
        {
            System.Text.StringBuilder campos_valores = new System.Text.StringBuilder();

            // The SET list covers the same columns as Criar in the same form. The key
            // numero_do_documento is left out, because the row is chosen by objeto.NumeroDocumento
            // in EditarRegistro.
            campos_valores.Append("empresa = " + objeto.CodigoEmpresa.ToString() + ", ");
			campos_valores.Append("codigo_do_cliente = " + objeto.Cliente.Codigo.ToString() + ",");
            campos_valores.Append("nome_do_cliente = '" + Escapar(objeto.Cliente.Nome) + "',");
            campos_valores.Append("codigo_emitido = " + objeto.CodigoEmitido.ToString() + ",");
			campos_valores.Append("nome_emitido = '" + Escapar(objeto.NomeEmitido) + "',");
            campos_valores.Append("codigo_portador = " + objeto.CodigoPortador.ToString() + ",");
            campos_valores.Append("nome_portador = '" + Escapar(objeto.NomePortador) + "',");
			campos_valores.Append("data_de_entrada = '" + objeto.DataEntrada.ToShortDateString() + "',");
			campos_valores.Append("data_de_emissao = '" + objeto.DataEmissao.ToShortDateString() + "',");
            campos_valores.Append("numero_da_duplicata = '" + Escapar(objeto.NumeroDuplicata) + "',");
			campos_valores.Append("banco = '" + Escapar(objeto.Banco) + "',");
			campos_valores.Append("agencia = '" + Escapar(objeto.Agencia) + "',");
			campos_valores.Append("data_do_vencimento = '" + objeto.DataVencimento.ToShortDateString() + "',");
			campos_valores.Append("valor_do_vencimento = " + objeto.ValorVencimento.ToString().Replace(",", ".") + ",");
			campos_valores.Append("saldo = " + objeto.Saldo.ToString().Replace(",", ".") + ",");
			campos_valores.Append("data_do_pagamento = '" + objeto.DataPagamento.ToShortDateString() + "',");
			campos_valores.Append("valor_pago = " + objeto.ValorPago.ToString().Replace(",", ".") + ",");
			campos_valores.Append("valor_dos_juros = " + objeto.ValorJuros.ToString().Replace(",", ".") + ",");
			campos_valores.Append("numero_nf = '" + Escapar(objeto.NumeroNF) + "',");
			campos_valores.Append("serie_nf = '" + Escapar(objeto.SerieNF) + "',");
			campos_valores.Append("tipo_de_documento = " + objeto.CodigoTipoDocumento.ToString() + ",");
			campos_valores.Append("nome_documento = '" + Escapar(objeto.NomeTipoDocumento) + "',");
			campos_valores.Append("vendedor = " + objeto.CodigoVendedor.ToString() + ",");
			campos_valores.Append("perdidos = '" + Escapar(objeto.Perdidos) + "',");
			campos_valores.Append("numero_movimento_caixa = " + objeto.NumeroMovimentoCaixa.ToString() + ",");
			campos_valores.Append("observacoes = '" + Escapar(objeto.Observacoes) + "',");
			campos_valores.Append("codigo_fornecedor = " + objeto.CodigoFornecedor.ToString() + ",");
			campos_valores.Append("nome_fornecedor = '" + Escapar(objeto.NomeFornecedor) + "',");
			campos_valores.Append("data_remessa = '" + objeto.DataRemessa.ToShortDateString() + "',");
			campos_valores.Append("descontados = " + objeto.Descontados.ToString() + ",");
			campos_valores.Append("codigo_usuario = " + objeto.CodigoUsuario.ToString() + ",");
			campos_valores.Append("nome_usuario = '" + Escapar(objeto.NomeUsuario) + "',");
			campos_valores.Append("data = '" + objeto.DataAtualizacao.ToShortDateString() + "',");
			// The time column is rewritten from DataAtualizacao on every edit, just as in Criar.
			campos_valores.Append("time = '" + objeto.DataAtualizacao.ToShortTimeString() + "',");
			campos_valores.Append("liquidacao_titulos = " + objeto.LiquidacaoTitulos.ToString() + ",");
			campos_valores.Append("cgc_terceiro = '" + Escapar(objeto.CgcTerceiro) + "',");
			campos_valores.Append("desconto = " + objeto.Desconto.ToString().Replace(",", ".") + ",");
			campos_valores.Append("seq_duplicata_receber = " + objeto.SequenciaDuplicataReceber.ToString() + ",");
			campos_valores.Append("codigo_conveniado = " + objeto.CodigoConveniado.ToString() + ",");
			campos_valores.Append("nome_conveniado = '" + Escapar(objeto.NomeConveniado) + "',");
			campos_valores.Append("numero_pedido = " + objeto.NumeroPedido.ToString() + ",");
			campos_valores.Append("nosso_numero = '" + Escapar(objeto.NossoNumero) + "',");
			campos_valores.Append("comissao = '" + Escapar(objeto.Comissao) + "',");
			campos_valores.Append("data_pgto_comissao = '" + objeto.DataPagamentoComissao.ToShortDateString() + "',");
			campos_valores.Append("sequencia_nf = " + objeto.SequenciaNF.ToString() + ",");
			campos_valores.Append("sequencia_dev = " + objeto.SequenciaDev.ToString() + ",");
			campos_valores.Append("conta_corrente = '" + Escapar(objeto.ContaCorrente) + "'");

            // The key value comes from NumeroDocumento, so an unset NumeroDocumento targets
            // whatever row has that number.
            return EditarRegistro(campos_valores.ToString(), objeto.NumeroDocumento);
        }

        protected override TituloFinanceiro PreencherDominioProblema(ICursor cursor)
        {
            TituloFinanceiro tituloRecebido = new TituloFinanceiro();

            // Every column named in Criar is read back here, together with the key. The time
            // column is the only one skipped; DataAtualizacao comes from data alone, so its time
            // of day is not restored.
            tituloRecebido.NumeroDocumento = cursor.ObtenhaLongo("numero_do_documento");
            tituloRecebido.CodigoEmpresa = cursor.ObtenhaLongo("empresa");

            tituloRecebido.Cliente.Codigo = cursor.ObtenhaLongo("codigo_do_cliente");
            tituloRecebido.Cliente.Nome = cursor.ObtenhaString("nome_do_cliente");

            tituloRecebido.CodigoEmitido = cursor.ObtenhaLongo("codigo_emitido");
            tituloRecebido.NomeEmitido = cursor.ObtenhaString("nome_emitido");
            tituloRecebido.CodigoPortador = cursor.ObtenhaLongo("codigo_portador");
            tituloRecebido.NomePortador = cursor.ObtenhaString("nome_portador");
            // Date columns are read as text. Empty text leaves the property at the value the new
            // TituloFinanceiro already holds. Any other text goes through DateTime.Parse, which
            // uses the current culture and throws if the text cannot be read as a date.
            if (cursor.ObtenhaString("data_de_entrada") != "") tituloRecebido.DataEntrada = DateTime.Parse(cursor.ObtenhaString("data_de_entrada"));
            if (cursor.ObtenhaString("data_de_emissao") != "") tituloRecebido.DataEmissao = DateTime.Parse(cursor.ObtenhaString("data_de_emissao"));
            tituloRecebido.NumeroDuplicata = cursor.ObtenhaString("numero_da_duplicata");
            tituloRecebido.Banco = cursor.ObtenhaString("banco");
            tituloRecebido.Agencia = cursor.ObtenhaString("agencia");
            if (cursor.ObtenhaString("data_do_vencimento") != "") tituloRecebido.DataVencimento = DateTime.Parse(cursor.ObtenhaString("data_do_vencimento"));
            // Money columns come back as doubles; the comma-to-dot swap in Criar and Editar
            // applies only on the way in.
            tituloRecebido.ValorVencimento = cursor.ObtenhaDouble("valor_do_vencimento");
            tituloRecebido.Saldo = cursor.ObtenhaDouble("saldo");
            if (cursor.ObtenhaString("data_do_pagamento") != "") tituloRecebido.DataPagamento = DateTime.Parse(cursor.ObtenhaString("data_do_pagamento"));
            tituloRecebido.ValorPago = cursor.ObtenhaDouble("valor_pago");
            tituloRecebido.ValorJuros = cursor.ObtenhaDouble("valor_dos_juros");
            tituloRecebido.NumeroNF = cursor.ObtenhaString("numero_nf");
            tituloRecebido.SerieNF = cursor.ObtenhaString("serie_nf");
            tituloRecebido.CodigoTipoDocumento = cursor.ObtenhaLongo("tipo_de_documento");
            tituloRecebido.NomeTipoDocumento = cursor.ObtenhaString("nome_documento");
            tituloRecebido.CodigoVendedor = cursor.ObtenhaLongo("vendedor");
            tituloRecebido.Perdidos = cursor.ObtenhaString("perdidos");
            tituloRecebido.NumeroMovimentoCaixa = cursor.ObtenhaLongo("numero_movimento_caixa");
            tituloRecebido.Observacoes = cursor.ObtenhaString("observacoes");
            tituloRecebido.CodigoFornecedor = cursor.ObtenhaLongo("codigo_fornecedor");
            tituloRecebido.NomeFornecedor = cursor.ObtenhaString("nome_fornecedor");
            if (cursor.ObtenhaString("data_remessa") != "") tituloRecebido.DataRemessa = DateTime.Parse(cursor.ObtenhaString("data_remessa"));
            tituloRecebido.Descontados = cursor.ObtenhaLongo("descontados");
            tituloRecebido.CodigoUsuario = cursor.ObtenhaLongo("codigo_usuario");
            tituloRecebido.NomeUsuario = cursor.ObtenhaString("nome_usuario");
            if (cursor.ObtenhaString("data") != "") tituloRecebido.DataAtualizacao = DateTime.Parse(cursor.ObtenhaString("data"));
            tituloRecebido.LiquidacaoTitulos = cursor.ObtenhaLongo("liquidacao_titulos");
            tituloRecebido.CgcTerceiro = cursor.ObtenhaString("cgc_terceiro");
            tituloRecebido.Desconto = cursor.ObtenhaDouble("desconto");
            tituloRecebido.SequenciaDuplicataReceber = cursor.ObtenhaLongo("seq_duplicata_receber");
            tituloRecebido.CodigoConveniado = cursor.ObtenhaLongo("codigo_conveniado");
            tituloRecebido.NomeConveniado = cursor.ObtenhaString("nome_conveniado");
            // numero_pedido is read as an integer and widened to a long to match the property.
            tituloRecebido.NumeroPedido = Convert.ToInt64(cursor.ObtenhaInteiro("numero_pedido"));
            tituloRecebido.NossoNumero = cursor.ObtenhaString("nosso_numero");
            tituloRecebido.Comissao = cursor.ObtenhaString("comissao");
            if (cursor.ObtenhaString("data_pgto_comissao") != "") tituloRecebido.DataPagamentoComissao = DateTime.Parse(cursor.ObtenhaString("data_pgto_comissao"));
            tituloRecebido.SequenciaNF = cursor.ObtenhaLongo("sequencia_nf");
            tituloRecebido.SequenciaDev = cursor.ObtenhaLongo("sequencia_dev");
            tituloRecebido.ContaCorrente = cursor.ObtenhaString("conta_corrente");
            // Status and Tipo are not stored in the table. Every row loaded by this mapper is
            // marked Ativo and Debito, whatever its columns say.
            tituloRecebido.Status = EStatusTituloFinanceiro.Ativo;
            tituloRecebido.Tipo = ETipoTituloFinanceiro.Debito;

            return tituloRecebido;
        }

        /// <summary>
        /// Finds the paid title that came from a given seq_duplicata_receber value. Only the first
        /// row is used; null is returned when none matches.
        /// </summary>
        public TituloFinanceiro ObterRegistroPeloCodigoPendente(long Codigo)
        {
            string comando;
            comando = "SELECT * FROM duplicatas_baixadas WHERE seq_duplicata_receber = " + Codigo.ToString();

            TituloFinanceiro tituloPendente = null;
            
            using (ICursor cursor = ObtenhaComando(comando).ObtenhaCursor())
            {
                if (cursor.Proximo())
                {
                    tituloPendente = PreencherDominioProblema(cursor);
                }
            }
            
            return tituloPendente;
        }

        /// <summary>
        /// Turns the date-type label chosen in the query into a BETWEEN filter on the matching
        /// column.
        /// </summary>
        private String ObterFiltroData(ConsultaTituloFinanceiro consulta)
        {
            System.Text.StringBuilder campos_valores = new System.Text.StringBuilder();
            string TipoData = "";

            // Labels must match exactly, accents and case included. Any other value leaves
            // TipoData empty, so the fragment starts with BETWEEN and has no column before it.
            switch (consulta.TipoData)
            {
                case "Entrada":
                    TipoData = "data_de_entrada";
                    break;
                case "Emissão":
                    TipoData = "data_de_emissao";
                    break;
                case "Vencimento":
                    TipoData = "data_do_vencimento";
                    break;
                case "Pagamento":
                    TipoData = "data_do_pagamento";
                    break;
                case "Remessa":
                    TipoData = "data_remessa";
                    break;
                case "Atualização":
                    TipoData = "data";
                    break;
                case "Pag de Comissão":
                    TipoData = "data_pgto_comissao";
                    break;
            }

            campos_valores.Append(" " + TipoData + " BETWEEN '");
            // Here the dates use the fixed yyyy-MM-dd pattern, not the culture-dependent short
            // dates used when writing. BETWEEN includes both ends of the range.
            campos_valores.Append(consulta.DataInicial.ToString("yyyy-MM-dd"));
            campos_valores.Append("' AND '" + consulta.DataFinal.ToString("yyyy-MM-dd") + "' ");

            return campos_valores.ToString();
        }

        /// <summary>
        /// Builds one SELECT with the date filter always present, then appends an AND clause for
        /// each optional criterion that is set. A zero code or an empty duplicate number adds no
        /// clause.
        /// </summary>
        public RetornoConsulta<TituloFinanceiro> ObterBoletosRecebidos(ConsultaTituloFinanceiro consulta)
        {
            System.Text.StringBuilder campos_valores = new System.Text.StringBuilder();

            List<TituloFinanceiro> lista = new List<TituloFinanceiro>();

            campos_valores.Append("SELECT * FROM duplicatas_baixadas ");
            campos_valores.Append(" WHERE ");
            campos_valores.Append(ObterFiltroData(consulta));
            if (consulta.NumeroDocumento > 0)
                campos_valores.Append(" AND numero_do_documento =" + consulta.NumeroDocumento.ToString() + " ");
            // Only the empty string skips this filter. A null NumeroDuplicata is not equal to "",
            // so it adds numero_da_duplicata = '' through Escapar.
            if (consulta.NumeroDuplicata != "")
                campos_valores.Append(" AND numero_da_duplicata = '" + Escapar(consulta.NumeroDuplicata) + "' ");
            if (consulta.CodigoCliente > 0)
                campos_valores.Append(" AND codigo_do_cliente = " + consulta.CodigoCliente.ToString() + " ");
            if (consulta.CodigoTipoDocumento > 0)
                campos_valores.Append(" AND tipo_de_documento = " + consulta.CodigoTipoDocumento.ToString() + " ");
            if (consulta.CodigoConveniado > 0)
                campos_valores.Append(" AND codigo_conveniado = " + consulta.CodigoConveniado.ToString() + " ");
            // The portador code is compared against the banco column as quoted text, so a code of
            // 3 becomes banco = '3'.
            if (consulta.CodigoPortador > 0)
                campos_valores.Append(" AND banco = '" + consulta.CodigoPortador.ToString() + "' ");

            using (ICursor cursor = ObtenhaComando(campos_valores.ToString()).ObtenhaCursor())
            {
                while (cursor.Proximo())
                {
                    lista.Add(PreencherDominioProblema(cursor));
                }
            }
            
            // An empty result is reported through the message form of RetornoConsulta, not as an
            // empty list.
            if (lista.Count > 0)
            {
                return new RetornoConsulta<TituloFinanceiro>(lista);
            }
            else
            {
                return new RetornoConsulta<TituloFinanceiro>("Nenhum registro encontrado!");
            }
        }

        /// <summary>
        /// Returns titles that have a non-empty nosso_numero and an emission date within the last
        /// 90 days. The database computes CURRENT_DATE, so the window follows the server's date,
        /// not the application's.
        /// </summary>
        public RetornoConsulta<TituloFinanceiro> ObterBoletosRecebidosGerados()
        {
            List<TituloFinanceiro> lista = new List<TituloFinanceiro>();
            string comando;

            comando = @"SELECT * FROM duplicatas_baixadas WHERE nosso_numero <> '' AND data_de_emissao > CURRENT_DATE - INTERVAL '90 DAYS'";

            using (ICursor cursor = ObtenhaComando(comando).ObtenhaCursor())
            {
                while (cursor.Proximo())
                {
                    lista.Add(PreencherDominioProblema(cursor));
                }
            }
            
            if (lista.Count > 0)
            {
                return new RetornoConsulta<TituloFinanceiro>(lista);
            }
            else
            {
                return new RetornoConsulta<TituloFinanceiro>("Nenhum registro encontrado!");
            }
        }

        /// <summary>
        /// Copies the title's row from duplicata_receber into duplicata_receber_exclusao, then
        /// stamps the copy with perdidos 'RM', the title's observations and user, and the current
        /// date and time. This has to run before ExcluirTituloReceber, because the INSERT reads the
        /// source row that the DELETE removes.
        /// </summary>
        private Retorno CriarRegistroExclusao(TituloFinanceiro titulo)
        {
            try
            {
                System.Text.StringBuilder campos_valores = new System.Text.StringBuilder();

                campos_valores.Append("INSERT INTO duplicata_receber_exclusao ");
                // SELECT * inserts by position, so both tables need matching column order and
                // types for the copy to succeed.
                campos_valores.Append("SELECT * FROM duplicata_receber ");
                campos_valores.Append("WHERE numero_do_documento = " + titulo.NumeroDocumento.ToString());

                ObtenhaComando(campos_valores.ToString()).Execute();

                campos_valores = new System.Text.StringBuilder();
                campos_valores.Append("UPDATE duplicata_receber_exclusao SET ");
                campos_valores.Append("perdidos = 'RM',");
                campos_valores.Append("observacoes = '" + Escapar(titulo.Observacoes) + "',");
                campos_valores.Append("codigo_usuario = " + titulo.CodigoUsuario.ToString() + ",");
                campos_valores.Append("nome_usuario = '" + Escapar(titulo.NomeUsuario) + "',");
                // DateTime.Now uses the application's clock, not the title's DataAtualizacao. The
                // date and time go to the data and time columns, in the same split as in Criar.
                campos_valores.Append("data = '" + DateTime.Now.ToShortDateString() + "',");
                campos_valores.Append("time = '" + DateTime.Now.ToShortTimeString() + "' ");
                campos_valores.Append("WHERE numero_do_documento = " + titulo.NumeroDocumento.ToString());
                // Copies already marked 'RM' by an earlier run are left as they were. Only rows
                // not yet marked get the new user and timestamp.
                campos_valores.Append(" AND perdidos <> 'RM'");

                ObtenhaComando(campos_valores.ToString()).Execute();

                return new Retorno(true);
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Removes the open title from duplicata_receber by document number. Errors are turned into
        /// a false Retorno, not thrown.
        /// </summary>
        private Retorno ExcluirTituloReceber(long numeroDocumento)
        {
            try
            {
                ObtenhaComando("DELETE FROM duplicata_receber WHERE numero_do_documento = " + numeroDocumento.ToString()).Execute();

                return new Retorno(true);
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Settles a title in three steps inside one transaction: insert it into
        /// duplicatas_baixadas, archive and mark its row in duplicata_receber_exclusao, then delete
        /// it from duplicata_receber. The first step that fails rolls the whole transaction back
        /// and its Retorno is returned. Only success of all three commits.
        /// </summary>
        public Retorno BaixarTitulo(TituloFinanceiro titulo)
        {
            try
            {
                IniciarTransacao();

                Retorno ret = Criar(titulo);

                // The new record's code is kept here because ret is reassigned by the later steps.
                // It is put back before returning, so the caller gets the code from Criar.
                long codigo = ret.CodigoRegistro;

                if (!ret.Status)  
                { 
                    RejeitarTransacao(); 
                    return ret; 
                }

                ret = CriarRegistroExclusao(titulo);

                if (!ret.Status)  
                { 
                    RejeitarTransacao(); 
                    return ret; 
                }

                ret = ExcluirTituloReceber(titulo.NumeroDocumento);

                // Only this last step decides between commit and rollback; the earlier failures
                // have already returned.
                if (!ret.Status)
                {
                    RejeitarTransacao();
                }
                else
                {
                    AceitarTransacao();
                }

                // Set on the failure path too, so a rolled-back result still carries the code that
                // Criar reported.
                ret.CodigoRegistro = codigo;

                return ret;
            }
            catch (Exception ex)
            {
                // An exception from any step, including Criar, also rolls back, so none of the
                // three tables is left half-changed by this call.
                RejeitarTransacao();
                return new Retorno(false, ex.Message);
            }

        }
    }
}
