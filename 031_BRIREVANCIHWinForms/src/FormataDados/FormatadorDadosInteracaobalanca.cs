/*
 * Formats one record into a fixed-width line that follows a scale interaction layout. MonteLinha
 * walks the record's keys and looks each one up in the layout's Registros. It then appends the
 * field as formatted by FormateDado. FormateDado truncates, pads and prefixes the value according
 * to the register's Tipo, Tamanho, Decimal, Formato and Default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace BRIREVAN.CIH_WinForms.FormataDados
{
    public class FormatadorDadosInteracaobalanca
    {
        private BRIREVAN.FachadaPersistencia.DominioDoProblema.LayoutArquivoInteracaoBalanca _layout;

        public FormatadorDadosInteracaobalanca(BRIREVAN.FachadaPersistencia.DominioDoProblema.LayoutArquivoInteracaoBalanca Layout)
        {
            this._layout = Layout;
        }
        public BRIREVAN.FachadaPersistencia.DominioDoProblema.LayoutArquivoInteracaoBalanca Layout
        {
            get { return this._layout; }
            set { this._layout = value; }
        }
     
      
        public string MonteLinha(IDictionary<int, object> registro)
        {

            StringBuilder sBuffer = new StringBuilder();

            // Fields appear in the enumeration order of registro.Keys, and a key with no register
            // makes the lookup throw.
            foreach (int key in registro.Keys)
            {
                BRIREVAN.FachadaPersistencia.DominioDoProblema.ReistroLayoutInteracaoBalanca infoDado = this._layout.Registros[key];
                sBuffer.Append(FormateDado(registro[key], infoDado));
            }


            return sBuffer.ToString();
        }

   
        private string FormateDado(object obj,
            BRIREVAN.FachadaPersistencia.DominioDoProblema.ReistroLayoutInteracaoBalanca infoDado)
        {


            // The prefix is the Default text before its first '?'; for a Default of "20??" the
            // prefix is "20". A Default without '?' gives no prefix.
            string prefixo = infoDado.Default.Contains("?") ? infoDado.Default.Substring(0, infoDado.Default.IndexOf("?")) : "";

            // obj must not be null, since ToString is called on it.
            string valor = obj.ToString();

            // The text is cut to at most Tamanho characters before any type handling; with Tamanho
            // 5, "123456" becomes "12345".
            valor = valor.Substring(0, (infoDado.Tamanho > valor.Length ? valor.Length :  infoDado.Tamanho));

            if (infoDado.Tipo.Equals("Decimal"))
            {
                // The text after the comma is the fraction part, and the text before it is the
                // integer part.
                string sParteDecimal = valor.Substring((valor.IndexOf(',') == -1 ? valor.Length : valor.IndexOf(',') + 1));

                // The comma is dropped and the fraction is right-filled with zeros to Decimal
                // digits. With Decimal 3, "12,5" gives "12" + "500" = "12500". A longer fraction
                // is kept whole, not cut.
                valor = valor.Substring(0, (valor.IndexOf(',')  == -1 ? valor.Length : valor.IndexOf(',')));

                sParteDecimal = sParteDecimal.PadRight(infoDado.Decimal, '0');

                valor += sParteDecimal;
            }

           
            if (infoDado.Tipo.Equals("Numerico") || infoDado.Tipo.Equals("Decimal"))
            {
                // The value is zero-filled on the left to Tamanho minus the prefix length;
                // continuing the example with Tamanho 8 and no prefix, "12500" becomes "00012500".
                // PadLeft never shortens, so a longer value stays longer.
                valor = valor.PadLeft(infoDado.Tamanho-prefixo.Length, '0');
            }
         
            if (infoDado.Tipo.Equals("String"))
            {
                // The value is space-filled on the right and then cut, so the prefix plus the
                // field is exactly Tamanho characters wide.
                valor = valor.PadRight(infoDado.Tamanho - prefixo.Length, ' ').Substring(0, infoDado.Tamanho - prefixo.Length);
            }

            if (infoDado.Tipo.Equals("DateTime"))
            {

                try
                {
                    // The date is formatted from the original obj, not the truncated text. If obj
                    // is not a DateTime or Formato is rejected, Default is used, and the prefix is
                    // still put in front of it.
                    valor = ((DateTime)obj).ToString(infoDado.Formato);
                }
                catch (Exception)
                {
                    valor = infoDado.Default;
                }
            }

            return prefixo + valor;
        }
    }
}
