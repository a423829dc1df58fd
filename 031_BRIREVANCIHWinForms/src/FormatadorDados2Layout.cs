using System;
using System.Text;
using System.Collections.Generic;
using BRIREVAN.FachadaPersistencia.DominioDoProblema;

namespace BRIREVAN.CIH_WinForms
{
    public class FormatadorDados2Layout
    {
        private LayoutArquivo _layout;
        private string _separador;

        /// <summary>
        /// Formatador de dados tendo como base um layout de arquivo. 
        /// A formatação pode ser fixa (com esquema de padding/intercalação de dados tendo em conta um layout físico) 
        /// ou delimitada com base em um separador.
        /// ATENÇÃO: os campos são colocados na ordem numérica da chave do dicionário. DICTIONARY NÃO GARANTE ORDEM.
        /// </summary>
        /// <param name="layout">Layout de arquivo.</param>
        /// <param name="separador">Separador de campos (pode não ter conteúdo).</param>
        public FormatadorDados2Layout(LayoutArquivo layout, string separador)
        {
            _layout = layout;
            _separador = separador;
        }

        /// <summary>
        /// Esquema de layout.
        /// </summary>
        public LayoutArquivo Layout
        {
            get { return _layout; }
            set { _layout = value; }
        }

        /// <summary>
        /// Separador de campos.
        /// </summary>
        public string Separador
        {
            get { return _separador; }
            set { _separador = value; }
        }

        /// <summary>
        /// Monta a linha de um arquivo com os campos formatados e intercalados (ou não) por um separador.
        /// ATENÇÃO: Campos são colocados com base na ordem numérica (índice) do dicionário. Não há garantia de ordem.
        /// </summary>
        /// <param name="registro">Dicionário de registros com a chave de índice do registro de layout e o valor do campo correspondente.</param>
        /// <returns>Registro raw formatado com os campos intercalados por um separador.</returns>
        public string MonteLinha(IDictionary<int, object> registro)
        {
            StringBuilder sb = new StringBuilder();
            string segmento = "";

            // Fields come out in the dictionary's enumeration order, not the layout's order, and
            // every key must exist in _layout.Registros.
            foreach (int chaveRegistro in registro.Keys)
            {
                RegistroLayout layoutField = _layout.Registros[chaveRegistro];
                sb.Append(segmento).Append(FormateDado(registro[chaveRegistro], layoutField));
                // The separator goes only between fields, never before the first; an empty or null
                // separator gives plain fixed-width output.
                segmento = _separador;
            }

            return sb.ToString();
        }

        private string FormateDado(object obj, RegistroLayout infoDado)
        {
            // The fixed prefix is the part of Default before the first '?', so Default "AB?" gives
            // "AB"; without a '?' the prefix is empty.
            string prefix = infoDado.Default.Contains("?") ? infoDado.Default.Substring(0, infoDado.Default.IndexOf("?")) : ""; //trecho fixo se houver no default, quando houver ?  
            // A null value throws here.
            string valorCampo = obj.ToString();

            // Values longer than Tamanho are cut to Tamanho characters; shorter ones are kept
            // whole.
            valorCampo = valorCampo.Substring(0, infoDado.Tamanho > valorCampo.Length ? valorCampo.Length : infoDado.Tamanho); //trunca campo no tamanho esperado

            if (infoDado.Tipo.Equals("Decimal"))
            {
                // The digits after the comma are taken before the integer part is cut off, so
                // "39,8" with 2 decimals gives "3980".
                string parteDecimal = valorCampo.Substring(valorCampo.IndexOf(',') == -1 ? valorCampo.Length : valorCampo.IndexOf(',') + 1);
                valorCampo = valorCampo.Substring(0, valorCampo.IndexOf(',') == -1 ? valorCampo.Length : valorCampo.IndexOf(','));

                parteDecimal = parteDecimal.PadRight(infoDado.Decimal, '0');//preenche parte decimal com trailing '0'
                valorCampo += parteDecimal;
            }

            if (infoDado.Tipo.Equals("Numerico") || infoDado.Tipo.Equals("Decimal"))
            {
                // Zero padding leaves room for the prefix, so Tamanho 8, prefix "AB" and value
                // "123" give "AB000123". PadLeft never shortens, so longer values stay as they
                // are.
                valorCampo = valorCampo.PadLeft(infoDado.Tamanho - prefix.Length, '0');
            }

            if (infoDado.Tipo.Equals("String"))
            {
                valorCampo = valorCampo.Replace("CX", "CT");
                // Like the zero padding, the space padding leaves room for the prefix, and a longer
                // string is cut there, so a prefixed string takes Tamanho characters in all.
                valorCampo = valorCampo.PadRight(infoDado.Tamanho - prefix.Length, ' ').Substring(0, infoDado.Tamanho - prefix.Length);
            }

            if (infoDado.Tipo.Equals("DateTime"))
            {
                try
                {
                    // This formats the original obj, so the truncation above has no effect on
                    // dates; a value that is not a DateTime falls back to Default.
                    valorCampo = ((DateTime)obj).ToString(infoDado.Formato); //converte de acordo com o formato especificado no layout
                    
                }catch(Exception)
                {
                    valorCampo = infoDado.Default;
                }
            }

            return prefix + valorCampo;
        }
    }
}
