/*
 * Maps a field to its Windows editor. Every format, unknown ones included, gets an SbTextEdit
 * named after the field, with its tab order taken from Ordem. The dynamic form later searches for
 * this Name when reading or writing values.
 */
using System.Windows.Forms;
using JalteTia.Apresentacao.Dinamica;
using JalteTia.Apresentacao.Win.Controles;

namespace JalteTia.Apresentacao.Win.Dinamica
{
    public class MapaComponenteApresentacaoWin
    {                
        public static Control ObtenhaControle(CampoInformacao campo)
        {
            Control resultado;
            // The Alfanumerico, Numerico and Data cases build the same editor as the fallback
            // below.
            switch (campo.Formato.Identificador)
            {
                case (int)TipoFormatoCampoApresentacao.Alfanumerico:
                case (int)TipoFormatoCampoApresentacao.Numerico:
                    resultado = new SbTextEdit();
                    resultado.Name = campo.Nome;
                    resultado.TabIndex = campo.Ordem;
                    return resultado;
                case (int)TipoFormatoCampoApresentacao.Data:
                    resultado = new SbTextEdit();
                    resultado.Name = campo.Nome;
                    resultado.TabIndex = campo.Ordem;

                    return resultado;
            }
            
            resultado = new SbTextEdit();
            resultado.Name = campo.Nome;
            resultado.TabIndex = campo.Ordem;
            return resultado;
        }
    }
}
