/*
 * Stores and reads receivable titles in the duplicata_receber table, keyed by numero_do_documento.
 * Criar and Editar turn a TituloFinanceiro into SQL text, quoting text through EscaparTexto,
 * writing dates as yyyy-MM-dd and decimals with a dot, and hand it to the inherited CriarRegistro
 * or EditarRegistro. PreencherDominioProblema does the reverse for one cursor row and is shared by
 * every query method. Each query method builds a SELECT, maps all rows and returns a
 * RetornoConsulta holding either the list or a not-found message. ObterFiltroData supplies the
 * date range that opens the WHERE clause of ObterBoletosReceber.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using JalteTia.Persistencia.Interfaces;
using JalteTia.DominioProblema;
using GalraRex.DominioProblema.Financeiro;
using GalraRex.DominioProblema.Consultas;


namespace GalraRex.FachadaPersistencia.Mapeadores.Financeiro
{
    public class MapeadorTituloFinanceiroReceber : MapeadorCRUD<TituloFinanceiro>
    {
        /// <summary>
        /// numero_do_documento is the key column; Editar passes NumeroDocumento as its value.
        /// </summary>
        public MapeadorTituloFinanceiroReceber()
        {
            Tabela = "duplicata_receber";
            CampoIdentificador = "numero_do_documento";
        }

        /// <summary>
        /// Lets a value sit inside single quotes by doubling each quote it contains, so pão d'água
        /// becomes pão d''água. Null becomes an empty string, so the stored value is '' and not
        /// NULL.
        /// </summary>
        private static string EscaparTexto(object valor)
        {
            return valor == null ? "" : valor.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Writes 44 columns whose values are matched to the names by position. numero_do_documento
        /// is not among them, so this insert does not set the key itself. A column added here needs
        /// the same change in Editar and, to be read back, in PreencherDominioProblema.
        /// </summary>
        public override Retorno Criar(TituloFinanceiro objeto)
        {
            StringBuilder campos = new StringBuilder();
            StringBuilder valores = new StringBuilder();     
       
            // Each chunk ends with a comma except the last, so the chunks join into one unbroken
            // list.
            campos.Append("empresa,tipo_de_documento,nome_do_documento,codigo_do_cliente,nome_do_cliente,codigo_emitido,nome_emitido,codigo_portador,");
            campos.Append("nome_portador,data_de_entrada,data_de_emissao,numero_da_duplicata,agencia,banco,data_do_vencimento,data_prorrogado,");
            campos.Append("data_previsao,valor_do_vencimento,saldo,valor_juros,numero_da_nf,serie_nf,vendedor,perdidos,observacoes,codigo_fornecedor,");
            campos.Append("nome_fornecedor,data_remessa,descontados,codigo_usuario,nome_usuario,data,time,liquidacao_titulos,cgc_terceiro,codigo_conveniado,");
            campos.Append("nome_conveniado,comissao,data_pgto_comissao,impresso,numero_pedido,nosso_numero,sequencia_nf,conta_corrente");

            valores.Append(objeto.CodigoEmpresa.ToString() + ",");
            valores.Append(objeto.CodigoTipoDocumento.ToString() + ",");
            valores.Append("'" + EscaparTexto(objeto.NomeTipoDocumento) + "',");
            valores.Append(objeto.Cliente.Codigo.ToString() + ",");
            valores.Append("'" + EscaparTexto(objeto.Cliente.Nome) + "',");
            valores.Append(objeto.CodigoEmitido.ToString() + ",");
            valores.Append("'" + EscaparTexto(objeto.NomeEmitido) + "',");
            valores.Append(objeto.CodigoPortador.ToString() + ",");
            valores.Append("'" + EscaparTexto(objeto.NomePortador) + "',");
            // The custom pattern yyyy-MM-dd fixes the order of year, month and day, unlike the
            // culture-dependent short date form used by the cash-movement insert.
            valores.Append("'" + objeto.DataEntrada.ToString("yyyy-MM-dd") + "',");
            valores.Append("'" + objeto.DataEmissao.ToString("yyyy-MM-dd") + "',");
            valores.Append("'" + EscaparTexto(objeto.NumeroDuplicata) + "',");
            valores.Append("'" + EscaparTexto(objeto.Agencia) + "',");
            valores.Append("'" + EscaparTexto(objeto.Banco) + "',");
            valores.Append("'" + objeto.DataVencimento.ToString("yyyy-MM-dd") + "',");
            valores.Append("'" + objeto.DataProrrogado.ToString("yyyy-MM-dd") + "',");
            valores.Append("'" + objeto.DataPrevisao.ToString("yyyy-MM-dd") + "',");
            // A culture with a decimal comma would print 1500,75, which would split into two
            // entries of the comma-separated list. Replacing the comma writes 1500.75.
            valores.Append(objeto.ValorVencimento.ToString().Replace(",", ".") + ",");
            valores.Append(objeto.Saldo.ToString().Replace(",", ".") + ",");
            valores.Append(objeto.ValorJuros.ToString().Replace(",", ".") + ",");
            valores.Append("'" + EscaparTexto(objeto.NumeroNF) + "',");
            valores.Append("'" + EscaparTexto(objeto.SerieNF) + "',");
            valores.Append(objeto.CodigoVendedor.ToString() + ",");
            valores.Append("'" + EscaparTexto(objeto.Perdidos) + "',");
            valores.Append("'" + EscaparTexto(objeto.Observacoes) + "',");
            valores.Append(objeto.CodigoFornecedor.ToString() + ",");
            valores.Append("'" + EscaparTexto(objeto.NomeFornecedor) + "',");
            valores.Append("'" + objeto.DataRemessa.ToString("yyyy-MM-dd") + "',");
            valores.Append(objeto.Descontados.ToString() + ",");
            valores.Append(objeto.CodigoUsuario.ToString() + ",");
            valores.Append("'" + EscaparTexto(objeto.NomeUsuario) + "',");
            // Both data and time come from DataAtualizacao. The first gets the date part, the
            // second the culture's short time form, which drops the seconds.
            valores.Append("'" + objeto.DataAtualizacao.ToString("yyyy-MM-dd") + "',");
            valores.Append("'" + objeto.DataAtualizacao.ToShortTimeString() + "',");
            valores.Append(objeto.LiquidacaoTitulos.ToString() + ",");
            valores.Append("'" + EscaparTexto(objeto.CgcTerceiro) + "',");
            valores.Append(objeto.CodigoConveniado.ToString() + ",");
            valores.Append("'" + EscaparTexto(objeto.NomeConveniado) + "',");
            valores.Append("'" + EscaparTexto(objeto.Comissao) + "',");
            valores.Append("'" + objeto.DataPagamentoComissao.ToString("yyyy-MM-dd") + "',");
            valores.Append("'" + EscaparTexto(objeto.Impresso) + "',");
            valores.Append(objeto.NumeroPedido.ToString() + ",");
            valores.Append("'" + EscaparTexto(objeto.NossoNumero) + "',");  
            valores.Append(objeto.SequenciaNF.ToString() + ",");
            // This is the last value, so it has no trailing comma.
            valores.Append("'" + EscaparTexto(objeto.ContaCorrente) + "'");

            return CriarRegistro(campos.ToString(), valores.ToString());
        }

        /// <summary>
        /// Sets the same 44 columns with the same formatting as Criar, as one "column = value"
        /// list, and passes NumeroDocumento so EditarRegistro can locate the row. The key is not in
        /// the list, so it is not changed here. A format change to any column has to be made in
        /// both methods.
        /// </summary>
        public override Retorno Editar(TituloFinanceiro objeto)
        {
            StringBuilder campos = new StringBuilder();           

            campos.Append("empresa = " + objeto.CodigoEmpresa.ToString() + ",");
            campos.Append("tipo_de_documento = " + objeto.CodigoTipoDocumento.ToString() + ",");
            campos.Append("nome_do_documento = '" + EscaparTexto(objeto.NomeTipoDocumento) + "',");
            campos.Append("codigo_do_cliente = " + objeto.Cliente.Codigo.ToString() + ",");
            campos.Append("nome_do_cliente = '" + EscaparTexto(objeto.Cliente.Nome) + "',");
            campos.Append("codigo_emitido = " + objeto.CodigoEmitido.ToString() + ",");
            campos.Append("nome_emitido = '" + EscaparTexto(objeto.NomeEmitido) + "',");
            campos.Append("codigo_portador = " + objeto.CodigoPortador.ToString() + ",");
            campos.Append("nome_portador = '" + EscaparTexto(objeto.NomePortador) + "',");
            campos.Append("data_de_entrada = '" + objeto.DataEntrada.ToString("yyyy-MM-dd") + "',");
            campos.Append("data_de_emissao = '" + objeto.DataEmissao.ToString("yyyy-MM-dd") + "',");
            campos.Append("numero_da_duplicata = '" + EscaparTexto(objeto.NumeroDuplicata) + "',");
            campos.Append("agencia = '" + EscaparTexto(objeto.Agencia) + "',");
            campos.Append("banco = '" + EscaparTexto(objeto.Banco) + "',");
            campos.Append("data_do_vencimento = '" + objeto.DataVencimento.ToString("yyyy-MM-dd") + "',");
            campos.Append("data_prorrogado = '" + objeto.DataProrrogado.ToString("yyyy-MM-dd") + "',");
            campos.Append("data_previsao = '" + objeto.DataPrevisao.ToString("yyyy-MM-dd") + "',");
            campos.Append("valor_do_vencimento = " + objeto.ValorVencimento.ToString().Replace(",", ".") + ",");
            campos.Append("saldo = " + objeto.Saldo.ToString().Replace(",", ".") + ",");
            campos.Append("valor_juros = " + objeto.ValorJuros.ToString().Replace(",", ".") + ",");
            campos.Append("numero_da_nf = '" + EscaparTexto(objeto.NumeroNF) + "',");
            campos.Append("serie_nf = '" + EscaparTexto(objeto.SerieNF) + "',");
            campos.Append("vendedor = " + objeto.CodigoVendedor.ToString() + ",");
            campos.Append("perdidos = '" + EscaparTexto(objeto.Perdidos) + "',");
            campos.Append("observacoes = '" + EscaparTexto(objeto.Observacoes) + "',");
            campos.Append("codigo_fornecedor = " + objeto.CodigoFornecedor.ToString() + ",");
            campos.Append("nome_fornecedor = '" + EscaparTexto(objeto.NomeFornecedor) + "',");
            campos.Append("data_remessa = '" + objeto.DataRemessa.ToString("yyyy-MM-dd") + "',");
            campos.Append("descontados = " + objeto.Descontados.ToString() + ",");
            campos.Append("codigo_usuario = " + objeto.CodigoUsuario.ToString() + ",");
            campos.Append("nome_usuario = '" + EscaparTexto(objeto.NomeUsuario) + "',");
            campos.Append("data = '" + objeto.DataAtualizacao.ToString("yyyy-MM-dd") + "',");
            campos.Append("time = '" + objeto.DataAtualizacao.ToShortTimeString() + "',");
            campos.Append("liquidacao_titulos = " + objeto.LiquidacaoTitulos.ToString() + ",");
            campos.Append("cgc_terceiro = '" + EscaparTexto(objeto.CgcTerceiro) + "',");
            campos.Append("codigo_conveniado = " + objeto.CodigoConveniado.ToString() + ",");
            campos.Append("nome_conveniado = '" + EscaparTexto(objeto.NomeConveniado) + "',");
            campos.Append("comissao = '" + EscaparTexto(objeto.Comissao) + "',");
            campos.Append("data_pgto_comissao = '" + objeto.DataPagamentoComissao.ToString("yyyy-MM-dd") + "',");
            campos.Append("impresso = '" + EscaparTexto(objeto.Impresso) + "',");
            campos.Append("numero_pedido = " + objeto.NumeroPedido.ToString() + ",");
            campos.Append("nosso_numero = '" + EscaparTexto(objeto.NossoNumero) + "',");
            campos.Append("sequencia_nf = " + objeto.SequenciaNF.ToString() + ",");
            campos.Append("conta_corrente = '" + EscaparTexto(objeto.ContaCorrente) + "'");
                       
            return EditarRegistro(campos.ToString(), objeto.NumeroDocumento);
        }

        /// <summary>
        /// Builds one TituloFinanceiro from the current row by column name. Most dates arrive as
        /// text and are parsed only when that text is non-empty, so an empty column leaves the
        /// property at the value TituloFinanceiro starts with. DateTime.Parse reads the text using
        /// the current culture.
        /// </summary>
        protected override TituloFinanceiro PreencherDominioProblema(ICursor cursor)
        {
            TituloFinanceiro tituloFinanceiro = new TituloFinanceiro();

            tituloFinanceiro.NumeroDocumento = cursor.ObtenhaLongo("numero_do_documento");
            tituloFinanceiro.CodigoEmpresa = cursor.ObtenhaInteiro("empresa");
            tituloFinanceiro.CodigoTipoDocumento = cursor.ObtenhaInteiro("tipo_de_documento");
            tituloFinanceiro.NomeTipoDocumento = cursor.ObtenhaString("nome_do_documento");
            tituloFinanceiro.Cliente.Codigo = cursor.ObtenhaInteiro("codigo_do_cliente");
            tituloFinanceiro.Cliente.Nome = cursor.ObtenhaString("nome_do_cliente");
            tituloFinanceiro.CodigoEmitido = cursor.ObtenhaInteiro("codigo_emitido");
            tituloFinanceiro.NomeEmitido = cursor.ObtenhaString("nome_emitido");
            tituloFinanceiro.CodigoPortador = cursor.ObtenhaInteiro("codigo_portador");
            tituloFinanceiro.NomePortador = cursor.ObtenhaString("nome_portador");

            // Each date is fetched twice through ObtenhaString: once for the empty check and once
            // for the parse.
            if (cursor.ObtenhaString("data_de_entrada") != "")
                tituloFinanceiro.DataEntrada = DateTime.Parse(cursor.ObtenhaString("data_de_entrada"));

            if (cursor.ObtenhaString("data_de_emissao") != "")
                tituloFinanceiro.DataEmissao = DateTime.Parse(cursor.ObtenhaString("data_de_emissao"));

            tituloFinanceiro.NumeroDuplicata = cursor.ObtenhaString("numero_da_duplicata");
            tituloFinanceiro.Agencia = cursor.ObtenhaString("agencia");
            tituloFinanceiro.Banco = cursor.ObtenhaString("banco");

            if (cursor.ObtenhaString("data_do_vencimento") != "")
                tituloFinanceiro.DataVencimento = DateTime.Parse(cursor.ObtenhaString("data_do_vencimento"));

            if (cursor.ObtenhaString("data_prorrogado") != "")
                tituloFinanceiro.DataProrrogado = DateTime.Parse(cursor.ObtenhaString("data_prorrogado"));

            if (cursor.ObtenhaString("data_previsao") != "")
                tituloFinanceiro.DataPrevisao = DateTime.Parse(cursor.ObtenhaString("data_previsao"));

            tituloFinanceiro.ValorVencimento = cursor.ObtenhaDouble("valor_do_vencimento");
            tituloFinanceiro.Saldo = cursor.ObtenhaDouble("saldo");
            tituloFinanceiro.ValorJuros = cursor.ObtenhaDouble("valor_juros");
            tituloFinanceiro.NumeroNF = cursor.ObtenhaString("numero_da_nf");
            tituloFinanceiro.SerieNF = cursor.ObtenhaString("serie_nf");
            tituloFinanceiro.CodigoVendedor = cursor.ObtenhaInteiro("vendedor");
            tituloFinanceiro.Perdidos = cursor.ObtenhaString("perdidos");
            tituloFinanceiro.Observacoes = cursor.ObtenhaString("observacoes");
            tituloFinanceiro.CodigoFornecedor = cursor.ObtenhaInteiro("codigo_fornecedor");
            tituloFinanceiro.NomeFornecedor = cursor.ObtenhaString("nome_fornecedor");
            // data_remessa is read through ObtenhaData directly, without the empty-text check used
            // for the other dates.
            tituloFinanceiro.DataRemessa = cursor.ObtenhaData("data_remessa");
            tituloFinanceiro.Descontados = cursor.ObtenhaInteiro("descontados");
            tituloFinanceiro.CodigoUsuario = cursor.ObtenhaInteiro("codigo_usuario");
            tituloFinanceiro.NomeUsuario = cursor.ObtenhaString("nome_usuario");

            // Only the data column is read back; the separate time column written by Criar and
            // Editar is not. DataAtualizacao therefore carries only what the data text itself
            // holds.
            if (cursor.ObtenhaString("data") != "")
                tituloFinanceiro.DataAtualizacao = DateTime.Parse(cursor.ObtenhaString("data"));

            tituloFinanceiro.LiquidacaoTitulos = cursor.ObtenhaInteiro("liquidacao_titulos");
            tituloFinanceiro.CgcTerceiro = cursor.ObtenhaString("cgc_terceiro");
            tituloFinanceiro.CodigoConveniado = cursor.ObtenhaInteiro("codigo_conveniado");
            tituloFinanceiro.NomeConveniado = cursor.ObtenhaString("nome_conveniado");
            tituloFinanceiro.Comissao = cursor.ObtenhaString("comissao");

            if (cursor.ObtenhaString("data_pgto_comissao") != "")
                tituloFinanceiro.DataPagamentoComissao = DateTime.Parse(cursor.ObtenhaString("data_pgto_comissao"));

            tituloFinanceiro.Impresso = cursor.ObtenhaString("impresso");
            tituloFinanceiro.NumeroPedido = cursor.ObtenhaLongo("numero_pedido");
            tituloFinanceiro.NossoNumero = cursor.ObtenhaString("nosso_numero");
            tituloFinanceiro.SequenciaNF = cursor.ObtenhaInteiro("sequencia_nf");
            tituloFinanceiro.ContaCorrente = cursor.ObtenhaString("conta_corrente");
            // Status depends on descontados alone: 1 gives Descontado, and every other value, 0
            // included, gives Pendente.
            if (tituloFinanceiro.Descontados == 1)
                tituloFinanceiro.Status = EStatusTituloFinanceiro.Descontado;
            else
                tituloFinanceiro.Status = EStatusTituloFinanceiro.Pendente;

            // Every title this mapper reads is marked as a receivable.
            tituloFinanceiro.Tipo = ETipoTituloFinanceiro.Receber;

            return tituloFinanceiro;
        }

        /// <summary>
        /// Turns the label in consulta.TipoData into a column name and returns " column BETWEEN
        /// 'start' AND 'end' ". The label must match one case exactly, accents and capitals
        /// included. BETWEEN includes both ends, so titles dated exactly on DataInicial or on
        /// DataFinal both match.
        /// </summary>
        private string ObterFiltroData(ConsultaTituloFinanceiro consulta)
        {
            StringBuilder filtro = new StringBuilder();
            string campoPesquisado = "";

            switch (consulta.TipoData)
            {

                case "Entrada": campoPesquisado = "data_de_entrada"; break;
                case "Emissão": campoPesquisado = "data_de_emissao"; break;
                case "Vencimento": campoPesquisado = "data_do_vencimento"; break;
                case "Prorrogação": campoPesquisado = "data_prorrogado"; break;
                case "Previsão": campoPesquisado = "data_previsao"; break;
                case "Remessa": campoPesquisado = "data_remessa"; break;
                case "Atualização": campoPesquisado = "data"; break;
                case "Pag de Comissão": campoPesquisado = "data_pgto_comissao"; break;
            }

            filtro.Append(" " + campoPesquisado + " BETWEEN '");
            filtro.Append(consulta.DataInicial.ToString("yyyy-MM-dd"));
            filtro.Append("' AND '" + consulta.DataFinal.ToString("yyyy-MM-dd") + "' ");

            return filtro.ToString();
        }

        /// <summary>
        /// Localiza os títulos financeiros que são boletos
        /// </summary>
        public RetornoConsulta<TituloFinanceiro> ObterBoletosReceber(ConsultaTituloFinanceiro consulta)
        {
            // The date range always comes first, so the WHERE clause is never empty and every
            // optional filter below can start with AND. Numeric filters apply only when greater
            // than zero, and the duplicate number only when it is not the empty string. For
            // example, CodigoCliente 0 means any client.
            StringBuilder busca = new StringBuilder();
            List<TituloFinanceiro> lista = new List<TituloFinanceiro>();

            busca.Append("SELECT * FROM duplicata_receber ");
            busca.Append(" WHERE ");
            busca.Append(ObterFiltroData(consulta));

            if (consulta.NumeroDocumento > 0)
                busca.Append(" AND numero_do_documento =" + consulta.NumeroDocumento.ToString() +" ");

            if (consulta.NumeroDuplicata != "")
                busca.Append(" AND numero_da_duplicata = '" + EscaparTexto(consulta.NumeroDuplicata) + "' ");

            // ApenasSemBoleto keeps only titles whose impresso flag is 'N'.
            if (consulta.ApenasSemBoleto)
                busca.Append(" AND impresso = 'N' ");

            if (consulta.CodigoCliente > 0)
                busca.Append(" AND codigo_do_cliente = " + consulta.CodigoCliente.ToString() + " ");

            if (consulta.CodigoTipoDocumento > 0)
                busca.Append(" AND tipo_de_documento = " + consulta.CodigoTipoDocumento.ToString() + " ");

            if (consulta.CodigoConveniado > 0)
                busca.Append(" AND codigo_conveniado = " + consulta.CodigoConveniado.ToString() + " ");

            // The portador code is compared with the banco column as quoted text, so code 12
            // becomes banco = '12'.
            if (consulta.CodigoPortador > 0)
                busca.Append(" AND banco = '" + consulta.CodigoPortador.ToString() + "' ");

            // The using block releases the cursor once every row has been read, so the list is
            // complete before the result is built.
            using (ICursor cursor = base.ObtenhaComando(busca.ToString()).ObtenhaCursor())
            {
                while (cursor.Proximo())
                {
                    // Each row becomes a title through PreencherDominioProblema, so Status and
                    // Tipo are set as in every other read.
                    lista.Add(PreencherDominioProblema(cursor));
                }

                cursor.Dispose();
            }

            // No match gives the message form of RetornoConsulta rather than an empty list.
            // Callers tell the two cases apart through RetornoConsulta, not by counting items.
            if (lista.Count > 0)
            {
                return new RetornoConsulta<TituloFinanceiro>(lista);
            }
            else
                return new RetornoConsulta<TituloFinanceiro>("Nenhum registro encontrado!");
        }

        /// <summary>
        /// Localiza os títulos financeiros que são boletos já gerados
        /// </summary>
        public RetornoConsulta<TituloFinanceiro> ObterBoletosReceberGerados()
        {
            // Takes titles that are already marked as issued. Each one has impresso other than
            // 'N', a non-empty nosso_numero, and a document type whose tipo is 5. Selecting DR.*
            // limits the result to duplicata_receber columns, so the by-name reads in
            // PreencherDominioProblema see only that table.
            List<TituloFinanceiro> lista = new List<TituloFinanceiro>();
            string busca = "";

            busca = " SELECT DR.* FROM duplicata_receber DR " +
                    " INNER JOIN tipo_documento AS TD ON DR.tipo_de_documento = TD.codigo " +
                    " WHERE DR.impresso <> 'N' AND DR.nosso_numero <> '' AND TD.tipo = 5 ";            

            using (ICursor cursor = base.ObtenhaComando(busca).ObtenhaCursor())
            {
                while (cursor.Proximo())
                {
                    lista.Add(PreencherDominioProblema(cursor));
                }

                cursor.Dispose();
            }

            if (lista.Count > 0)
            {
                return new RetornoConsulta<TituloFinanceiro>(lista);
            }
            else
                return new RetornoConsulta<TituloFinanceiro>("Nenhum registro encontrado!");
        }   

        /// <summary>
        /// Localiza os títulos financeiros que são boletos de venda
        /// </summary>
        public RetornoConsulta<TituloFinanceiro> ObterBoletosReceberVenda(long sequenciaVenda)
        {
            // Filters on sequencia_nf, the column Criar fills from SequenciaNF, plus the tipo 5
            // document-type condition. SELECT * here also returns the tipo_documento columns, and
            // only the names PreencherDominioProblema asks for are used.
            StringBuilder busca = new StringBuilder();
            List<TituloFinanceiro> lista = new List<TituloFinanceiro>();

            busca.Append("SELECT * FROM duplicata_receber AS DR INNER JOIN tipo_documento AS TD ON DR.tipo_de_documento = TD.codigo ");
            busca.Append("WHERE DR.sequencia_nf = " + sequenciaVenda.ToString() + " AND TD.tipo = 5");

            using (ICursor cursor = base.ObtenhaComando(busca.ToString()).ObtenhaCursor())
            {
                while (cursor.Proximo())
                {
                    lista.Add(PreencherDominioProblema(cursor));
                }

                cursor.Dispose();
            }

            if (lista.Count > 0)
            {
                return new RetornoConsulta<TituloFinanceiro>(lista);
            }
            else
                return new RetornoConsulta<TituloFinanceiro>("Nenhum registro encontrado!");
        }

        /// <summary>
        /// Localiza os títulos financeiros que são boletos de serviço
        /// </summary>
        public RetornoConsulta<TituloFinanceiro> ObterBoletosReceberServico(long numeroNota)
        {
            // Criar writes numero_da_nf as quoted text, so the note number is compared quoted: 345
            // becomes '345'. The series is fixed to 'SS' and the document type to tipo 5.
            StringBuilder busca = new StringBuilder();
            List<TituloFinanceiro> lista = new List<TituloFinanceiro>();

            busca.Append("SELECT * FROM duplicata_receber AS DR INNER JOIN tipo_documento AS TD ON DR.tipo_de_documento = TD.codigo ");
            busca.Append("WHERE DR.numero_da_nf = '" + numeroNota.ToString() + "' AND TD.tipo = 5 AND DR.serie_nf = " + "'SS'");

            using (ICursor cursor = base.ObtenhaComando(busca.ToString()).ObtenhaCursor())
            {
                while (cursor.Proximo())
                {
                    lista.Add(PreencherDominioProblema(cursor));
                }

                cursor.Dispose();
            }

            if (lista.Count > 0)
            {
                return new RetornoConsulta<TituloFinanceiro>(lista);
            }
            else
                return new RetornoConsulta<TituloFinanceiro>("Nenhum registro encontrado!");
        }
    }
}
