/*
 * Stores per-printer print settings in tb_configuracao_impressao. A ConfiguracaoImpressao is
 * turned into SQL insert and update text for the MapeadorCRUD base, and rows are read back by
 * column name. ObterConfiguracaoImpressora looks one printer up by name. When no row is stored, it
 * hands back a default object instead of null, so callers get settings to use either way.
 */
using System;
using System.Linq;
using System.Text;
using JalteTia.Persistencia.Interfaces;
using GalraRex.DominioProblema.Cadastros;
using JalteTia.DominioProblema;
using System.Data.SQLite;

namespace GalraRex.FachadaPersistencia.Mapeadores.Cadastros
{
    public class MapeadorConfiguracaoImpressao : MapeadorCRUD<ConfiguracaoImpressao>
    {
        public MapeadorConfiguracaoImpressao()
        {
            this.Tabela = "tb_configuracao_impressao";
            this.CampoIdentificador = "pk_configuracao_impressao";
        }

        /// <summary>
        /// Doubles single quotes so the printer name stays inside its SQL literal. Null becomes an
        /// empty '' literal once concatenated.
        /// </summary>
        private static string EscaparTexto(string texto)
        {
            return texto == null ? null : texto.Replace("'", "''");
        }

        /// <summary>
        /// The key column pk_configuracao_impressao is left out of the column list. The values
        /// appended below follow the other seven columns in the same order.
        /// </summary>
        public override Retorno Criar(ConfiguracaoImpressao objeto)
        {
            string campos = "impressora,margem_esquerda,margem_direita,largura_papel,tamanho_fonte_itens,formatar_fracionados,utilizar_formato_fracionado_padrao";
            StringBuilder valores = new StringBuilder();

            valores.Append("'" + EscaparTexto(objeto.Impressora) + "',");
            // ToString follows the current culture, which may write 2.5 as 2,5. Swapping the comma
            // for a dot gives 2.5 again, so SQL reads one number instead of two separate values.
            valores.Append(objeto.MargemEsquerda.ToString().Replace(',', '.') + ",");
            valores.Append(objeto.MargemDireita.ToString().Replace(',', '.') + ",");
            valores.Append(objeto.LarguraPapel.ToString().Replace(',', '.') + ",");
            valores.Append(objeto.TamanhoFonteItens.ToString().Replace(',', '.') + ",");
            // Both flags are written unquoted as the text their ToString gives, such as True or
            // False.
            valores.Append(objeto.FormatarFracionados.ToString() + ",");
            valores.Append(objeto.UtilizarFormatoFracionadoPadrao);

            return base.CriarRegistro(campos, valores.ToString());
        }

        /// <summary>
        /// Builds the same seven assignments as Criar, with the same comma-to-dot swap for the
        /// decimals. It updates the row whose pk_configuracao_impressao equals Codigo.
        /// </summary>
        public override Retorno Editar(ConfiguracaoImpressao objeto)
        {
            StringBuilder valores = new StringBuilder();

            valores.Append("impressora = '" + EscaparTexto(objeto.Impressora) + "', ");
            valores.Append("margem_esquerda = " + objeto.MargemEsquerda.ToString().Replace(',', '.') + ", ");
            valores.Append("margem_direita = " + objeto.MargemDireita.ToString().Replace(',', '.') + ", ");
            valores.Append("largura_papel = " + objeto.LarguraPapel.ToString().Replace(',', '.') + ", ");
            valores.Append("tamanho_fonte_itens = " + objeto.TamanhoFonteItens.ToString().Replace(',', '.') + ", ");
            valores.Append("formatar_fracionados = " + objeto.FormatarFracionados.ToString() + ", ");
            valores.Append("utilizar_formato_fracionado_padrao = " + objeto.UtilizarFormatoFracionadoPadrao.ToString());
            
            return base.EditarRegistro(valores.ToString(), objeto.Codigo);
        }

        protected override ConfiguracaoImpressao PreencherDominioProblema(ICursor cursor)
        {
            ConfiguracaoImpressao configuracaoImpressao = new ConfiguracaoImpressao();

            // Codigo comes from the identifier column set in the constructor, so renaming that
            // column changes both reads and updates.
            configuracaoImpressao.Codigo = cursor.ObtenhaLongo(this.CampoIdentificador);
            configuracaoImpressao.Impressora = cursor.ObtenhaString("impressora");
            configuracaoImpressao.MargemEsquerda = cursor.ObtenhaDouble("margem_esquerda");
            configuracaoImpressao.MargemDireita = cursor.ObtenhaDouble("margem_direita");
            configuracaoImpressao.LarguraPapel = cursor.ObtenhaDouble("largura_papel");
            configuracaoImpressao.TamanhoFonteItens = cursor.ObtenhaDouble("tamanho_fonte_itens");
            configuracaoImpressao.FormatarFracionados = cursor.ObtenhaBoleano("formatar_fracionados");
            configuracaoImpressao.UtilizarFormatoFracionadoPadrao = cursor.ObtenhaBoleano("utilizar_formato_fracionado_padrao");

            return configuracaoImpressao;
        }

        /// <summary>
        /// The name is quote-escaped, so a name like d'agua still matches exactly. Only the first
        /// matching row is used. The cursor is disposed in both branches before returning.
        /// </summary>
        public ConfiguracaoImpressao ObterConfiguracaoImpressora(string impressora)
        {
            ICursor cursor = base.ObtenhaComando("SELECT * FROM tb_configuracao_impressao WHERE impressora = '" + EscaparTexto(impressora) + "'").ObtenhaCursor();

            if (cursor.Proximo())
            {
                ConfiguracaoImpressao configuracaoEncontrada = this.PreencherDominioProblema(cursor);
                cursor.Dispose();

                return configuracaoEncontrada;
            }
            else
            {
                cursor.Dispose();

                // Fallback: zero margins and zero paper width with both fraction flags on.
                // Impressora, Codigo and TamanhoFonteItens keep whatever the new object starts
                // with.
                ConfiguracaoImpressao configuracao = new ConfiguracaoImpressao();
                configuracao.MargemEsquerda = 0;
                configuracao.MargemDireita = 0;
                configuracao.LarguraPapel = 0;
                configuracao.FormatarFracionados = true;
                configuracao.UtilizarFormatoFracionadoPadrao = true;                

                return configuracao;
            }
        }
    }
}
