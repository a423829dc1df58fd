/*
 * Maps slip message rows in tb_mensagem_boleto to and from MensagemBoleto objects. Inserts and
 * updates are built as SQL text from the object's fields, with quotes in text doubled by
 * EscaparTexto. Rows are read back through a cursor by column name.
 */
using System;
using JalteTia.DominioProblema;
using MivoZa.DominioProblema.Entidades;
using JalteTia.Persistencia.Interfaces;
using GalraRex.FachadaPersistencia.Mapeadores;
using System.Text;

namespace MivoZa.FachadaPersistencia.Mapeadores.Cadastros
{
    public class MapeadorMensagemBoleto : MapeadorCRUD<MensagemBoleto>
    {
        #region Construtores

        public MapeadorMensagemBoleto()
        {
            // Table and key column for this mapper. The key name matches the column
            // PreencherDominioProblema reads into Codigo.
            this.Tabela = "tb_mensagem_boleto";
            this.CampoIdentificador = "pk_mensagem_boleto";
        }

        #endregion

        #region Métodos Sobrescritos
        public override Retorno Criar (MensagemBoleto objeto)
        {
            // The column order must match the order in which values are appended below.
            string campos = "fk_boleto,mensagem,referencia,valor";
            StringBuilder valores = new StringBuilder();
            
            valores.Append(objeto.CodigoBoleto.ToString() + ",");
            // Text goes between single quotes. A null message passes through EscaparTexto as null,
            // and concatenation then leaves the literal empty.
            valores.Append("'" + EscaparTexto(objeto.Mensagem) + "',");
            valores.Append("'" + EscaparTexto(Convert.ToString(objeto.Referencia)) + "',");
            // ToString follows the current culture, so a decimal comma becomes the dot SQL
            // expects, e.g. 12,5 is written as 12.5.
            valores.Append(objeto.Valor.ToString().Replace(",","."));

            return CriarRegistro(campos, valores.ToString());
        }

        public override Retorno Editar (MensagemBoleto objeto)
        {
            StringBuilder vfCampos = new StringBuilder();

            vfCampos.Append("fk_boleto = " + objeto.CodigoBoleto.ToString() + ", ");
            vfCampos.Append("mensagem = '" + EscaparTexto(objeto.Mensagem) + "', ");
            vfCampos.Append("referencia = '" + EscaparTexto(Convert.ToString(objeto.Referencia)) + "', ");
            vfCampos.Append("valor = " + objeto.Valor.ToString().Replace(",","."));
            
            // The SET list never includes the key; the row to change is identified by
            // objeto.Codigo.
            return EditarRegistro(vfCampos.ToString(), objeto.Codigo);
        }

        protected override MensagemBoleto PreencherDominioProblema (ICursor cursor)
        {
            MensagemBoleto mensagemBoleto = new MensagemBoleto();

            mensagemBoleto.Codigo = cursor.ObtenhaLongo("pk_mensagem_boleto");
            mensagemBoleto.CodigoBoleto = cursor.ObtenhaLongo("fk_boleto");
            mensagemBoleto.Mensagem = cursor.ObtenhaString("mensagem");
            // The referencia column is read into ReferenciaLivre, while Criar and Editar write it
            // from Referencia.
            mensagemBoleto.ReferenciaLivre = cursor.ObtenhaString("referencia");
            mensagemBoleto.Valor = cursor.ObtenhaDouble("valor");

            return mensagemBoleto;
        }

        #endregion

        private static string EscaparTexto(string valor)
        {
            // Doubling each apostrophe keeps it inside the quoted literal, e.g. d'agua becomes
            // d''agua. Null is returned unchanged.
            return valor == null ? null : valor.Replace("'", "''");
        }

    }
}
