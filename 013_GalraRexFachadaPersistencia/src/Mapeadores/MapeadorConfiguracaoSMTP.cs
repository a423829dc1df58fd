/*
 * Reads SMTP server settings from cad_servidoremail through the MapeadorCRUD machinery, keyed by
 * the numeric column codigo. Creating and editing are refused with NotSupportedException, so the
 * mapper is only used to read, and with the inherited Destruir. PreencherDominioProblema maps one
 * cursor row onto ConfiguracaoSMTP and serves both the inherited lookups and
 * ObterConfiguracaoSMTPPadraoBoleto. That method finds the configuration linked to the most recent
 * boleto configuration that points at one, and returns null when there is none.
 */
using System;
using GalraRex.FachadaPersistencia.Metadados.Logistica;
using GalraRex.DominioProblema;
using GalraRex.DominioProblema.Email;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces;
using JalteTia.DominioProblema;
using GalraRex.FachadaPersistencia.Uteis;
using JalteTia.Persistencia.Interfaces;

namespace GalraRex.FachadaPersistencia.Mapeadores
{
    public class MapeadorConfiguracaoSMTP : MapeadorCRUD<ConfiguracaoSMTP>
    {
        /// <summary>
        /// IdentificadorString stays false, so the inherited lookups emit codes as numeric literals
        /// and CriarRegistro would take MAX(codigo).
        /// </summary>
        public MapeadorConfiguracaoSMTP()
        {
            this.Tabela = "cad_servidoremail";
            this.CampoIdentificador = "codigo";
        }
        public override Retorno Criar(ConfiguracaoSMTP objeto)
        {
            throw new NotSupportedException();
        }

        public override Retorno Editar(ConfiguracaoSMTP objeto)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Column names differ from property names in places: Assunto comes from titulo_email, and
        /// ssl and enviar_copia_oculta are read as booleans while porta stays text.
        /// </summary>
        protected override ConfiguracaoSMTP PreencherDominioProblema(ICursor cursor)
        {
            var objeto = new ConfiguracaoSMTP();

            objeto.Codigo = cursor.ObtenhaLongo("codigo");
            objeto.Descricao = cursor.ObtenhaString("descricao");
            objeto.Servidor = cursor.ObtenhaString("servidor");
            objeto.Porta = cursor.ObtenhaString("porta");
            objeto.Usuario = cursor.ObtenhaString("usuario");
            objeto.Senha = cursor.ObtenhaString("senha");
            objeto.SSL = cursor.ObtenhaBoleano("ssl");
            objeto.Assunto = cursor.ObtenhaString("titulo_email");
            objeto.Mensagem = cursor.ObtenhaString("mensagem");
            objeto.EnviarCopiaOculta = cursor.ObtenhaBoleano("enviar_copia_oculta");

            return objeto;
        }

        public ConfiguracaoSMTP ObterConfiguracaoSMTPPadraoBoleto()
        {
            // The subquery takes the boleto configuration with the highest pk_configuracao_boleto
            // among those whose fk_configuracao_smtp is positive, so at most one SMTP code is
            // matched.
            string sql = " SELECT CS.* FROM " + Tabela + " CS " +
                         " WHERE CS.codigo IN("+
                         " SELECT fk_configuracao_smtp "+
                         " FROM tb_configuracao_boleto "+
                         " WHERE fk_configuracao_smtp > 0 "+
                         " ORDER BY pk_configuracao_boleto DESC LIMIT 1)";

            // The using block disposes the cursor on both return paths.
            using (var cursor = this.ObtenhaComando(sql).ObtenhaCursor())
            {
                if (cursor.Proximo())
                {
                    return PreencherDominioProblema(cursor);
                }

                return null;
            }
        }
    }
}
