/*
 * Persists collection notifications together with their items and per-title send records. Header
 * rows go through the inherited CRUD helpers; items are written by hand-built SQL, and each create
 * or edit deletes all of a header's items and re-inserts them. Create and edit run in order:
 * header, then items, then a log entry through GravarLogSenha, and the first failing step returns
 * its Retorno so later steps are skipped. Reading a header also loads its SMTP configuration, its
 * boleto configuration when one is set, and its items. Each loaded row therefore issues further
 * queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MivoZa.DominioProblema.Entidades;
using JalteTia.Persistencia.Interfaces;
using GalraRex.DominioProblema.Consultas;
using GalraRex.DominioProblema.Email;
using GalraRex.FachadaPersistencia.Mapeadores;
using JalteTia.DominioProblema;
using Enumeradores = MivoZa.DominioProblema.Enumeradores;

namespace MivoZa.FachadaPersistencia.Mapeadores.Cadastros
{
    public class MapeadorNotificacaoCobranca : MapeadorCRUD<NotificacaoCobranca>
    {
        #region Construtor

        public MapeadorNotificacaoCobranca()
        {
            Tabela = "tb_notificacao_cobranca";
            CampoIdentificador = "pk_notificacao_cobranca";
        }

        #endregion

        #region Métodos - públicos

        public List<NotificacaoCobranca> ObtenhaNotificacoesCobrancaAtiva(long codigoEmpresa)
        {
            List<NotificacaoCobranca> lista = new List<NotificacaoCobranca>();
            // Returns only rows for this company whose inativo flag is false, in ascending key
            // order. If no row matches, the result is an empty list.
            ICursor cursor = ObtenhaComando("SELECT * FROM tb_notificacao_cobranca " + 
                                            "WHERE fk_empresa = " + codigoEmpresa.ToString() +
                                            " AND inativo = FALSE " +
                                            "ORDER BY pk_notificacao_cobranca ASC").ObtenhaCursor();
            while (cursor.Proximo())
            {
                NotificacaoCobranca notificacaoCobranca = new NotificacaoCobranca();
                // Each row is fully built by PreencherDominioProblema, which runs its own queries
                // for items and configurations.
                notificacaoCobranca = PreencherDominioProblema(cursor);

                lista.Add(notificacaoCobranca);
            }

            cursor.Dispose();
            return lista;
        }

        #endregion

        #region Métodos - sobrepostos

        /// <summary>
        /// Obtém os itens da notificação de cobrança
        /// </summary>
        private List<NotificacaoCobrancaItem> ObterItensNotificacaoCobranca(long codigo)
        {
            List<NotificacaoCobrancaItem> vfLista = new List<NotificacaoCobrancaItem>();
            ICursor cursor = ObtenhaComando("SELECT * FROM tb_notificacao_cobranca_item " +
                                            "WHERE fk_notificacao_cobranca = " + codigo.ToString()).ObtenhaCursor();
            while (cursor.Proximo())
            {
                NotificacaoCobrancaItem item = new NotificacaoCobrancaItem();
                item.Codigo = cursor.ObtenhaLongo("pk_notificacao_cobranca_item");
                // The stored integers are cast straight to the enum types; the cast gives an enum
                // value even for a number that has no named member.
                item.TipoNotificacao = (Enumeradores.ETipoNotificacao)cursor.ObtenhaInteiro("tipo_notificacao");
                item.QuantidadeDias = cursor.ObtenhaInteiro("quantidade_dias");
                item.CondicaoNotificacao = (Enumeradores.ECondicaoNotificacao)cursor.ObtenhaInteiro("tipo_condicao");
                item.TipoDataNotificacao = (Enumeradores.ETipoDataNotificacao)cursor.ObtenhaInteiro("tipo_data");
                item.TituloEmail = cursor.ObtenhaString("titulo_email");
                item.CorpoEmail = cursor.ObtenhaString("corpo_email");

                vfLista.Add(item);
            }
            cursor.Dispose();
            return vfLista;
        }

        /// <summary>
        /// Criar itens da Notificação de Cobrança
        /// </summary>
        private Retorno CriarItensNotificacaoCobranca (List<NotificacaoCobrancaItem> listaNotificacaoCobrancaItem, long codigo)
        {
            // Any failure while deleting or inserting is turned into a failed Retorno carrying the
            // exception message, instead of being thrown.
            try
            {
                //Exclui os itens existentes antes de inseri-los novamente
                ObtenhaComando("DELETE FROM tb_notificacao_cobranca_item " +
                               "WHERE fk_notificacao_cobranca = " + codigo.ToString()).Execute();
                
                
                // With an empty list only the delete runs, so the header ends up with no items.
                foreach (NotificacaoCobrancaItem notificacaoCobrancaItem in listaNotificacaoCobrancaItem)
                {
                    StringBuilder campos = new StringBuilder();
                    string item = "";
                    // Items with a positive Codigo keep their key, which lets an edit re-insert
                    // existing items under the same key. New items (Codigo 0) leave the key column
                    // out of both lists. For Codigo 7 the statement starts with
                    // pk_notificacao_cobranca_item in the column list and 7 in the values list.
                    if(notificacaoCobrancaItem.Codigo > 0)
                        item = "pk_notificacao_cobranca_item,";

                    campos.Append("INSERT INTO " + "tb_notificacao_cobranca_item(");
                    campos.Append(item+"fk_notificacao_cobranca,tipo_notificacao,quantidade_dias,tipo_condicao,tipo_data,titulo_email,corpo_email");
                    campos.Append(") ");
                    campos.Append("VALUES(");

                    if(notificacaoCobrancaItem.Codigo > 0)
                        campos.Append(notificacaoCobrancaItem.Codigo.ToString() + ",");

                    // The parent key comes from the caller: the new header key in Criar, or
                    // objeto.Codigo in Editar.
                    campos.Append(codigo.ToString()+ ",");
                    // Enums are stored as their integer values, matching the casts in
                    // ObterItensNotificacaoCobranca.
                    campos.Append(((int)notificacaoCobrancaItem.TipoNotificacao).ToString()+ ",");
                    campos.Append(notificacaoCobrancaItem.QuantidadeDias.ToString()+ ",");
                    campos.Append(((int)notificacaoCobrancaItem.CondicaoNotificacao).ToString()+ ",");
                    campos.Append(((int)notificacaoCobrancaItem.TipoDataNotificacao).ToString()+ ",");
                    campos.Append("'"+EscaparTexto(notificacaoCobrancaItem.TituloEmail)+ "',");
                    campos.Append("'"+EscaparTexto(notificacaoCobrancaItem.CorpoEmail) + "')");
                    
                    ObtenhaComando(campos.ToString()).Execute();
                }

            }
            catch (System.Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
            return new Retorno(true);
        }

        /// <summary>
        /// Criar notificação de cobrança para o título a receber, caso tenha sido enviada a cobrança
        /// </summary>
        public Retorno CriarNotificacaoCobrancaTitulo(NotificacaoCobrancaTitulo objeto)
        {
            try
            {
                StringBuilder campos = new StringBuilder();

                campos.Append("INSERT INTO tb_notificacao_cobranca_titulo(");
                campos.Append("fk_notificacao_cobranca_item,fk_titulo_receber,fk_titulo_pago,data_notificacao,enviada,mensagem");
                campos.Append(") ");
                campos.Append("VALUES(");

                campos.Append(objeto.CodigoNotificacaoItem.ToString() + ",");

                // A title code of zero or below is stored as SQL null rather than as 0; the
                // paid-title code below follows the same rule.
                if (objeto.CodigoTituloReceber > 0)
                {
                    campos.Append(objeto.CodigoTituloReceber.ToString() + ",");
                }
                else
                {
                    campos.Append("null,");
                }
                if (objeto.CodigoTituloPago > 0)
                {
                    campos.Append(objeto.CodigoTituloPago.ToString() + ",");
                }
                else
                {
                    campos.Append("null,");
                }
                // The date is written in a fixed year-month-day, 24-hour pattern, so the text does
                // not depend on the current culture.
                campos.Append("'"+objeto.DataNotificacao.ToString("yyyy-MM-dd HH:mm:ss") + "',");
                // The boolean is written as the quoted text True or False.
                campos.Append("'"+objeto.Enviada.ToString() + "',");
                campos.Append("'"+EscaparTexto(objeto.Mensagem) + "')");

                ObtenhaComando(campos.ToString()).Execute();
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
            return new Retorno(true);
        }


        public override Retorno Criar(NotificacaoCobranca objeto)
        {
            StringBuilder campos = new StringBuilder();
            StringBuilder valores = new StringBuilder();

            // Seven columns; the values below must follow the same order.
            campos.Append("descricao,inativo,fk_empresa,fk_tipo_documento,fk_configuracao_boleto,fk_portador,fk_configuracao_smtp");
            valores.Append("'"+EscaparTexto(objeto.Descricao)+"',");
            valores.Append("'"+objeto.Inativo.ToString()+"',");
            valores.Append(objeto.CodigoEmpresa.ToString()+",");
            valores.Append(objeto.CodigoTipoDocumento.ToString()+",");

            //Cobrança feita por BOLETO
            if(objeto.ConfiguracaoBoleto.Codigo > 0)
            {
                // Boleto billing: the boleto configuration key fills its column and the portador
                // column gets null.
                valores.Append(objeto.ConfiguracaoBoleto.Codigo.ToString()+ ",");
                valores.Append("null,");
            }
            //Cobrança feita por PORTADOR
            if(objeto.CodigoPortador > 0)
            {
                // Portador billing: the boleto configuration column gets null and the portador key
                // follows.
                valores.Append("null" + ",");
                valores.Append(objeto.CodigoPortador.ToString()+ ",");
            }
            // The SMTP key closes the list, so no comma follows it.
            valores.Append(objeto.ConfiguracaoSMTP.Codigo);

            Retorno retorno = CriarRegistro(campos.ToString(), valores.ToString());
            if (retorno.Status)
            {
                // The new header key returned by CriarRegistro becomes the parent key of every
                // item.
                Retorno itens = CriarItensNotificacaoCobranca(objeto.ItensNotificacaoCobranca, retorno.CodigoRegistro);
                if (!itens.Status)
                    return itens;

                // After header and items succeed, the log write's result becomes the method's
                // result.
                return GravarLogSenha(new LogSenha(DateTime.Now, "Inclusão da Notificação de Cobrança: " + retorno.CodigoRegistro.ToString() + " -  " + objeto.Descricao, "Cadastro - Notificação de Cobrança"));
            }
            else
            {
                return retorno;
            }
        }

        public override Retorno Editar(NotificacaoCobranca objeto)
        {
            StringBuilder campos = new StringBuilder();

            campos.Append("descricao = '"+EscaparTexto(objeto.Descricao)+"', ");
            campos.Append("inativo = '"+objeto.Inativo.ToString()+"', ");
            campos.Append("fk_empresa = "+objeto.CodigoEmpresa.ToString()+", ");
            campos.Append("fk_tipo_documento = "+objeto.CodigoTipoDocumento.ToString()+", ");
            //Cobrança feita por BOLETO
            if(objeto.ConfiguracaoBoleto.Codigo > 0)
            {
                // Mirrors Criar: a boleto configuration clears fk_portador, and a portador clears
                // fk_configuracao_boleto.
                campos.Append("fk_configuracao_boleto = " + objeto.ConfiguracaoBoleto.Codigo.ToString() + ", ");
                campos.Append("fk_portador = " + "null" + ", ");
            }
            // Cobrança feita por PORTADOR
            if(objeto.CodigoPortador > 0)
            {
                campos.Append("fk_configuracao_boleto = " + "null" + ", ");
                campos.Append("fk_portador = " + objeto.CodigoPortador.ToString()+ ", ");
            }
            campos.Append("fk_configuracao_smtp = "+objeto.ConfiguracaoSMTP.Codigo.ToString());
        
            Retorno retorno = EditarRegistro(campos.ToString(), objeto.Codigo);
            if (retorno.Status)
            {
                // The items are replaced as a whole: all stored items are deleted, then the
                // current list is re-inserted under the existing header key.
                retorno = CriarItensNotificacaoCobranca(objeto.ItensNotificacaoCobranca, objeto.Codigo);
                if (!retorno.Status)
                    return retorno;

                return GravarLogSenha(new LogSenha(DateTime.Now, "Alteração notificação de cobrança: " + objeto.Codigo.ToString() + " -  " + objeto.Descricao, "Cadastro - Notificação de Cobrança"));
            }
            else
            {
                return retorno;
            }
        }

        public Retorno Destruir(long codigo)
        {
            try
            {
                // Items are deleted before the header, so no item row is left pointing at a
                // removed header.
                ObtenhaComando("DELETE FROM tb_notificacao_cobranca_item " +
                               "WHERE fk_notificacao_cobranca = " + codigo.ToString()).Execute();

                Retorno retorno = DestruirRegistro(codigo);
                if (!retorno.Status)
                    return retorno;
                
                // The log entry is written only after the header delete reports success.
                return GravarLogSenha(new LogSenha(DateTime.Now, "Exclusão da notificação de cobrança: " + codigo.ToString(), "Cadastro - Notificação de Cobrança"));
                
            }
            catch (System.Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
        }
        
        protected override NotificacaoCobranca PreencherDominioProblema(ICursor cursor)
        {
            MapeadorConfiguracaoSMTP mapeadorConfiguracaoSMTP = new MapeadorConfiguracaoSMTP();

            NotificacaoCobranca notificacaoCobranca = new NotificacaoCobranca();

            notificacaoCobranca.Codigo = cursor.ObtenhaLongo("pk_notificacao_cobranca");
            notificacaoCobranca.Descricao = cursor.ObtenhaString("descricao");
            notificacaoCobranca.Inativo = cursor.ObtenhaBoleano("inativo"); 
            notificacaoCobranca.CodigoEmpresa = cursor.ObtenhaLongo("fk_empresa");
            notificacaoCobranca.CodigoTipoDocumento = cursor.ObtenhaLongo("fk_tipo_documento");
            // The key is set on the ConfiguracaoBoleto the new object already holds. When the key
            // is positive, that object is replaced by the full record loaded below.
            notificacaoCobranca.ConfiguracaoBoleto.Codigo = cursor.ObtenhaLongo("fk_configuracao_boleto");
            if(notificacaoCobranca.ConfiguracaoBoleto.Codigo > 0)
            {
                MapeadorConfiguracaoBoleto mapeadorConfiguracaoBoleto = new MapeadorConfiguracaoBoleto();
                notificacaoCobranca.ConfiguracaoBoleto = mapeadorConfiguracaoBoleto.ObterRegistro(notificacaoCobranca.ConfiguracaoBoleto.Codigo);
            }
            notificacaoCobranca.CodigoPortador = cursor.ObtenhaLongo("fk_portador");
            // The SMTP configuration is always fetched, whatever the stored key is.
            notificacaoCobranca.ConfiguracaoSMTP = mapeadorConfiguracaoSMTP.ObterRegistro(cursor.ObtenhaLongo("fk_configuracao_smtp"));
            // A separate query loads the items while the caller's cursor is still open on this
            // header row.
            notificacaoCobranca.ItensNotificacaoCobranca = ObterItensNotificacaoCobranca(notificacaoCobranca.Codigo);
                        
            return notificacaoCobranca;    
        }

        #endregion

        private static string EscaparTexto(string valor)
        {
            // Same quote doubling as in MapeadorMensagemBoleto: d'agua becomes d''agua, and null
            // stays null.
            return valor == null ? null : valor.Replace("'", "''");
        }
    }
}
