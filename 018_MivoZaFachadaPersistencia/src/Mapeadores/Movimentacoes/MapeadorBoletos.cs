/*
 * Stores and loads boletos and their remittance batches by building SQL text by hand and running
 * it through the inherited ObtenhaComando, reading results row by row through ICursor. Writes pass
 * text through EscaparTexto and turn decimals into dot-separated literals. Criar inserts the
 * boleto, flags older boletos of the same title and configuration as replaced, stores the boleto's
 * messages and then writes a log entry. Most reads start from the one SELECT built by
 * ObterSQLConsultaBoleto, whose prefixed aliases (bol_, dr_, conf_, cli_ and others) are the exact
 * names the Preencher methods read back, so both sides must change together.
 */
using JalteTia.DominioProblema;
using MivoZa.DominioProblema.Entidades;
using MivoZa.DominioProblema.Enumeradores;
using System;
using JalteTia.Persistencia.Interfaces;
using System.Collections.Generic;
using System.Text;
using MivoZa.DominioProblema.Movimentações;
using JalteTia.Utilitarios;
using MivoZa.FachadaPersistencia.Fachadas;
using GalraRex.DominioProblema.Cadastros;
using GalraRex.DominioProblema.Financeiro;
using GalraRex.DominioProblema.Email;
using GalraRex.FachadaPersistencia.Mapeadores;
using GalraRex.DominioProblema.Papel;
using GalraRex.FachadaPersistencia.Fachadas.Financeiro;
using GalraRex.DominioProblema.Consultas;
using Banco = MivoZa.DominioProblema.Entidades.Banco;

namespace MivoZa.FachadaPersistencia.Mapeadores.Movimentacoes
{
    /// <summary>
    /// Mapper for Boleto over tb_boleto; besides the CRUD overrides it holds the remittance batch
    /// tables, configuration counters and client e-mail lookups used around boleto generation.
    /// </summary>
    public class MapeadorBoletos : MapeadorCRUD<Boleto>
    {

        public MapeadorBoletos() : base()
        {
            // Table and key column for this mapper; pk_boleto is the same key the queries here
            // reach as BOL.pk_boleto and that the item and message tables reference as fk_boleto.
            Tabela = "tb_boleto";
            CampoIdentificador = "pk_boleto";
        }

        #region _Métodos Privados

        /// <summary>
        /// Doubles every single quote so the value can sit inside a single-quoted SQL literal, for
        /// example d'Agua becomes d''Agua. A null input returns null, which string concatenation
        /// turns into empty text, so a null field is written as the literal ''.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            return valor?.Replace("'", "''");
        }

        /// <summary>
        /// Inserts one tb_mensagem_boleto row per message, tied to the boleto key passed in. An
        /// empty list inserts nothing and still returns success; any exception, including a null
        /// list failing in the foreach, is caught and returned as a failed Retorno carrying the
        /// exception message.
        /// </summary>
        private Retorno CriarMensagens(List<MensagemBoleto> mensagens, long codigoBoleto)
        {
            try
            {

                // Each message is its own INSERT, so a failure partway leaves the rows already
                // inserted in place.
                foreach (MensagemBoleto mensagem in mensagens)
                {
                    string campos = "fk_boleto,mensagem,referencia,valor";
                    StringBuilder valores = new StringBuilder();
                    valores.Append(codigoBoleto.ToString()+",");
                    valores.Append("'"+EscaparTexto(mensagem.Mensagem)+"',");
                    // Referencia may be null; the null-conditional call yields null, EscaparTexto
                    // passes it through and the literal becomes ''.
                    valores.Append("'"+EscaparTexto(mensagem.Referencia?.ToString())+"',");
                    // The decimal text is produced with the current culture, so a comma decimal
                    // separator is swapped for a dot to form a SQL numeric literal, for example
                    // 12,5 becomes 12.5.
                    valores.Append(mensagem.Valor.ToString().Replace(",", "."));
                    ObtenhaComando("INSERT INTO tb_mensagem_boleto("+campos+") VALUES("+valores.ToString()+")").Execute();

                }

                return new Retorno(true);

            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Loads the messages stored for one boleto through the cobrança cadastros facade, asking
        /// for an exact match on fk_boleto.
        /// </summary>
        private List<MensagemBoleto> ObterMensagens(long codigo)
        {

            var fachadaCadastrosCobranca = new FachadaConsultaCadastrosCobranca();

            ConsultaCadastros consulta = new ConsultaCadastros();
            consulta.Campo = new CampoConsulta("fk_boleto", false);
            consulta.Criterio = ECriterioConsulta.EXATAMENTE;
            consulta.Filtro = codigo.ToString();
            consulta.TipoCadastro = ETipoCadastro.MensagemBoleto;

            var retorno = fachadaCadastrosCobranca.ObterMensagensBoleto(consulta);

            // Only a successful facade result hands back its records; a failed lookup falls
            // through to an empty list, so callers cannot tell a lookup error from a boleto with
            // no messages.
            if (retorno.Retorno.Status)
            {
                return retorno.Registros;
            }

            return new List<MensagemBoleto>();

        }

        #endregion

        /// <summary>
        /// Inserts a new boleto and then runs three follow-up steps in order: SubstituirBoleto,
        /// CriarMensagens and the log entry. Each step returns its own failed Retorno at once, so
        /// the caller sees the first failure; an exception while building or inserting the row is
        /// caught and returned as a failed Retorno.
        /// </summary>
        public override Retorno Criar(Boleto objeto)
        {
            StringBuilder campos = new StringBuilder();
            StringBuilder valores = new StringBuilder();

            try
            {
                // Thirty-two columns across these four appends; the values built below follow the
                // same order one by one, so a column added here needs its value at the same
                // position.
                campos.Append("fk_configuracao_boleto,fk_titulo,fk_cliente,codigo_banco,carteira,linha_digitavel,nosso_numero,sequencia_nosso_numero,numero_documento,");
                campos.Append("data_documento,data_vencimento,data_processamento,codigo_beneficiario,nome_beneficiario,local_pagamento,");
                campos.Append("dados_pagador,quantidade_dias_protesto,moeda,quantidade_moeda,especie,aceite,valor_documento,desconto,");
                campos.Append("multa,juros,outras_deducoes,outros_acrescimos,valor_cobrado,substituido,protestar_dias_uteis,codigo_protesto, modalidade_cobranca");

                valores.Append(objeto.Configuracao.Codigo.ToString()+",");
                // fk_titulo takes the title's NumeroDocumento while the title is Aberto and its
                // SequenciaDuplicataReceber otherwise; titles built by PreencherTitulo are Aberto
                // unless their Descontados is 1.
                if (objeto.Titulo.Status == EStatusTituloFinanceiro.Aberto)
                {
                    valores.Append(objeto.Titulo.NumeroDocumento.ToString()+",");
                }
                else {
                    valores.Append(objeto.Titulo.SequenciaDuplicataReceber.ToString()+",");
                }
                valores.Append(objeto.Pagador.Codigo.ToString()+",");
                valores.Append(objeto.CodigoBanco.ToString()+",");
                // Carteira is written inside quotes, unlike the other numeric fields around it.
                valores.Append("'"+objeto.Carteira.ToString()+"',");
                valores.Append("'"+EscaparTexto(objeto.LinhaDigitavel)+"',");
                valores.Append("'"+EscaparTexto(objeto.NossoNumero)+"',");
                valores.Append(objeto.SequenciaNossoNumero.ToString()+",");
                valores.Append("'"+EscaparTexto(objeto.NumeroDocumento)+"',");
                // Dates are written as four-digit year, two-digit month and two-digit day, with no
                // time part, matching the format used by every date literal in this mapper.
                valores.Append("'"+objeto.DataDocumento.ToString("yyyy-MM-dd")+"',");
                valores.Append("'"+objeto.DataVencimento.ToString("yyyy-MM-dd")+"',");
                valores.Append("'"+objeto.DataProcessamento.ToString("yyyy-MM-dd")+"',");
                valores.Append("'"+EscaparTexto(objeto.CodigoBeneficiario)+"',");
                valores.Append("'"+EscaparTexto(objeto.NomeBeneficiario)+"',");
                valores.Append("'"+EscaparTexto(objeto.LocalPagamento)+"',");
                valores.Append("'"+EscaparTexto(objeto.DadosPagador)+"',");
                valores.Append(objeto.DiasProtesto.ToString()+",");
                valores.Append("'"+EscaparTexto(objeto.Moeda)+"',");
                valores.Append(objeto.QuantidadeMoeda.ToString()+",");
                valores.Append("'"+EscaparTexto(objeto.Especie)+"',");
                valores.Append("'"+EscaparTexto(objeto.Aceite)+"',");
                // Same comma-to-dot swap as in CriarMensagens for each monetary field, so a
                // document value whose text is 1500,75 is written as 1500.75.
                valores.Append(objeto.ValorDocumento.ToString().Replace(",", ".")+",");
                valores.Append(objeto.Desconto.ToString().Replace(",", ".")+",");
                valores.Append(objeto.Multa.ToString().Replace(",", ".")+",");
                valores.Append(objeto.Juros.ToString().Replace(",", ".")+",");
                valores.Append(objeto.OutrasDeducoes.ToString().Replace(",", ".")+",");
                valores.Append(objeto.OutrosAcrescimos.ToString().Replace(",", ".")+",");
                // The literal false after ValorCobrado fills the substituido column: a newly
                // created boleto is never born replaced.
                valores.Append(objeto.ValorCobrado.ToString().Replace(",", ".")+",false,");
                valores.Append(objeto.ProtestoDiasUteis.ToString()+",");
                valores.Append(objeto.CodigoProtesto.ToString()+",");
                // Last value, no trailing comma, matching modalidade_cobranca closing the column
                // list.
                valores.Append(objeto.CodigoModalidade);

                // On success the returned Retorno carries CodigoRegistro, the key of the new row,
                // which the next two steps need.
                Retorno retorno = base.CriarRegistro(campos.ToString(), valores.ToString(), false, false);

                if (retorno.Status)
                {
                    // Runs after the insert because it needs the new key to exclude the fresh
                    // boleto while marking every other boleto of the same configuration and title
                    // as replaced.
                    Retorno resultado = SubstituirBoleto(objeto.Configuracao.Codigo,objeto.Titulo.NumeroDocumento,retorno.CodigoRegistro);

                    if(resultado.Status == false)
                    {
                        return resultado;
                    }

                    // Messages are attached to the new row's key, so they can only be stored once
                    // the insert has produced it.
                    resultado = CriarMensagens(objeto.Mensagens,retorno.CodigoRegistro);

                    if (!resultado.Status)
                    {
                        return resultado;
                    }

                    // The log entry is the final step and its Retorno becomes the method's result
                    // when all earlier steps succeeded.
                    return base.GravarLogSenha(new LogSenha(DateTime.Now, "Geração do boleto "+objeto.NumeroDocumento+" Configuração: "+objeto.Configuracao.Codigo.ToString(), "Geração de boleto"));
                    
                }

                // Reached only when the insert itself failed; none of the follow-up steps ran.
                return retorno;
            }
            catch (Exception e)
            {
                return new Retorno(false, e.Message);
            }
        }

        /// <summary>
        /// Rewrites the stored columns of an existing boleto by its Codigo through the inherited
        /// EditarRegistro. fk_titulo and substituido are not in the SET list, so an edit keeps the
        /// title link and the replaced flag as they were, and the boleto's messages are not
        /// touched.
        /// </summary>
        public override Retorno Editar(Boleto objeto)
        {
            StringBuilder campos = new StringBuilder();
            // Each assignment ends with a comma except the last one, so the pieces join into one
            // valid SET list.
            campos.Append("fk_configuracao_boleto = "+objeto.Configuracao.Codigo.ToString()+", ");
            campos.Append(" fk_cliente = "+objeto.Pagador.Codigo.ToString()+",");
            campos.Append(" codigo_banco = "+objeto.CodigoBanco.ToString()+",");
            campos.Append(" linha_digitavel = '"+EscaparTexto(objeto.LinhaDigitavel)+"',");
            campos.Append(" carteira = '"+objeto.Carteira.ToString()+"',");
            campos.Append(" nosso_numero = '"+EscaparTexto(objeto.NossoNumero)+"',");
            campos.Append(" sequencia_nosso_numero = "+objeto.SequenciaNossoNumero.ToString()+",");
            campos.Append(" numero_documento = '"+EscaparTexto(objeto.NumeroDocumento)+"',");
            campos.Append(" data_documento = '"+objeto.DataDocumento.ToString("yyyy-MM-dd")+"',");
            campos.Append(" data_vencimento = '"+objeto.DataVencimento.ToString("yyyy-MM-dd")+"',");
            campos.Append(" data_processamento = '"+objeto.DataProcessamento.ToString("yyyy-MM-dd")+"',");
            campos.Append(" codigo_beneficiario = '"+EscaparTexto(objeto.CodigoBeneficiario)+"',");
            campos.Append(" nome_beneficiario = '"+EscaparTexto(objeto.NomeBeneficiario)+"',");
            campos.Append(" local_pagamento = '"+EscaparTexto(objeto.LocalPagamento)+"',");
            campos.Append(" dados_pagador = '"+EscaparTexto(objeto.DadosPagador)+"',");
            campos.Append(" quantidade_dias_protesto = "+objeto.DiasProtesto.ToString()+",");
            campos.Append(" moeda = '"+EscaparTexto(objeto.Moeda)+"',");
            campos.Append(" quantidade_moeda = "+objeto.QuantidadeMoeda.ToString()+",");
            campos.Append(" especie = '"+EscaparTexto(objeto.Especie)+"',");
            campos.Append(" aceite = '"+EscaparTexto(objeto.Aceite)+"',");
            campos.Append(" valor_documento = "+objeto.ValorDocumento.ToString().Replace(",", ".")+",");
            campos.Append(" desconto = "+objeto.Desconto.ToString().Replace(",", ".")+",");
            campos.Append(" multa = "+objeto.Multa.ToString().Replace(",", ".")+",");
            campos.Append(" juros = "+objeto.Juros.ToString().Replace(",", ".")+",");
            campos.Append(" outras_deducoes = "+objeto.OutrasDeducoes.ToString().Replace(",", ".")+",");
            campos.Append(" outros_acrescimos = "+objeto.OutrosAcrescimos.ToString().Replace(",", ".")+",");
            campos.Append(" valor_cobrado = "+objeto.ValorCobrado.ToString().Replace(",", ".")+",");
            campos.Append(" protestar_dias_uteis = "+objeto.ProtestoDiasUteis.ToString()+",");
            campos.Append(" codigo_protesto = "+objeto.CodigoProtesto.ToString()+",");
            // Last assignment has no trailing comma.
            campos.Append(" modalidade_cobranca = "+objeto.CodigoModalidade.ToString());

            return base.EditarRegistro(campos.ToString(),objeto.Codigo);
        }

        /// <summary>
        /// Removes a boleto by key: its tb_mensagem_boleto rows are deleted first, then the boleto
        /// row itself through the inherited DestruirRegistro, so no message is left pointing at a
        /// removed boleto key. An exception in either step is returned as a failed Retorno.
        /// </summary>
        public Retorno Destruir(long codigo)
        {
            try
            {
                ObtenhaComando("DELETE FROM tb_mensagem_boleto WHERE fk_boleto = "+codigo.ToString() ).Execute();
                return base.DestruirRegistro(codigo);
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
        }

        #region _Preenchimentos_

        /// <summary>
        /// Builds the bank from the ban_ aliased columns of the row produced by
        /// ObterSQLConsultaBoleto.
        /// </summary>
        private Banco PreencherBanco(ICursor cursor)
        {

            Banco banco = new Banco();
            banco.Codigo = cursor.ObtenhaLongo("ban_codigo");
            banco.CodigoBanco = cursor.ObtenhaInteiro("ban_codigo_banco");
            banco.Nome = cursor.ObtenhaString("ban_nome");
            return banco;
        }
        /// <summary>
        /// Reads the cc_ aliased columns and the bank from the same row, since the query joins the
        /// account to its bank.
        /// </summary>
        private ContaCorrente PreencherContaCorrente(ICursor cursor)
        {

            ContaCorrente contaCorrente = new ContaCorrente();
            contaCorrente.Banco = PreencherBanco(cursor);
            contaCorrente.Codigo = cursor.ObtenhaLongo("cc_codigo");
            contaCorrente.Descricao = cursor.ObtenhaString("cc_descricao");
            contaCorrente.NumeroAgencia = cursor.ObtenhaString("cc_numero_agencia");
            contaCorrente.DvAgencia = cursor.ObtenhaString("cc_dv_agencia");
            contaCorrente.NomeAgencia = cursor.ObtenhaString("cc_nome_agencia");
            contaCorrente.NumeroContaCorrente = cursor.ObtenhaString("cc_conta_corrente");
            contaCorrente.DvContaCorrente = cursor.ObtenhaString("cc_dv_conta_corrente");
            contaCorrente.OperacaoConta = cursor.ObtenhaString("cc_operacao_conta");
            return contaCorrente;
        }
        /// <summary>
        /// Reads the cid_ aliased columns; the query LEFT JOINs the city, so a beneficiary address
        /// without a city still yields a row.
        /// </summary>
        private Cidade PreencherCidade(ICursor cursor)
        {

            Cidade cidade = new Cidade();
            cidade.Codigo = cursor.ObtenhaLongo("cid_codigo");
            cidade.Nome = cursor.ObtenhaString("cid_cidade");
            cidade.Uf = cursor.ObtenhaString("cid_estado");
            cidade.NomeUf = cursor.ObtenhaString("cid_descricao_uf");
            cidade.Cep = cursor.ObtenhaString("cid_cep");
            cidade.Ddd = cursor.ObtenhaString("cid_ddd");
            cidade.Distancia = cursor.ObtenhaDouble("cid_distancia");
            cidade.CodigoEmpresa = cursor.ObtenhaLongo("cid_empresa");
            cidade.DataCadastro = cursor.ObtenhaData("cid_data_cadastro");
            cidade.DataAlteracao = cursor.ObtenhaData("cid_data_alteracao");
            cidade.CodigoMunicipio = cursor.ObtenhaLongo("cid_codigo_municipio");
            cidade.CodigoPais = cursor.ObtenhaInteiro("cid_codigo_pais");
            cidade.Inativo = cursor.ObtenhaInteiro("cid_inativo");
            cidade.CodigoMunicipioSetec = cursor.ObtenhaString("cid_codigo_municipio_setec");
            return cidade;
        }
        /// <summary>
        /// Builds the address from en_ columns and nests the city read from the same row.
        /// </summary>
        private Endereco PreencherEndereco(ICursor cursor)
        {

            Endereco endereco = new Endereco();
            endereco.Cidade = PreencherCidade(cursor);
            endereco.Codigo = cursor.ObtenhaLongo("en_codigo");
            endereco.Cep = cursor.ObtenhaString("en_cep");
            endereco.Logradouro = cursor.ObtenhaString("en_logradouro");
            endereco.Numero = cursor.ObtenhaString("en_numero");
            endereco.Bairro = cursor.ObtenhaString("en_bairro");
            endereco.Complemento = cursor.ObtenhaString("en_complemento");
            return endereco;
        }
        /// <summary>
        /// Assembles the beneficiary from one joined row, pulling its account (with bank) and
        /// address (with city) from the same cursor position before reading the ben_ columns.
        /// </summary>
        private Beneficiario PreencherBeneficiario(ICursor cursor)
        {

            Beneficiario beneficiario = new Beneficiario();
            beneficiario.ContaCorrente = PreencherContaCorrente(cursor);
            beneficiario.Endereco = PreencherEndereco(cursor);
            beneficiario.Codigo = cursor.ObtenhaLongo("ben_codigo");
            beneficiario.CodigoBeneficiario = cursor.ObtenhaString("ben_codigo_beneficiario");
            beneficiario.DvBeneficiario = cursor.ObtenhaString("ben_dv_beneficiario");
            beneficiario.Nome = cursor.ObtenhaString("ben_nome");
            beneficiario.CpfCnpj = cursor.ObtenhaString("ben_cpfcnpj");
            beneficiario.CodigoTransmissaoCNAB400 = cursor.ObtenhaString("ben_codigo_transmissao_cnab400");
            beneficiario.CodigoTransmissaoCNAB240 = cursor.ObtenhaString("ben_codigo_transmissao_cnab240");
            beneficiario.TipoPessoa = cursor.ObtenhaInteiro("ben_tipo_pessoa");
            return beneficiario;
        }
        /// <summary>
        /// Runs a separate query for the default messages of one boleto configuration and returns
        /// their texts in cursor order; an empty list means the configuration has none.
        /// </summary>
        private List<string> ObterMensagensPadrao(long codigo)
        {
            List<string> mensagens = new List<string>();
            ICursor cursor = ObtenhaComando("SELECT * FROM tb_mensagem_configuracao_boleto WHERE fk_configuracao_boleto = " + codigo.ToString()).ObtenhaCursor();
            while (cursor.Proximo())
            {
                mensagens.Add(cursor.ObtenhaString("mensagem"));
            }
            cursor.Dispose();
            return mensagens;
        }
        /// <summary>
        /// Builds the boleto configuration from the conf_ columns of the current row. For each call
        /// it also performs two extra database reads, the SMTP configuration through
        /// MapeadorConfiguracaoSMTP and the default messages through ObterMensagensPadrao, so
        /// calling it per row multiplies queries.
        /// </summary>
        private ConfiguracaoBoleto PreencherConfiguracaoBoleto(ICursor cursor)
        {

            MapeadorConfiguracaoSMTP mapeadorConfiguracaoSMTP = new MapeadorConfiguracaoSMTP();

            ConfiguracaoBoleto configuracao = new ConfiguracaoBoleto();
            configuracao.Beneficiario = PreencherBeneficiario(cursor);
            // fk_configuracao_smtp is selected without an alias, so it is read under its plain
            // column name.
            configuracao.ConfiguracaoSMTP = mapeadorConfiguracaoSMTP.ObterRegistro(cursor.ObtenhaLongo("fk_configuracao_smtp"));
            // The key used for the default messages is read from conf_codigo on the row, before
            // Codigo is assigned on the object.
            configuracao.Mensagens = ObterMensagensPadrao(cursor.ObtenhaLongo("conf_codigo"));
            configuracao.Codigo = cursor.ObtenhaLongo("conf_codigo");
            configuracao.Descricao = cursor.ObtenhaString("conf_descricao");
            configuracao.ProximoNossoNumero = cursor.ObtenhaLongo("conf_proximo_nosso_numero");
            configuracao.InicioNossoNumero = cursor.ObtenhaLongo("conf_inicio_nosso_numero");
            configuracao.FimNossoNumero = cursor.ObtenhaLongo("conf_fim_nosso_numero");
            configuracao.SequenciaArquivoRemessa = cursor.ObtenhaLongo("conf_sequencia_arquivo_remessa");
            configuracao.Carteira = cursor.ObtenhaInteiro("conf_carteira");
            configuracao.VariacaoCarteira = cursor.ObtenhaString("conf_variacao_carteira");
            configuracao.Especie = cursor.ObtenhaString("conf_especie");
            configuracao.Aceite = cursor.ObtenhaString("conf_aceite");
            configuracao.LeiauteRemessa = cursor.ObtenhaString("conf_leiaute_remessa");
            configuracao.LeiauteRetorno = cursor.ObtenhaString("conf_leiaute_retorno");
            configuracao.DiretorioArquivoRemessa = cursor.ObtenhaString("conf_diretorio_arquivo_remessa");
            configuracao.DiretorioArquivoRetorno = cursor.ObtenhaString("conf_diretorio_arquivo_retorno");
            configuracao.DiretorioArquivoBoleto = cursor.ObtenhaString("conf_diretorio_arquivo_boleto");
            configuracao.LocalPagamento = cursor.ObtenhaString("conf_local_pagamento");
            configuracao.ComprovanteEntregaVenda = cursor.ObtenhaBoleano("conf_comprovante_entrega_venda");
            configuracao.ComprovanteEntregaComum = cursor.ObtenhaBoleano("conf_comprovante_entrega_comum");
            configuracao.ReciboPagadorVenda = cursor.ObtenhaBoleano("conf_recibo_pagador_venda");
            configuracao.ReciboPagadorComum = cursor.ObtenhaBoleano("conf_recibo_pagador_comum");
            configuracao.FormatoCarneVenda = cursor.ObtenhaBoleano("conf_formato_carne_venda");
            configuracao.FormatoCarneComum = cursor.ObtenhaBoleano("conf_formato_carne_comum");
            configuracao.ProtestarDiasUteisVenda = cursor.ObtenhaBoleano("conf_protestar_dias_uteis_venda");
            configuracao.ProtestarDiasUteisComum = cursor.ObtenhaBoleano("conf_protestar_dias_uteis_comum");
            configuracao.CodigoProtesto = cursor.ObtenhaInteiro("conf_codigo_protesto");
            configuracao.LeiauteRemessa = cursor.ObtenhaString("conf_versao_layout_arquivo_remessa");

            return configuracao;
        }
        /// <summary>
        /// Builds the payer from the cli_ columns of the joined client row, filling nested Pessoa,
        /// Endereco and Cidade members.
        /// </summary>
        private Cliente PreencherCliente(ICursor cursor)
        {

            Cliente cliente = new Cliente();
            cliente.Codigo = cursor.ObtenhaLongo("cli_codigo");
            cliente.Nome = cursor.ObtenhaString("cli_nome_fantasia");
            cliente.RazaoSocial = cursor.ObtenhaString("cli_razao_social");
            cliente.CpfCnpj = cursor.ObtenhaString("cli_cgc");
            cliente.DiasProtesto = cursor.ObtenhaInteiro("cli_dias_protesto");
            cliente.Multa = cursor.ObtenhaDouble("cli_multa");
            cliente.Juros = cursor.ObtenhaDouble("cli_juros");
            cliente.Desconto = cursor.ObtenhaDouble("cli_desconto_duplicatas");
            cliente.Pessoa.EMail = cursor.ObtenhaString("cli_email_cobranca");
            cliente.Endereco.Cep = cursor.ObtenhaString("cli_cep");
            cliente.Endereco.Logradouro = cursor.ObtenhaString("cli_endereco");
            cliente.Endereco.Bairro = cursor.ObtenhaString("cli_bairro");
            cliente.Endereco.Cidade.Nome = cursor.ObtenhaString("cli_cidade");
            cliente.Endereco.Cidade.Uf = cursor.ObtenhaString("cli_uf");
            // The selected client columns include no street number, so Numero is set to an empty
            // string.
            cliente.Endereco.Numero = "";

            return cliente;
        }
        /// <summary>
        /// Builds the receivable title from the dr_ columns; the status and type are derived here
        /// rather than read.
        /// </summary>
        private TituloFinanceiro PreencherTitulo(ICursor cursor)
        {
            TituloFinanceiro titulo = new TituloFinanceiro();
            titulo.NumeroDocumento = cursor.ObtenhaLongo("dr_numero_do_documento");
            titulo.CodigoEmpresa = cursor.ObtenhaInteiro("dr_empresa");
            titulo.CodigoTipoDocumento = cursor.ObtenhaInteiro("dr_tipo_de_documento");
            titulo.NomeTipoDocumento = cursor.ObtenhaString("dr_nome_do_documento");
            titulo.Cliente.Codigo = cursor.ObtenhaInteiro("dr_codigo_do_cliente");
            titulo.Cliente.Nome = cursor.ObtenhaString("dr_nome_do_cliente");
            titulo.CodigoEmitido = cursor.ObtenhaInteiro("dr_codigo_emitido");
            titulo.NomeEmitido = cursor.ObtenhaString("dr_nome_emitido");
            titulo.CodigoPortador = cursor.ObtenhaInteiro("dr_codigo_portador");
            titulo.NomePortador = cursor.ObtenhaString("dr_nome_portador");
            // Each optional date arrives as text and is parsed only when non-empty; an empty value
            // leaves the corresponding property untouched.
            if (cursor.ObtenhaString("dr_data_de_entrada") != "")
                titulo.DataEntrada = DateTime.Parse(cursor.ObtenhaString("dr_data_de_entrada"));
            if (cursor.ObtenhaString("dr_data_de_emissao") != "")
                titulo.DataEmissao = DateTime.Parse(cursor.ObtenhaString("dr_data_de_emissao"));
            titulo.NumeroDuplicata = cursor.ObtenhaString("dr_numero_da_duplicata");
            titulo.Agencia = cursor.ObtenhaString("dr_agencia");
            titulo.Banco = cursor.ObtenhaString("dr_banco");
            if (cursor.ObtenhaString("dr_data_do_vencimento") != "")
                titulo.DataVencimento = DateTime.Parse(cursor.ObtenhaString("dr_data_do_vencimento"));
            if (cursor.ObtenhaString("dr_data_prorrogado") != "")
                titulo.DataProrrogado = DateTime.Parse(cursor.ObtenhaString("dr_data_prorrogado"));
            if (cursor.ObtenhaString("dr_data_previsao") != "")
                titulo.DataPrevisao = DateTime.Parse(cursor.ObtenhaString("dr_data_previsao"));
            titulo.ValorVencimento = cursor.ObtenhaDouble("dr_valor_do_vencimento");
            titulo.Saldo = cursor.ObtenhaDouble("dr_saldo");
            titulo.ValorJuros = cursor.ObtenhaDouble("dr_valor_juros");
            titulo.NumeroNF = cursor.ObtenhaString("dr_numero_da_nf");
            titulo.SerieNF = cursor.ObtenhaString("dr_serie_nf");
            titulo.CodigoVendedor = cursor.ObtenhaInteiro("dr_vendedor");
            titulo.Perdidos = cursor.ObtenhaString("dr_perdidos");
            titulo.Observacoes = cursor.ObtenhaString("dr_observacoes");
            titulo.CodigoFornecedor = cursor.ObtenhaInteiro("dr_codigo_fornecedor");
            titulo.NomeFornecedor = cursor.ObtenhaString("dr_nome_fornecedor");
            titulo.DataRemessa = cursor.ObtenhaData("dr_data_remessa");
            titulo.Descontados = cursor.ObtenhaInteiro("dr_descontados");
            titulo.CodigoUsuario = cursor.ObtenhaInteiro("dr_codigo_usuario");
            titulo.NomeUsuario = cursor.ObtenhaString("dr_nome_usuario");
            if (cursor.ObtenhaString("dr_data") != "")
                titulo.DataAtualizacao = DateTime.Parse(cursor.ObtenhaString("dr_data"));
            titulo.LiquidacaoTitulos = cursor.ObtenhaInteiro("dr_liquidacao_titulos");
            titulo.CgcTerceiro = cursor.ObtenhaString("dr_cgc_terceiro");
            titulo.CodigoConveniado = cursor.ObtenhaInteiro("dr_codigo_conveniado");
            titulo.NomeConveniado = cursor.ObtenhaString("dr_nome_conveniado");
            titulo.Comissao = cursor.ObtenhaString("dr_comissao");
            if (cursor.ObtenhaString("dr_data_pgto_comissao") != "")
                titulo.DataPagamentoComissao = DateTime.Parse(cursor.ObtenhaString("dr_data_pgto_comissao"));
            titulo.Impresso = cursor.ObtenhaString("dr_impresso");
            titulo.NumeroPedido = cursor.ObtenhaLongo("dr_numero_pedido");
            titulo.NossoNumero = cursor.ObtenhaString("dr_nosso_numero");
            titulo.SequenciaNF = cursor.ObtenhaInteiro("dr_sequencia_nf");
            titulo.ContaCorrente = cursor.ObtenhaString("dr_conta_corrente");

            // Descontados equal to 1 marks the title Pago; any other value, including 0, marks it
            // Aberto, which in turn decides which title number Criar writes into fk_titulo.
            if (titulo.Descontados == 1)
            {
                titulo.Status = EStatusTituloFinanceiro.Pago;
            }
            else {
                titulo.Status = EStatusTituloFinanceiro.Aberto;
            }

            // Titles read here always come from duplicata_receber, so the type is fixed to
            // Receber.
            titulo.Tipo = ETipoTituloFinanceiro.Receber;



            return titulo;
        }

        /// <summary>
        /// Base-class hook used by the inherited reads and by several queries here: fills one
        /// boleto with its configuration built from the same row and its title from the dr_
        /// columns.
        /// </summary>
        protected override Boleto PreencherDominioProblema(ICursor cursor)
        {
            return PreencherDominioProblema(cursor, null);
        }

        /// <summary>
        /// Turns one row of the ObterSQLConsultaBoleto query into a Boleto. A configuration passed
        /// in is reused for every row instead of being rebuilt, which skips the per-row SMTP and
        /// default-message queries; obtencaoRetorno switches the title source from the joined dr_
        /// columns to a separate lookup through FachadaTituloFinanceiro.
        /// </summary>
        private Boleto PreencherDominioProblema(ICursor cursor, ConfiguracaoBoleto configuracaoBoleto, bool obtencaoRetorno = false)
        {
            Boleto boleto = new Boleto();

            if (configuracaoBoleto == null)
            {
                boleto.Configuracao = PreencherConfiguracaoBoleto(cursor);
            }
            else {
                boleto.Configuracao = configuracaoBoleto;
            }

            // With obtencaoRetorno the title is fetched by bol_fk_titulo as a Receber title; that
            // fetch is the only path here that can leave Titulo null.
            if (obtencaoRetorno)
            {
                FachadaTituloFinanceiro fachada = new FachadaTituloFinanceiro();
                boleto.Titulo = fachada.ObterTitulo(cursor.ObtenhaLongo("bol_fk_titulo"), ETipoTituloFinanceiro.Receber);
            }
            else {
                boleto.Titulo = PreencherTitulo(cursor);
            }

            // A missing title ends the mapping with null, so callers on the obtencaoRetorno path
            // must handle a null boleto; the PreencherTitulo path always creates a title and never
            // stops here.
            if(boleto.Titulo == null)
                return null;

            boleto.Codigo = cursor.ObtenhaLongo("bol_codigo");
            boleto.Pagador = PreencherCliente(cursor);
            boleto.CodigoBanco = cursor.ObtenhaInteiro("bol_codigo_banco");            
            boleto.Carteira = cursor.ObtenhaInteiro("bol_carteira");
            boleto.LinhaDigitavel = cursor.ObtenhaString("bol_linha_digitavel");
            boleto.NossoNumero = cursor.ObtenhaString("bol_nosso_numero");
            boleto.SequenciaNossoNumero = cursor.ObtenhaLongo("bol_sequencia_nosso_numero");
            boleto.NumeroDocumento = cursor.ObtenhaString("bol_numero_documento");
            boleto.DataDocumento = cursor.ObtenhaData("bol_data_documento");
            boleto.DataVencimento = cursor.ObtenhaData("bol_data_vencimento");
            boleto.DataProcessamento = cursor.ObtenhaData("bol_data_processamento");
            boleto.CodigoBeneficiario = cursor.ObtenhaString("bol_codigo_beneficiario");
            boleto.NomeBeneficiario = cursor.ObtenhaString("bol_nome_beneficiario");
            boleto.LocalPagamento = cursor.ObtenhaString("bol_local_pagamento");
            boleto.DadosPagador = cursor.ObtenhaString("bol_dados_pagador");
            boleto.DiasProtesto = cursor.ObtenhaInteiro("bol_quantidade_dias_protesto");
            boleto.Moeda = cursor.ObtenhaString("bol_moeda");
            boleto.QuantidadeMoeda = cursor.ObtenhaDouble("bol_quantidade_moeda");
            boleto.Especie = cursor.ObtenhaString("bol_especie");
            boleto.Aceite = cursor.ObtenhaString("bol_aceite");
            boleto.ValorDocumento = cursor.ObtenhaDouble("bol_valor_documento");
            boleto.Desconto = cursor.ObtenhaDouble("bol_desconto");
            boleto.Multa = cursor.ObtenhaDouble("bol_multa");
            boleto.Juros = cursor.ObtenhaDouble("bol_juros");
            boleto.OutrasDeducoes = cursor.ObtenhaDouble("bol_outras_deducoes");
            boleto.OutrosAcrescimos = cursor.ObtenhaDouble("bol_outros_acrescimos");
            boleto.ValorCobrado = cursor.ObtenhaDouble("bol_valor_cobrado");
            boleto.Substituido = cursor.ObtenhaBoleano("bol_substituido");
            boleto.ProtestoDiasUteis = cursor.ObtenhaBoleano("bol_protestar_dias_uteis");
            // The file name is derived from the boleto's document number with special characters
            // removed, between a BOLETO prefix and a .pdf extension; ObterBoletosServico returns
            // exactly this name.
            boleto.NomeArquivo = "BOLETO "+UtilitarioTexto.RemoverCaracteresEspeciais(boleto.NumeroDocumento)+".pdf";
            boleto.CodigoProtesto = cursor.ObtenhaInteiro("bol_codigo_protesto");
            boleto.CodigoModalidade = cursor.ObtenhaShort("bol_modalidade_cobranca");
            // One more facade query per boleto to attach its stored messages, keyed by the boleto
            // code read above.
            boleto.Mensagens = ObterMensagens(boleto.Codigo);

            return boleto;

        }

        #endregion

        /// <summary>
        /// Lists non-replaced boletos of one configuration whose title date, chosen by TipoData,
        /// lies in the given range, optionally narrowed by whether the boleto already belongs to a
        /// remittance. Any exception, including SQL errors, comes back as a RetornoConsulta
        /// carrying the message instead of a list.
        /// </summary>
        public RetornoConsulta<Boleto> ObterRegistros(ConsultaBoletos consulta)
        {
            try
            {
                List<Boleto> boletos = new List<Boleto>();
                StringBuilder Sql = new StringBuilder();

                Sql.Append(ObterSQLConsultaBoleto());
                // ObterSQLConsultaBoleto ends with a space, so WHERE can be appended without one.
                Sql.Append("WHERE "+ObterFiltroData(consulta.TipoData,consulta.DataInicial,consulta.DataFinal));
                Sql.Append(" AND CONF.pk_configuracao_boleto = "+consulta.CodigoConfiguracao.ToString());
                // Replaced boletos are always left out, so only the current boleto of each title
                // is listed.
                Sql.Append(" AND BOL.substituido = false");

                // The remittance filter matches these two exact texts; any other FiltroRemessa
                // value adds no remittance condition and lists boletos with and without
                // remittance.
                if (consulta.FiltroRemessa == "Boletos sem Remessa")
                    Sql.Append(" AND BOL.pk_boleto not in(SELECT fk_boleto FROM tb_remessa_boleto_item)");
                else if (consulta.FiltroRemessa == "Boletos com Remessa")
                    Sql.Append(" AND BOL.pk_boleto in(SELECT fk_boleto FROM tb_remessa_boleto_item)");

                // Each row goes through the single-argument PreencherDominioProblema, so the
                // configuration and its extra queries are rebuilt per row.
                ICursor cursor = ObtenhaComando(Sql.ToString()).ObtenhaCursor();
                while (cursor.Proximo())
                {
                    boletos.Add(PreencherDominioProblema(cursor));
                }
                cursor.Dispose();

                return new RetornoConsulta<Boleto>(boletos);
            }
            catch (Exception ex)
            {
                return new RetornoConsulta<Boleto>(ex.Message);
            }

        }

        /// <summary>
        /// Finds one boleto of a configuration either by title number, when it is greater than
        /// zero, or by the nosso número text otherwise. Only the first matching row is mapped, with
        /// the title loaded through the facade; no match returns null.
        /// </summary>
        public Boleto ObterBoleto(long codigoConfiguracao, long numeroTitulo, string nossoNumero)
        {
            
            StringBuilder Sql = new StringBuilder();

            Sql.Append(ObterSQLConsultaBoleto());
            Sql.Append("WHERE BOL.fk_configuracao_boleto = "+codigoConfiguracao.ToString());
            // A zero or negative title number switches the lookup to nosso_numero, so callers pass
            // 0 to search by that text.
            if (numeroTitulo > 0)
            {
                Sql.Append(" AND BOL.fk_titulo = "+numeroTitulo.ToString());
            }
            else {
                Sql.Append(" AND BOL.nosso_numero = '"+EscaparTexto(nossoNumero)+"'");
            }

            ICursor cursor = ObtenhaComando(Sql.ToString()).ObtenhaCursor();
            if (cursor.Proximo())
            {
                // The true flag loads the title through FachadaTituloFinanceiro, so the result may
                // be null when that lookup finds no title.
                Boleto boleto = PreencherDominioProblema(cursor, null, true);
                cursor.Dispose();
                return boleto;
            }

            return null;
        }

        /// <summary>
        /// Stores the remittance file sequence on the configuration row. Success is reported
        /// whenever the UPDATE runs without an exception, even if no configuration matched the key.
        /// </summary>
        public Retorno AtualizarSequenciaRemessa(long codigoConfiguracao, long sequenciaRemessa)
        {

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("UPDATE tb_configuracao_boleto SET sequencia_arquivo_remessa = "+sequenciaRemessa.ToString());
                sql.Append(" WHERE pk_configuracao_boleto = " + codigoConfiguracao.ToString());
                ObtenhaComando(sql.ToString()).Execute();
                return new Retorno(true);
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }

        }

        /// <summary>
        /// Records one remittance batch inside a transaction: the header row, one item row per
        /// boleto pointing at the header, and a log entry. A failed log or any exception rolls the
        /// transaction back and returns a failed Retorno; only full success commits.
        /// </summary>
        public Retorno CriarRegistroRemessa(Remessa remessa)
        {

            try
            {

                StringBuilder sql = new StringBuilder();

                // The transaction starts before the first INSERT so the header, its items and the
                // log commit or roll back together.
                IniciarTransacao();

                //inserindo na tabela de remessa
                sql.Append("INSERT INTO tb_remessa_boleto(data_geracao,nome_arquivo) VALUES(");
                sql.Append("'"+remessa.DataGeracao.ToString("yyyy-MM-dd")+"',");
                sql.Append("'"+EscaparTexto(remessa.NomeArquivo)+"'");
                sql.Append(")");
                ObtenhaComando(sql.ToString()).Execute();

                //obtendo codigo da remessa
                ICursor cursor = ObtenhaComando("SELECT MAX(pk_remessa_boleto) AS ultimo FROM tb_remessa_boleto").ObtenhaCursor();
                // The highest key in tb_remessa_boleto is taken as the key of the header just
                // inserted and read once for all items.
                cursor.Proximo();

                //inserindo os itens da remessa
                foreach (Boleto boleto in remessa.Boletos)
                {
                    sql = new StringBuilder();
                    sql.Append("INSERT INTO tb_remessa_boleto_item(fk_remessa_boleto,fk_boleto) VALUES(");
                    // Every item row receives the same header key read above; an empty Boletos
                    // list commits a header with no items.
                    sql.Append(cursor.ObtenhaLongo("ultimo").ToString()+",");
                    sql.Append(boleto.Codigo.ToString()+")");
                    ObtenhaComando(sql.ToString()).Execute();
                }

                //mantendo o log
                Retorno resultado = base.GravarLogSenha(new LogSenha(DateTime.Now, "Geração de remessa "+remessa.NomeArquivo+" Configuração: "+remessa.Configuracao.Codigo.ToString(), "Geração de remessa"));

                // A failed log discards the header and items already inserted in this transaction.
                if (!resultado.Status)
                {
                    base.RejeitarTransacao();
                    return resultado;
                }

                base.AceitarTransacao();

                return new Retorno(true);
            }
            catch (Exception ex)
            {
                // Any exception, whether from SQL or from a null batch member, also rolls back
                // before returning its message.
                base.RejeitarTransacao();
                return new Retorno(false, ex.Message);
            }

        }

        /// <summary>
        /// Counts remittance batches whose data_geracao equals the given day and returns the count
        /// inside a successful Retorno. A COUNT query yields one row, so the zero fallback below
        /// only covers a cursor that returns no row.
        /// </summary>
        public Retorno ObterQuandidadeRemessasDia(DateTime data)
        {

            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append("select count(pk_remessa_boleto) as quantidade");
                sql.Append(" from tb_remessa_boleto");
                sql.Append(" where data_geracao = '"+data.ToString("yyyy-MM-dd")+"'");

                ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor();
                if (cursor.Proximo())
                {
                    return new Retorno(true,cursor.ObtenhaLongo("quantidade"));
                }
                return new Retorno(true,0L);
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }

        }

        /// <summary>
        /// Lists remittance batches with their configuration code and description, filtered by the
        /// date range chosen through TipoData and optionally by configuration. The INNER JOINs
        /// through items and boletos mean a batch without items never appears.
        /// </summary>
        public RetornoConsulta<Remessa> ObterRemessas(ConsultaRemessa consulta)
        {
            try
            {

                List<Remessa> remessas = new List<Remessa>();

                StringBuilder Sql = new StringBuilder();

                Sql.Append(" SELECT RM.pk_remessa_boleto, RM.data_geracao, RM.nome_arquivo, CONF.pk_configuracao_boleto, CONF.descricao ");
                Sql.Append(" FROM tb_remessa_boleto AS RM INNER JOIN ");
                Sql.Append("      tb_remessa_boleto_item AS RI ON RI.fk_remessa_boleto = RM.pk_remessa_boleto INNER JOIN ");
                Sql.Append("      tb_boleto AS BOL ON BOL.pk_boleto = RI.fk_boleto INNER JOIN ");
                // Joining duplicata_receber lets the DR-based date types of ObterFiltroData work
                // here as well as Geração.
                Sql.Append("      duplicata_receber AS DR ON BOL.fk_titulo = DR.numero_do_documento INNER JOIN ");
                Sql.Append("      tb_configuracao_boleto AS CONF ON BOL.fk_configuracao_boleto = CONF.pk_configuracao_boleto ");

                Sql.Append(" WHERE "+ObterFiltroData(consulta.TipoData,consulta.DataInicial,consulta.DataFinal));

                // A configuration code of zero or less lists batches of every configuration.
                if (consulta.CodigoConfiguracao > 0)
                    Sql.Append(" AND BOL.fk_configuracao_boleto = "+consulta.CodigoConfiguracao.ToString());

                // GROUP BY collapses the per-item rows into one row per batch and configuration,
                // so a batch holding boletos of two configurations appears once for each.
                Sql.Append(" GROUP BY RM.pk_remessa_boleto, RM.data_geracao, RM.nome_arquivo, CONF.pk_configuracao_boleto, CONF.descricao ");

                ICursor cursor = ObtenhaComando(Sql.ToString()).ObtenhaCursor();
                while (cursor.Proximo())
                {
                    Remessa remessa = new Remessa();
                    remessa.Codigo = cursor.ObtenhaLongo("pk_remessa_boleto");
                    remessa.DataGeracao = cursor.ObtenhaData("data_geracao");
                    remessa.NomeArquivo = cursor.ObtenhaString("nome_arquivo");
                    remessa.Configuracao = new ConfiguracaoBoleto();
                    remessa.Configuracao.Codigo = cursor.ObtenhaLongo("pk_configuracao_boleto");
                    remessa.Configuracao.Descricao = cursor.ObtenhaString("descricao");
                    remessas.Add(remessa);
                }
                cursor.Dispose();

                return new RetornoConsulta<Remessa>(remessas);

            }
            catch (Exception ex)
            {
                return new RetornoConsulta<Remessa>(ex.Message);
            }
        }

        /// <summary>
        /// Lists every boleto linked to one remittance batch; an empty result comes back as a
        /// RetornoConsulta carrying the text Nenhum registro encontrado! rather than an empty list.
        /// </summary>
        public RetornoConsulta<Boleto> ObterBoletosRemessa(long remessa)
        {
            StringBuilder Sql = new StringBuilder();
            List<Boleto> boletos = new List<Boleto>();
            // The true flag adds the LEFT JOIN to tb_remessa_boleto_item with alias RI, which the
            // WHERE below needs.
            Sql.Append(ObterSQLConsultaBoleto(true));
            // A boleto in several batches appears once per batch row, but only rows of this batch
            // pass the filter.
            Sql.Append(" WHERE RI.fk_remessa_boleto = "+remessa.ToString());

            ICursor cursor = ObtenhaComando(Sql.ToString()).ObtenhaCursor();
            while (cursor.Proximo())
            {
                boletos.Add(PreencherDominioProblema(cursor));
            }
            cursor.Dispose();

            if (boletos.Count > 0)
            {
                return new RetornoConsulta<Boleto>(boletos);
            }

            return new RetornoConsulta<Boleto>("Nenhum registro encontrado!");
        }

        /// <summary>
        /// Marks the receivable title as printed with 'S' and stores the nosso número on it.
        /// Success is reported when the UPDATE raises no exception, whether or not a title matched.
        /// </summary>
        public Retorno AtualizarImpressaoTitulo(long numeroDocumento, string nossoNumero)
        {

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("UPDATE duplicata_receber SET impresso = 'S', nosso_numero = '"+EscaparTexto(nossoNumero)+"' WHERE ");
                sql.Append(" numero_do_documento = "+numeroDocumento.ToString());

                ObtenhaComando(sql.ToString()).Execute();

                return new Retorno(true);
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }

        }

        /// <summary>
        /// Flags every other boleto of the same configuration and title as replaced, so the one
        /// with codigoAtual stays as the current boleto; the queries here leave flagged boletos out
        /// with substituido = false.
        /// </summary>
        public Retorno SubstituirBoleto(long codigoConfiguracao, long numeroDocumento, long codigoAtual)
        {

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("UPDATE tb_boleto SET substituido = true WHERE ");
                sql.Append(" fk_configuracao_boleto = "+codigoConfiguracao.ToString());
                sql.Append(" AND fk_titulo = "+numeroDocumento.ToString());
                // Excluding the current key keeps the boleto just created by Criar from flagging
                // itself.
                sql.Append(" AND pk_boleto <> "+codigoAtual.ToString());

                ObtenhaComando(sql.ToString()).Execute();

                return new Retorno(true);
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }

        }

        /// <summary>
        /// Stores the next nosso número sequence on the configuration row; as with
        /// AtualizarSequenciaRemessa, an UPDATE that matches no row still returns success.
        /// </summary>
        public Retorno AtualizarNossoNumero(long codigoConfiguracao, long proximoNossoNumero)
        {

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("UPDATE tb_configuracao_boleto SET proximo_nosso_numero = " + proximoNossoNumero.ToString());
                sql.Append(" WHERE pk_configuracao_boleto = "+codigoConfiguracao.ToString());

                ObtenhaComando(sql.ToString()).Execute();

                return new Retorno(true);
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Checks whether a nosso número sequence is still free for one configuration and bank:
        /// success means no boleto row matched, failure carries the text that the number was
        /// already used or an exception message.
        /// </summary>
        public Retorno VerificarNossoNumero(long nossoNumero, long codigoConfiguracao, long codigoBanco)
        {
            try
            {
                StringBuilder Sql = new StringBuilder();
                Sql.Append(" SELECT * ");
                Sql.Append(" FROM tb_boleto ");
                Sql.Append(" WHERE fk_configuracao_boleto = "+codigoConfiguracao.ToString());
                // The check compares the numeric sequencia_nosso_numero column, not the formatted
                // nosso_numero text.
                Sql.Append(" AND sequencia_nosso_numero = "+nossoNumero.ToString());
                Sql.Append(" AND codigo_banco = "+codigoBanco.ToString());

                ICursor cursor = ObtenhaComando(Sql.ToString()).ObtenhaCursor();
               // Any first row means the sequence is taken; the cursor is released on both
               // branches.
               if(cursor.Proximo()==false){
                    cursor.Dispose();
                    return new Retorno(true);
                }

                cursor.Dispose();
                return new Retorno(false, "Nosso número já foi utilizado!");
               
            }catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
        }   

        /// <summary>
        /// Builds a date-range condition for the column named by TipoData, for example Vencimento
        /// gives DR.data_do_vencimento BETWEEN the start date AND the end date, each written as a
        /// year-month-day literal. BETWEEN includes both ends of the range.
        /// </summary>
        private string ObterFiltroData(string TipoData, DateTime DataInicial, DateTime DataFinal)
        {
            StringBuilder Sql = new StringBuilder();
            string campoData = "";
            switch (TipoData)
            {
                case "Entrada":
                    campoData = "DR.data_de_entrada";
                    break;

                case "Emissão":
                    campoData = "DR.data_de_emissao";
                    break;

                case "Vencimento":
                    campoData = "DR.data_do_vencimento";
                    break;

                case "Prorrogação":
                    campoData = "DR.data_prorrogado";
                    break;

                case "Previsão":
                    campoData = "DR.data_previsao";
                    break;

                case "Remessa":
                    campoData = "DR.data_remessa";
                    break;

                case "Atualização":
                    campoData = "DR.data";
                    break;

                case "Pag de Comissão":
                    campoData = "DR.data_pgto_comissao";
                    break;

                // Geração is the only option on the remittance header, and its cast to date drops
                // the time part so a whole end day matches; it only fits queries that join
                // tb_remessa_boleto as RM, such as ObterRemessas.
                case "Geração":
                    campoData = "RM.data_geracao::date";
                    break;
            }

            // The fragment starts and ends with a space so callers can place it right after WHERE
            // or AND and append more conditions after it.
            Sql.Append(" "+campoData+" BETWEEN '");
            Sql.Append(DataInicial.ToString("yyyy-MM-dd"));
            Sql.Append("' AND '" +DataFinal.ToString("yyyy-MM-dd")+"' ");

            return Sql.ToString();
        }

        /// <summary>
        /// Turns an ordering name into an ORDER BY clause over duplicata_receber columns; every
        /// choice other than Vencimento adds the due date as a second key, so ties are broken by
        /// due date.
        /// </summary>
        private string ObterOrdenacao(string TipoOrdenacao)
        {
            StringBuilder Sql = new StringBuilder();

            string campoOrdenacao = "";
            switch (TipoOrdenacao)
            {
                case "Vencimento":
                    campoOrdenacao = "DR.data_do_vencimento ASC";
                    break;

                case "Nome":
                    campoOrdenacao = "DR.nome_do_cliente ASC, DR.data_do_vencimento ASC";
                    break;

                case "Nosso Numero":
                    campoOrdenacao = "DR.nosso_numero ASC, DR.data_do_vencimento ASC";
                    break;

                case "Numero Documento":
                    campoOrdenacao = "DR.numero_da_duplicata ASC, DR.data_do_vencimento ASC";
                    break;
            }
            // The clause is returned with a leading space so it can be appended directly after the
            // WHERE conditions.
            Sql.Append(" ORDER BY "+campoOrdenacao);
            return Sql.ToString();
        }   

        /// <summary>
        /// Selects current boletos of the notification's boleto configuration and document type
        /// whose document or due date, moved by the item's day count, falls on today, leaving out
        /// titles already marked as sent for this notification item. The configuration passed in is
        /// reused for every row, so no per-row configuration queries run.
        /// </summary>
        public List<Boleto> ObterBoletosGeradosParaEnvioNotificacao(NotificacaoCobranca configuracaoNotificacao, NotificacaoCobrancaItem itemNotificacaoCobranca)
        {           

            StringBuilder Sql = new StringBuilder();
            List<Boleto> boletos = new List<Boleto>();
            string campoData = "";

            Sql.Append(ObterSQLConsultaBoleto());
            Sql.Append(" WHERE BOL.substituido = FALSE ");

            // The subquery skips titles whose notification for this item has enviada = TRUE;
            // titles whose notification rows are not yet sent stay eligible.
            Sql.Append(" AND BOL.fk_titulo NOT IN (SELECT fk_titulo_receber FROM tb_notificacao_cobranca_titulo WHERE fk_titulo_receber > 0 AND fk_notificacao_cobranca_item = "+itemNotificacaoCobranca.Codigo.ToString()+" AND enviada = TRUE) ");
            // The configuration code is compared as a quoted literal, while most other key
            // comparisons here use bare numbers.
            Sql.Append(" AND BOL.fk_configuracao_boleto = '"+configuracaoNotificacao.ConfiguracaoBoleto.Codigo.ToString()+"' ");
            Sql.Append(" AND DR.tipo_de_documento = '"+configuracaoNotificacao.CodigoTipoDocumento.ToString()+"' ");

            // TipoDataNotificacao picks the boleto date the day count applies to: document date or
            // due date.
            if (itemNotificacaoCobranca.TipoDataNotificacao == ETipoDataNotificacao.Documento)
                campoData = "BOL.data_documento"; 
            if(itemNotificacaoCobranca.TipoDataNotificacao == ETipoDataNotificacao.Vencimento)
                campoData = "BOL.data_vencimento";

            switch (itemNotificacaoCobranca.CondicaoNotificacao)
            {
                // Antes with QuantidadeDias 3 becomes CURRENT_DATE = (BOL.data_vencimento - 3), so
                // a boleto matches on the day three days before its due date; Depois adds the days
                // instead and matches three days after.
                case ECondicaoNotificacao.Antes:
                    Sql.Append(" AND CURRENT_DATE = (" + campoData + " - " + itemNotificacaoCobranca.QuantidadeDias.ToString() + ") ");
                    break;
                case ECondicaoNotificacao.Depois:
                    Sql.Append(" AND CURRENT_DATE = (" + campoData + " + " + itemNotificacaoCobranca.QuantidadeDias.ToString() + ") ");
                    break;
                case ECondicaoNotificacao.NoDia:
                    // NoDia ignores the day count and matches boletos whose chosen date is today.
                    Sql.Append(" AND " + campoData + " = CURRENT_DATE ");
                    break;
            }

            ICursor cursor = ObtenhaComando(Sql.ToString()).ObtenhaCursor();
            while (cursor.Proximo())
            {
                // The false flag keeps the title read from the joined dr_ columns, so each row
                // yields a non-null boleto.
                boletos.Add(PreencherDominioProblema(cursor, configuracaoNotificacao.ConfiguracaoBoleto,false));
            }
            cursor.Dispose();

            return boletos;
        }

        /// <summary>
        /// Lists current boletos whose title date lies in the chosen range, with optional filters
        /// on invoice number, document number, client, portador, configuration and conveniado, and
        /// an optional ordering. Unlike ObterRegistros, an empty result comes back as the Nenhum
        /// registro encontrado! message, and exceptions are not caught here.
        /// </summary>
        public RetornoConsulta<Boleto> ObterBoletosGerados(ConsultaBoletos consulta)
        {

            StringBuilder Sql = new StringBuilder();
            List<Boleto> boletos = new List<Boleto>();

            Sql.Append(ObterSQLConsultaBoleto());
            // The condition ends with AND so the date fragment from ObterFiltroData completes it.
            Sql.Append(" WHERE BOL.substituido = false AND ");
            Sql.Append(ObterFiltroData(consulta.TipoData, consulta.DataInicial, consulta.DataFinal));

            // Each optional filter is added only when its value is set: numbers greater than zero,
            // text other than empty.
            if (consulta.NumeroNF > 0)
                Sql.Append(" AND DR.numero_da_nf = '"+consulta.NumeroNF.ToString()+"' ");

            if (consulta.NumeroDocumento != "")
                Sql.Append(" AND DR.numero_da_duplicata = '"+EscaparTexto(consulta.NumeroDocumento)+"' ");

            if (consulta.CodigoCliente > 0)
                Sql.Append(" AND DR.codigo_do_cliente = "+consulta.CodigoCliente.ToString()+" ");

            // The portador code is matched against the DR.banco column, as quoted text.
            if (consulta.CodigoPortador > 0)
                Sql.Append(" AND DR.banco = '"+consulta.CodigoPortador.ToString()+"' ");

            if (consulta.CodigoConfiguracao > 0)
                Sql.Append(" AND BOL.fk_configuracao_boleto = '"+consulta.CodigoConfiguracao.ToString()+"' ");

            if (consulta.CodigoConveniado > 0)
                Sql.Append(" AND DR.codigo_conveniado = "+consulta.CodigoConveniado.ToString()+" ");

            // The ORDER BY goes last because it must follow every WHERE condition.
            if(consulta.Ordenacao != "")
                Sql.Append(ObterOrdenacao(consulta.Ordenacao));

            ICursor cursor = ObtenhaComando(Sql.ToString()).ObtenhaCursor();
            while (cursor.Proximo())
            {
                // The configuration is rebuilt from each row, with its SMTP and default-message
                // queries.
                boletos.Add(PreencherDominioProblema(cursor, null, false));
            }
            cursor.Dispose();

            if (boletos.Count > 0)
            {
                return new RetornoConsulta<Boleto>(boletos);
            }

            return new RetornoConsulta<Boleto>("Nenhum registro encontrado!");

        }

        /// <summary>
        /// Lists current boletos of titles from one invoice number of series SS, returning the
        /// Nenhum registro encontrado! message when none match.
        /// </summary>
        public RetornoConsulta<Boleto> ObterBoletosGeradosServico(long numeroNota)
        {
            StringBuilder Sql = new StringBuilder();
            List<Boleto> boletos = new List<Boleto>();

            Sql.Append(ObterSQLConsultaBoleto());
            // The invoice number is compared as quoted text because DR.numero_da_nf is matched as
            // text in every query here.
            Sql.Append(" WHERE BOL.substituido = false AND DR.numero_da_nf = '"+numeroNota.ToString()+"' AND DR.serie_nf = 'SS'");

            ICursor cursor = ObtenhaComando(Sql.ToString()).ObtenhaCursor();
            while (cursor.Proximo())
            {
                boletos.Add(PreencherDominioProblema(cursor));
            }
            cursor.Dispose();

            if (boletos.Count > 0)
            {
                return new RetornoConsulta<Boleto>(boletos);
            }

            return new RetornoConsulta<Boleto>("Nenhum registro encontrado!");

        }

        /// <summary>
        /// Same selection as ObterBoletosGeradosServico, but returns only each boleto's generated
        /// PDF file name; an empty list means no current boleto for that SS invoice.
        /// </summary>
        public List<string> ObterBoletosServico(long numeroNota)
        {
            StringBuilder Sql = new StringBuilder();
            List<string> boletos = new List<string>();

            Sql.Append(ObterSQLConsultaBoleto());
            Sql.Append(" WHERE BOL.substituido = false AND DR.numero_da_nf = '"+numeroNota.ToString()+"' AND DR.serie_nf = 'SS'");

            ICursor cursor = ObtenhaComando(Sql.ToString()).ObtenhaCursor();
            while (cursor.Proximo())
            {
                // A full boleto, with its configuration and messages queries, is still built per
                // row just to obtain NomeArquivo; this path never returns null because the title
                // comes from the joined row.
                Boleto boleto = PreencherDominioProblema(cursor);
                boletos.Add(boleto.NomeArquivo);
            }
            cursor.Dispose();

            return boletos;

        }

        /// <summary>
        /// Returns every e-mail address linked to the client with tipo_email 7, in cursor order;
        /// duplicates stored under that type are kept.
        /// </summary>
        public List<string> ObterEmailsBoletoCliente(long codigoCliente)
        {

            List<string> Retorno = new List<string>();          

            StringBuilder Sql = new StringBuilder();
            Sql.Append("SELECT TE.* FROM ");
            Sql.Append("cliente AS CL INNER JOIN tb_email_cliente AS TEC ON CL.codigo = TEC.fk_cliente INNER JOIN ");
            Sql.Append("tb_email AS TE ON TEC.fk_email = TE.pk_email ");
            // codigoCliente is a long, so its text goes straight into the condition without
            // quotes.
            Sql.Append("WHERE CL.codigo = "+codigoCliente+" AND tipo_email = 7");

            ICursor cursor = ObtenhaComando(Sql.ToString()).ObtenhaCursor();
            while (cursor.Proximo())
            {
                Retorno.Add(cursor.ObtenhaString("email"));
            }
            cursor.Dispose();
            return Retorno;
        }

        /// <summary>
        /// Returns the client's e-mail addresses of types 6 and 7 together.
        /// </summary>
        public List<string> ObterEmailsCobrancaEBoletoCliente(long codigoCliente)
        {

            List<string> Retorno = new List<string>();

            StringBuilder Sql = new StringBuilder();
            Sql.Append("SELECT TE.email FROM ");
            Sql.Append("cliente AS CL INNER JOIN tb_email_cliente AS TEC ON CL.codigo = TEC.fk_cliente INNER JOIN ");
            Sql.Append("tb_email AS TE ON TEC.fk_email = TE.pk_email ");
            Sql.Append("WHERE CL.codigo = "+codigoCliente+" AND tipo_email IN (6,7) ");
            // GROUP BY on the address collapses an e-mail stored under both types into one entry.
            Sql.Append("GROUP BY TE.email ");

            ICursor cursor = ObtenhaComando(Sql.ToString()).ObtenhaCursor();
            while (cursor.Proximo())
            {
                Retorno.Add(cursor.ObtenhaString("email"));
            }
            cursor.Dispose();
            return Retorno;
        }

        /// <summary>
        /// Builds the shared SELECT over boleto, title, configuration, beneficiary, account, bank,
        /// address, city and client, with column aliases prefixed per table for the Preencher
        /// methods. relatorioRemessa adds a join to the remittance items and selects its batch key.
        /// The text ends in a space, so callers append WHERE and more conditions directly.
        /// </summary>
        private string ObterSQLConsultaBoleto(bool relatorioRemessa = false)
        {

            StringBuilder campos_banco = new StringBuilder();
            StringBuilder campos_conta_corrente = new StringBuilder();
            StringBuilder campos_beneficiario_boleto = new StringBuilder();
            StringBuilder campos_endereco = new StringBuilder();
            StringBuilder campos_cidade = new StringBuilder();
            StringBuilder campos_configuracao_boleto = new StringBuilder();
            StringBuilder campos_sacado = new StringBuilder();
            StringBuilder campos_duplicata_receber = new StringBuilder();
            StringBuilder campos_boleto = new StringBuilder();
            StringBuilder tabelas = new StringBuilder();
            StringBuilder Sql = new StringBuilder();

            // Each field group ends with a comma so the groups can be concatenated one after
            // another into one select list.
            campos_banco.Append("BAN.pk_banco AS ban_codigo, BAN.codigo AS ban_codigo_banco, BAN.nome AS ban_nome,");
            campos_conta_corrente.Append("CC.pk_conta_corrente AS cc_codigo, CC.descricao AS cc_descricao, CC.numero_agencia as cc_numero_agencia,");
            campos_conta_corrente.Append("CC.dv_agencia AS cc_dv_agencia, CC.nome_agencia AS cc_nome_agencia, CC.conta_corrente AS cc_conta_corrente,");
            campos_conta_corrente.Append("CC.dv_conta_corrente AS cc_dv_conta_corrente, CC.operacao_conta as cc_operacao_conta,");
            campos_beneficiario_boleto.Append("BEN.pk_beneficiario_boleto AS ben_codigo, BEN.codigo_beneficiario AS ben_codigo_beneficiario, BEN.dv_beneficiario AS ben_dv_beneficiario,");
            campos_beneficiario_boleto.Append("BEN.nome AS ben_nome, BEN.cpfcnpj AS ben_cpfcnpj, BEN.codigo_transmissao_cnab400 As ben_codigo_transmissao_cnab400,");
            campos_beneficiario_boleto.Append("BEN.codigo_transmissao_cnab240 AS ben_codigo_transmissao_cnab240,BEN.tipo_pessoa AS ben_tipo_pessoa,");
            campos_endereco.Append("EN.pk_endereco AS en_codigo, EN.cep AS en_cep, EN.logradouro AS en_logradouro, EN.numero AS en_numero,");
            campos_endereco.Append("EN.bairro AS en_bairro, EN.complemento AS en_complemento,");
            campos_cidade.Append("CID.codigo AS cid_codigo, CID.cidade AS cid_cidade, CID.estado AS cid_estado, CID.descricao_uf AS cid_descricao_uf,");
            campos_cidade.Append("CID.cep AS cid_cep, CID.ddd AS cid_ddd, CID.distancia AS cid_distancia, CID.empresa AS cid_empresa, CID.data_cadastro AS cid_data_cadastro,");
            campos_cidade.Append("CID.data_alteracao AS cid_data_alteracao, CID.codigo_municipio AS cid_codigo_municipio, CID.codigo_pais AS cid_codigo_pais,");
            campos_cidade.Append("CID.inativo AS cid_inativo, CID.codigo_municipio_setec AS cid_codigo_municipio_setec,");
            campos_configuracao_boleto.Append("CONF.pk_configuracao_boleto AS conf_codigo, CONF.descricao AS conf_descricao, CONF.proximo_nosso_numero AS conf_proximo_nosso_numero,");
            campos_configuracao_boleto.Append("CONF.inicio_nosso_numero AS conf_inicio_nosso_numero, CONF.fim_nosso_numero as conf_fim_nosso_numero, CONF.sequencia_arquivo_remessa AS conf_sequencia_arquivo_remessa,");
            campos_configuracao_boleto.Append("CONF.carteira AS conf_carteira, CONF.variacao_carteira AS conf_variacao_carteira, CONF.especie AS conf_especie, CONF.aceite AS conf_aceite,");
            campos_configuracao_boleto.Append("CONF.leiaute_remessa AS conf_leiaute_remessa, CONF.leiaute_retorno AS conf_leiaute_retorno, CONF.diretorio_arquivo_remessa AS conf_diretorio_arquivo_remessa,");
            campos_configuracao_boleto.Append("CONF.diretorio_arquivo_retorno AS conf_diretorio_arquivo_retorno, CONF.diretorio_arquivo_boleto AS conf_diretorio_arquivo_boleto,");
            campos_configuracao_boleto.Append("CONF.local_pagamento AS conf_local_pagamento, CONF.comprovante_entrega_venda AS conf_comprovante_entrega_venda, CONF.comprovante_entrega_comum AS conf_comprovante_entrega_comum,");
            // fk_configuracao_smtp is kept without an alias because PreencherConfiguracaoBoleto
            // reads it by that plain name.
            campos_configuracao_boleto.Append("CONF.recibo_pagador_venda AS conf_recibo_pagador_venda, CONF.recibo_pagador_comum AS conf_recibo_pagador_comum, CONF.formato_carne_venda as conf_formato_carne_venda,CONF.fk_configuracao_smtp,");
            campos_configuracao_boleto.Append("CONF.formato_carne_comum AS conf_formato_carne_comum, CONF.protestar_dias_uteis_venda AS conf_protestar_dias_uteis_venda, CONF.protestar_dias_uteis_comum AS conf_protestar_dias_uteis_comum,");
            campos_configuracao_boleto.Append("CONF.codigo_protesto as conf_codigo_protesto,CONF.modalidade_cobranca AS conf_modalidade_cobranca,CONF.versao_layout_arquivo_remessa AS conf_versao_layout_arquivo_remessa, ");
            campos_sacado.Append("CLI.codigo AS cli_codigo, CLI.nome_fantasia AS cli_nome_fantasia, CLI.razao_social AS cli_razao_social,");
            campos_sacado.Append("CLI.cgc AS cli_cgc, CLI.dias_protesto AS cli_dias_protesto, CLI.multa AS cli_multa, CLI.juros AS cli_juros,");
            campos_sacado.Append("CLI.desconto_duplicatas AS cli_desconto_duplicatas, CLI.email_cobranca AS cli_email_cobranca,CLI.cep AS cli_cep,");
            campos_sacado.Append("CLI.endereco AS cli_endereco, CLI.bairro AS cli_bairro, CLI.cidade AS cli_cidade, CLI.uf AS cli_uf,");
            campos_duplicata_receber.Append("DR.numero_do_documento AS dr_numero_do_documento, DR.empresa AS dr_empresa, DR.tipo_de_documento AS dr_tipo_de_documento,");
            campos_duplicata_receber.Append("DR.nome_do_documento AS dr_nome_do_documento, DR.codigo_do_cliente AS dr_codigo_do_cliente, DR.nome_do_cliente AS dr_nome_do_cliente,");
            campos_duplicata_receber.Append("DR.codigo_emitido AS dr_codigo_emitido, DR.nome_emitido AS dr_nome_emitido, DR.codigo_portador AS dr_codigo_portador, DR.nome_portador AS dr_nome_portador,");
            campos_duplicata_receber.Append("DR.data_de_entrada AS dr_data_de_entrada, DR.data_de_emissao AS dr_data_de_emissao, DR.numero_da_duplicata AS dr_numero_da_duplicata,");
            campos_duplicata_receber.Append("DR.agencia AS dr_agencia, DR.banco AS dr_banco, DR.data_do_vencimento AS dr_data_do_vencimento, DR.data_prorrogado AS dr_data_prorrogado,");
            campos_duplicata_receber.Append("DR.data_previsao AS dr_data_previsao, DR.valor_do_vencimento AS dr_valor_do_vencimento, DR.saldo AS dr_saldo, DR.valor_juros AS dr_valor_juros, DR.numero_da_nf AS dr_numero_da_nf,");
            campos_duplicata_receber.Append("DR.serie_nf AS dr_serie_nf, DR.vendedor AS dr_vendedor, DR.perdidos AS dr_perdidos, DR.observacoes AS dr_observacoes, DR.codigo_fornecedor AS dr_codigo_fornecedor,");
            campos_duplicata_receber.Append("DR.nome_fornecedor AS dr_nome_fornecedor, DR.data_remessa AS dr_data_remessa, DR.descontados AS dr_descontados, DR.codigo_usuario AS dr_codigo_usuario,");
            campos_duplicata_receber.Append("DR.nome_usuario AS dr_nome_usuario, DR.data AS dr_data, DR.liquidacao_titulos AS dr_liquidacao_titulos, DR.cgc_terceiro AS dr_cgc_terceiro,");
            campos_duplicata_receber.Append("DR.codigo_conveniado AS dr_codigo_conveniado, DR.nome_conveniado AS dr_nome_conveniado, DR.comissao AS dr_comissao, DR.data_pgto_comissao AS dr_data_pgto_comissao,");
            campos_duplicata_receber.Append("DR.impresso as dr_impresso, DR.numero_pedido AS dr_numero_pedido, DR.nosso_numero as dr_nosso_numero, DR.sequencia_nf AS dr_sequencia_nf,");
            // Trailing comma so the boleto group can follow directly.
            campos_duplicata_receber.Append("DR.conta_corrente AS dr_conta_corrente,");
            campos_boleto.Append("BOL.pk_boleto AS bol_codigo,BOL.codigo_banco AS bol_codigo_banco, BOL.carteira AS bol_carteira, BOL.linha_digitavel AS bol_linha_digitavel,");
            campos_boleto.Append("BOL.nosso_numero AS bol_nosso_numero, BOL.sequencia_nosso_numero AS bol_sequencia_nosso_numero, BOL.numero_documento AS bol_numero_documento,");
            campos_boleto.Append("BOL.data_documento AS bol_data_documento, BOL.data_vencimento AS bol_data_vencimento, BOL.data_processamento AS bol_data_processamento,");
            campos_boleto.Append("BOl.codigo_beneficiario AS bol_codigo_beneficiario, BOL.nome_beneficiario AS bol_nome_beneficiario, BOL.local_pagamento AS bol_local_pagamento,");
            campos_boleto.Append("BOL.dados_pagador AS bol_dados_pagador, BOL.quantidade_dias_protesto AS bol_quantidade_dias_protesto, BOL.moeda AS bol_moeda,");
            campos_boleto.Append("BOL.quantidade_moeda AS bol_quantidade_moeda, BOL.especie AS bol_especie, BOL.aceite AS bol_aceite, BOL.valor_documento AS bol_valor_documento,");
            campos_boleto.Append("BOL.desconto AS bol_desconto, BOL.multa AS bol_multa, BOL.juros AS bol_juros, BOL.outras_deducoes AS bol_outras_deducoes,");
            campos_boleto.Append("BOL.outros_acrescimos AS bol_outros_acrescimos, BOL.valor_cobrado AS bol_valor_cobrado, BOL.substituido AS bol_substituido,");
            // bol_fk_titulo is the title key that PreencherDominioProblema uses to fetch the title
            // through the facade on the obtencaoRetorno path.
            campos_boleto.Append("BOL.protestar_dias_uteis AS bol_protestar_dias_uteis,BOL.codigo_protesto as bol_codigo_protesto, BOL.fk_titulo AS bol_fk_titulo,");
            // The boleto group is the last one and ends without a comma; the optional RI column
            // below brings its own leading comma.
            campos_boleto.Append("BOL.modalidade_cobranca AS bol_modalidade_cobranca ");

            // Boleto is LEFT JOINed to duplicata_receber, while configuration, beneficiary,
            // account, bank, address and client are INNER JOINs, so a boleto missing any of those
            // never comes back.
            tabelas.Append(" TB_BOLETO AS BOL LEFT JOIN ");
            tabelas.Append(" DUPLICATA_RECEBER AS DR ON BOL.FK_TITULO = DR.NUMERO_DO_DOCUMENTO INNER JOIN ");
            tabelas.Append(" TB_CONFIGURACAO_BOLETO AS CONF ON BOL.FK_CONFIGURACAO_BOLETO = CONF.PK_CONFIGURACAO_BOLETO INNER JOIN ");
            tabelas.Append(" TB_BENEFICIARIO_BOLETO AS BEN ON CONF.FK_BENEFICIARIO_BOLETO = BEN.PK_BENEFICIARIO_BOLETO INNER JOIN ");
            tabelas.Append(" TB_CONTA_CORRENTE AS CC ON BEN.FK_CONTA_CORRENTE = CC.PK_CONTA_CORRENTE INNER JOIN ");
            tabelas.Append(" TB_BANCO AS BAN ON CC.FK_BANCO = BAN.PK_BANCO INNER JOIN ");
            tabelas.Append(" TB_ENDERECO AS EN ON BEN.FK_ENDERECO = EN.PK_ENDERECO LEFT JOIN ");
            // The city is LEFT JOINed, so a beneficiary address with no matching city still
            // returns its row, with the cid_ columns empty.
            tabelas.Append(" CADASTRO_CIDADES AS CID ON EN.FK_CIDADE = CID.CODIGO INNER JOIN ");
            tabelas.Append(" CLIENTE AS CLI ON CLI.CODIGO = BOL.FK_CLIENTE ");
            // The items join is LEFT, so with relatorioRemessa a boleto in no batch still appears
            // once, and a boleto in several batches appears once per batch.
            if(relatorioRemessa)
                tabelas.Append("  LEFT JOIN  tb_remessa_boleto_item AS RI ON BOL.pk_boleto = RI.fk_boleto ");

            Sql.Append("SELECT ");
            Sql.Append(campos_banco);
            Sql.Append(campos_conta_corrente);
            Sql.Append(campos_beneficiario_boleto);
            Sql.Append(campos_endereco);
            Sql.Append(campos_cidade);
            Sql.Append(campos_configuracao_boleto);
            Sql.Append(campos_sacado);
            Sql.Append(campos_duplicata_receber);
            Sql.Append(campos_boleto);
            // The batch key is selected only when its join was added, keeping the select list and
            // the table list consistent.
            if(relatorioRemessa)
                Sql.Append(", RI.fk_remessa_boleto");

            Sql.Append(" FROM ");
            Sql.Append(tabelas);

            return Sql.ToString();
        }

    }
}
