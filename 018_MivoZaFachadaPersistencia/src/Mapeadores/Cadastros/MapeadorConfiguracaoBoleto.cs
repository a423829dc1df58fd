/*
 * Stores boleto configurations in tb_configuracao_boleto, with their message lines in
 * tb_mensagem_configuracao_boleto linked by fk_configuracao_boleto. Criar and Editar write the
 * main row through the inherited CriarRegistro or EditarRegistro, then CriarMensagens replaces the
 * message rows for that key, and only then is a LogSenha entry passed to GravarLogSenha. A failure
 * at any step returns that step's Retorno and skips the rest. Destruir removes the messages before
 * the main row. Reading goes through PreencherDominioProblema, which fills the object from the
 * cursor and loads its beneficiary, SMTP configuration and messages with further queries.
 */
using GalraRex.DominioProblema.Email;
using GalraRex.FachadaPersistencia.Mapeadores;
using MivoZa.DominioProblema.Entidades;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;
using System;
using System.Collections.Generic;
using System.Text;

namespace MivoZa.FachadaPersistencia.Mapeadores.Cadastros
{
    internal class MapeadorConfiguracaoBoleto : MapeadorCRUD<ConfiguracaoBoleto>
    {
        #region Construtores
        public MapeadorConfiguracaoBoleto()
        {
            this.Tabela = "tb_configuracao_boleto";
            this.CampoIdentificador = "pk_configuracao_boleto";
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Doubles single quotes for use inside a quoted SQL literal, e.g. x'y becomes x''y. Null
        /// stays null and ends up as the empty literal '' once wrapped in quotes.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Collects the mensagem column of every row whose fk_configuracao_boleto equals codigo, in
        /// the order the cursor returns them. With no rows the result is an empty list rather than
        /// null.
        /// </summary>
        private List<string> ObterMensagens(long codigo)
        {
            List<string> mensagens = new List<string>();

            ICursor cursor = this.ObtenhaComando("SELECT * FROM tb_mensagem_configuracao_boleto WHERE fk_configuracao_boleto = " + codigo.ToString()).ObtenhaCursor();

            while(cursor.Proximo())
            {
                mensagens.Add(cursor.ObtenhaString("mensagem"));               
            }

            cursor.Dispose();

            return mensagens;
        }

        /// <summary>
        /// Makes the stored messages equal the given list. All existing rows for codigo are deleted
        /// first, then one INSERT runs per entry, so an empty list leaves none and a repeated
        /// string is stored twice. Any exception becomes a failed Retorno carrying its message
        /// instead of propagating.
        /// </summary>
        private Retorno CriarMensagens(List<string> mensagens,long codigo)
        {
            try
            {
                this.ObtenhaComando("DELETE FROM tb_mensagem_configuracao_boleto WHERE fk_configuracao_boleto = " + codigo.ToString()).Execute();

                foreach(string mensagem in mensagens)
                {
                    StringBuilder campos = new StringBuilder();

                    campos.Append("INSERT INTO tb_mensagem_configuracao_boleto(");
                    campos.Append("fk_configuracao_boleto,mensagem");
                    campos.Append(") ");
                    campos.Append("VALUES(");
                    // For codigo 7 and the message It's due, the statement ends as VALUES(7,'It''s
                    // due').
                    campos.Append(codigo.ToString() + ",'");
                    campos.Append(EscaparTexto(mensagem) + "')");

                    this.ObtenhaComando(campos.ToString()).Execute();
                }
            }
            catch(Exception e)
            {
                return new Retorno(false, e.Message);
               
            }

            return new Retorno(true);
        }

        #region IMapeador

        /// <summary>
        /// Builds the INSERT column list and value list in parallel. Both hold 35 entries in the
        /// same order, so adding, removing or moving a column needs the matching change in the
        /// other list.
        /// </summary>
        public override Retorno Criar(ConfiguracaoBoleto objeto)
        {
            StringBuilder campos = new StringBuilder();
            StringBuilder valores = new StringBuilder();

            campos.Append("fk_beneficiario_boleto,fk_configuracao_smtp,descricao,proximo_nosso_numero,inicio_nosso_numero,fim_nosso_numero,sequencia_arquivo_remessa,");
            // The appended pieces join with no separator, so every piece except the last must end
            // with a comma.
            campos.Append("carteira,variacao_carteira,especie,aceite,leiaute_remessa,leiaute_retorno,diretorio_arquivo_remessa,");
            campos.Append("diretorio_arquivo_retorno,diretorio_arquivo_boleto,local_pagamento,comprovante_entrega_venda,comprovante_entrega_comum,recibo_pagador_venda,");
            campos.Append("recibo_pagador_comum,formato_carne_venda,formato_carne_comum,protestar_dias_uteis_venda, protestar_dias_uteis_comum,codigo_protesto,dias_devolucao,dias_negativar,");
            campos.Append("ambiente_registro_online,certificado,status_registro_online, cliente_id, secret_pass,modalidade_cobranca,versao_layout_arquivo_remessa");

            // Beneficiario and ConfiguracaoSMTP must be set, since their Codigo values are written
            // as the foreign keys.
            valores.Append(objeto.Beneficiario.Codigo.ToString() + ",");
            valores.Append(objeto.ConfiguracaoSMTP.Codigo.ToString() + ",");
            valores.Append("'" + EscaparTexto(objeto.Descricao) + "',");
            valores.Append(objeto.ProximoNossoNumero.ToString() + ",");
            valores.Append(objeto.InicioNossoNumero.ToString() + ",");
            valores.Append(objeto.FimNossoNumero.ToString() + ",");
            valores.Append(objeto.SequenciaArquivoRemessa.ToString() + ",");
            valores.Append(objeto.Carteira.ToString() + ",");
            // Text fields are wrapped in quotes and escaped, while numeric fields such as Carteira
            // above go in unquoted.
            valores.Append("'" + EscaparTexto(objeto.VariacaoCarteira) + "',");
            valores.Append("'" + EscaparTexto(objeto.Especie) + "',");
            valores.Append("'" + EscaparTexto(objeto.Aceite) + "',");
            valores.Append("'" + EscaparTexto(objeto.LeiauteRemessa) + "',");
            valores.Append("'" + EscaparTexto(objeto.LeiauteRetorno) + "',");
            valores.Append("'" + EscaparTexto(objeto.DiretorioArquivoRemessa) + "',");
            valores.Append("'" + EscaparTexto(objeto.DiretorioArquivoRetorno) + "',");
            valores.Append("'" + EscaparTexto(objeto.DiretorioArquivoBoleto) + "',");
            valores.Append("'" + EscaparTexto(objeto.LocalPagamento) + "',");
            // These flags are read back with ObtenhaBoleano, and their ToString text is written
            // here unquoted.
            valores.Append(objeto.ComprovanteEntregaVenda.ToString() + ",");
            valores.Append(objeto.ComprovanteEntregaComum.ToString() + ",");
            valores.Append(objeto.ReciboPagadorVenda.ToString()+ ",");
            valores.Append(objeto.ReciboPagadorComum.ToString()+ ",");
            valores.Append(objeto.FormatoCarneVenda.ToString() + ",");
            valores.Append(objeto.FormatoCarneComum.ToString() + ",");
            valores.Append(objeto.ProtestarDiasUteisVenda.ToString() + ",");
            valores.Append(objeto.ProtestarDiasUteisComum.ToString() + ",");
            valores.Append(objeto.CodigoProtesto.ToString() + ",");
            valores.Append(objeto.DiasDevolucao.ToString() + ",");
            valores.Append(objeto.DiasNegativar.ToString() + ",");
            valores.Append(objeto.Ambiente.ToString() + ",");
            valores.Append("'" + EscaparTexto(objeto.Certificado) + "',");
            valores.Append(objeto.StatusRegistroOnline.ToString() + ",");
            valores.Append("'" + EscaparTexto(objeto.ClienteId) + "',");
            valores.Append("'" + EscaparTexto(objeto.SecretPass) + "',");           
            valores.Append(objeto.ModalidadeCobranca.ToString() + ",");
            // The last value has no trailing comma, matching versao_layout_arquivo_remessa as the
            // last column name.
            valores.Append("'" + EscaparTexto(objeto.VersaoLayoutArquivoRemessa) +"'");

            Retorno saida = this.CriarRegistro(campos.ToString(), valores.ToString());
            // The messages need the new key from saida.CodigoRegistro to link to this row, so they
            // can only be written after the main insert succeeds.
            if(saida.Status)
            {
                Retorno resultado = this.CriarMensagens(objeto.Mensagens, saida.CodigoRegistro);
                // If the messages fail, their Retorno is returned and no log entry is written.
                if (!resultado.Status)
                    return resultado;

                return this.GravarLogSenha(new LogSenha(System.DateTime.Now, "Inclusão da configuração boleto: " + saida.CodigoRegistro.ToString() + " -  " + objeto.Descricao, "Cadastro de configuração boleto"));
            }

            // Reached only when the main insert failed, in which case neither messages nor log are
            // written.
            return saida;
        }

        /// <summary>
        /// Writes the same 35 fields as Criar, as column = value pairs for EditarRegistro keyed by
        /// objeto.Codigo. Both methods must change together whenever a column is added or renamed.
        /// </summary>
        public override Retorno Editar(ConfiguracaoBoleto objeto)
        {
            StringBuilder campos = new StringBuilder();

            campos.Append("fk_beneficiario_boleto = " + objeto.Beneficiario.Codigo.ToString() + ", ");
            campos.Append("fk_configuracao_smtp = " + objeto.ConfiguracaoSMTP.Codigo.ToString() + ", ");
            campos.Append("descricao = '" + EscaparTexto(objeto.Descricao) + "', ");
            campos.Append("proximo_nosso_numero = " + objeto.ProximoNossoNumero.ToString() + ", ");
            campos.Append("inicio_nosso_numero = " + objeto.InicioNossoNumero.ToString() + ", ");
            campos.Append("fim_nosso_numero = " + objeto.FimNossoNumero.ToString() + ", ");
            campos.Append("sequencia_arquivo_remessa = " + objeto.SequenciaArquivoRemessa.ToString() + ", ");
            campos.Append("carteira = " + objeto.Carteira.ToString() + ", ");
            campos.Append("variacao_carteira = '" + EscaparTexto(objeto.VariacaoCarteira) + "', ");
            campos.Append("especie = '" + EscaparTexto(objeto.Especie) + "', ");
            campos.Append("aceite = '" + EscaparTexto(objeto.Aceite) + "', ");
            campos.Append("leiaute_remessa = '" + EscaparTexto(objeto.LeiauteRemessa) + "', ");
            campos.Append("leiaute_retorno = '" + EscaparTexto(objeto.LeiauteRetorno) + "', ");
            campos.Append("diretorio_arquivo_remessa = '" + EscaparTexto(objeto.DiretorioArquivoRemessa) + "', ");
            campos.Append("diretorio_arquivo_retorno = '" + EscaparTexto(objeto.DiretorioArquivoRetorno) + "', ");
            campos.Append("diretorio_arquivo_boleto = '" + EscaparTexto(objeto.DiretorioArquivoBoleto) + "', ");
            campos.Append("local_pagamento = '" + EscaparTexto(objeto.LocalPagamento) + "', ");
            campos.Append("comprovante_entrega_venda = " + objeto.ComprovanteEntregaVenda.ToString() + ", ");
            campos.Append("comprovante_entrega_comum = " + objeto.ComprovanteEntregaComum.ToString() + ", ");
            campos.Append("recibo_pagador_venda = " + objeto.ReciboPagadorVenda.ToString() + ", ");
            campos.Append("recibo_pagador_comum = " + objeto.ReciboPagadorComum.ToString() + ", ");
            campos.Append("formato_carne_venda = " + objeto.FormatoCarneVenda.ToString() + ", ");
            campos.Append("formato_carne_comum = " + objeto.FormatoCarneComum.ToString() + ", ");
            campos.Append("protestar_dias_uteis_venda = " + objeto.ProtestarDiasUteisVenda.ToString() + ", ");
            campos.Append("protestar_dias_uteis_comum = " + objeto.ProtestarDiasUteisComum.ToString() + ", ");
            campos.Append("codigo_protesto = " + objeto.CodigoProtesto.ToString() + ", ");
            campos.Append("dias_devolucao = " + objeto.DiasDevolucao.ToString() + ", ");
            campos.Append("dias_negativar = " + objeto.DiasNegativar.ToString() + ", ");
            campos.Append("ambiente_registro_online = " + objeto.Ambiente.ToString() + ", ");
            campos.Append("certificado = '" + EscaparTexto(objeto.Certificado) + "',");
            campos.Append("status_registro_online = " + objeto.StatusRegistroOnline.ToString() + ", ");
            campos.Append("cliente_id = '" + EscaparTexto(objeto.ClienteId) + "', ");
            campos.Append("secret_pass = '" + EscaparTexto(objeto.SecretPass) + "', ");
            campos.Append("modalidade_cobranca = " + objeto.ModalidadeCobranca.ToString() + ",");
            campos.Append("versao_layout_arquivo_remessa = '" + EscaparTexto(objeto.VersaoLayoutArquivoRemessa) + "'");

            Retorno saida = this.EditarRegistro(campos.ToString(), objeto.Codigo);
            if (saida.Status)
            {
                // Messages are replaced wholesale under the existing key, so stored entries
                // missing from objeto.Mensagens are deleted.
                Retorno resultado = this.CriarMensagens(objeto.Mensagens, objeto.Codigo);
                if (!resultado.Status)
                    return resultado;

                return this.GravarLogSenha(new LogSenha(System.DateTime.Now, "Alteração da configuração boleto: " + objeto.Codigo.ToString() + " -  " + objeto.Descricao, "Cadastro de configuração boleto"));
            }

            // A failed update returns here without touching the messages or the log.
            return saida;
        }

        /// <summary>
        /// Deletes the message rows first so none is left pointing at a removed configuration, then
        /// deletes the main row through DestruirRegistro. It logs only when both succeed, and any
        /// exception is turned into a failed Retorno.
        /// </summary>
        public Retorno Destruir(long codigo)
        {
            try
            {
                this.ObtenhaComando("DELETE FROM tb_mensagem_configuracao_boleto WHERE fk_configuracao_boleto = " + codigo.ToString()).Execute();

                Retorno saida = this.DestruirRegistro(codigo);
                if (!saida.Status)
                    return saida;

                return this.GravarLogSenha(new LogSenha(System.DateTime.Now, "Exclusão da configuração boleto: " + codigo.ToString(), "Cadastro de configuração boleto"));
            }
            catch(Exception e)
            {
                return new Retorno(false, e.Message);
            }
        }

        /// <summary>
        /// Each row read costs three further lookups: the beneficiary, the SMTP configuration and
        /// the message list.
        /// </summary>
        protected override ConfiguracaoBoleto PreencherDominioProblema(ICursor cursor)
        {
            // New mapper instances are created on every call and are not shared between rows.
            MapeadorBeneficiario mapeadorBeneficiario = new MapeadorBeneficiario();
            GalraRex.FachadaPersistencia.Mapeadores.MapeadorConfiguracaoSMTP mapeadorSmtp = new GalraRex.FachadaPersistencia.Mapeadores.MapeadorConfiguracaoSMTP();
            ConfiguracaoBoleto configuracao = new ConfiguracaoBoleto();

            // The key is read from the column named by CampoIdentificador, pk_configuracao_boleto.
            configuracao.Codigo = cursor.ObtenhaLongo(this.CampoIdentificador);
            configuracao.Descricao = cursor.ObtenhaString("descricao");
            configuracao.Beneficiario = mapeadorBeneficiario.ObterRegistro(cursor.ObtenhaLongo("fk_beneficiario_boleto"));
            // The cast makes the call bind to the ObterRegistro that
            // MapeadorCRUD<ConfiguracaoSMTP> exposes, whatever members of that name
            // MapeadorConfiguracaoSMTP itself adds.
            configuracao.ConfiguracaoSMTP = ((MapeadorCRUD<ConfiguracaoSMTP>)mapeadorSmtp).ObterRegistro(cursor.ObtenhaLongo("fk_configuracao_smtp"));
            configuracao.ProximoNossoNumero = cursor.ObtenhaLongo("proximo_nosso_numero");
            configuracao.InicioNossoNumero = cursor.ObtenhaLongo("inicio_nosso_numero");
            configuracao.FimNossoNumero = cursor.ObtenhaLongo("fim_nosso_numero");
            configuracao.SequenciaArquivoRemessa = cursor.ObtenhaLongo("sequencia_arquivo_remessa");          
            configuracao.Carteira = cursor.ObtenhaInteiro("carteira");
            configuracao.VariacaoCarteira = cursor.ObtenhaString("variacao_carteira");
            configuracao.Especie = cursor.ObtenhaString("especie");
            configuracao.Aceite = cursor.ObtenhaString("aceite");
            configuracao.LeiauteRemessa = cursor.ObtenhaString("leiaute_remessa");
            configuracao.LeiauteRetorno = cursor.ObtenhaString("leiaute_retorno");
            configuracao.DiretorioArquivoRemessa = cursor.ObtenhaString("diretorio_arquivo_remessa");
            configuracao.DiretorioArquivoRetorno = cursor.ObtenhaString("diretorio_arquivo_retorno");
            configuracao.DiretorioArquivoBoleto = cursor.ObtenhaString("diretorio_arquivo_boleto");
            configuracao.LocalPagamento = cursor.ObtenhaString("local_pagamento");
            configuracao.ComprovanteEntregaVenda = cursor.ObtenhaBoleano("comprovante_entrega_venda");
            configuracao.ComprovanteEntregaComum = cursor.ObtenhaBoleano("comprovante_entrega_comum");
            configuracao.ReciboPagadorVenda = cursor.ObtenhaBoleano("recibo_pagador_venda");
            configuracao.ReciboPagadorComum = cursor.ObtenhaBoleano("recibo_pagador_comum");
            configuracao.FormatoCarneVenda = cursor.ObtenhaBoleano("formato_carne_venda");
            configuracao.FormatoCarneComum = cursor.ObtenhaBoleano("formato_carne_comum");
            configuracao.ProtestarDiasUteisVenda = cursor.ObtenhaBoleano("protestar_dias_uteis_venda");
            configuracao.ProtestarDiasUteisComum = cursor.ObtenhaBoleano("protestar_dias_uteis_comum");
            configuracao.CodigoProtesto = cursor.ObtenhaInteiro("codigo_protesto");
            configuracao.DiasDevolucao = cursor.ObtenhaInteiro("dias_devolucao");
            configuracao.DiasNegativar = cursor.ObtenhaInteiro("dias_negativar");
            configuracao.Ambiente = cursor.ObtenhaInteiro("ambiente_registro_online");
            configuracao.Certificado = cursor.ObtenhaString("certificado");
            configuracao.StatusRegistroOnline = cursor.ObtenhaInteiro("status_registro_online");
            configuracao.ClienteId = cursor.ObtenhaString("cliente_id");
            configuracao.SecretPass = cursor.ObtenhaString("secret_pass");
            configuracao.ModalidadeCobranca = cursor.ObtenhaInteiro("modalidade_cobranca");
            configuracao.VersaoLayoutArquivoRemessa = cursor.ObtenhaString("versao_layout_arquivo_remessa");

            // Codigo is assigned at the top, so this query uses the row's own key. Moving this
            // line before that assignment would query messages before Codigo is set.
            configuracao.Mensagens = this.ObterMensagens(configuracao.Codigo);

            return configuracao;
        }

        #endregion

        #endregion
    }
}
