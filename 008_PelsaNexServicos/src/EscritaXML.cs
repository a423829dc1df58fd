using System;
using System.Globalization;
using System.Text;
using System.Xml;
using BRIREVAN.Utilidades.LeitorNFe.Enumeradores;

namespace PelsaNex
{
    /// <summary>
    /// Base of the message builders: a document (doc), the element the next field goes into
    /// (nodeCurrent) and wCampo, which writes one field there in the form its TpcnTipoCampo names.
    /// Messages about values out of the layout accumulate in cMensagemErro.
    /// </summary>
    public abstract class EscritaXML
    {
        protected XmlDocument doc;
        protected XmlNode nodeCurrent;
        /// <summary>
        /// While true, text fields are written without accents.
        /// </summary>
        protected bool convertToOem = true;
        /// <summary>
        /// Decimals of the percentage fields.
        /// </summary>
        protected TpcnTipoCampo nDecimaisPerc = TpcnTipoCampo.tcDec4;

        public string cMensagemErro = "";

        /// <summary>
        /// Writes the element tag under nodeCurrent. An optional field that is empty, zero or an
        /// unset date is left out; a required one is always written (an unset text or date as an
        /// empty element). Integers are zero-padded to minimo digits; numbers use a dot.
        /// </summary>
        protected void wCampo(object valor, TpcnTipoCampo tipo, string tag, ObOp obrigatoriedade = ObOp.Obrigatorio, int minimo = 0)
        {
            bool vazio;
            string texto = FormateCampo(valor, tipo, minimo, out vazio);
            if (vazio && obrigatoriedade == ObOp.Opcional)
                return;

            XmlElement campo = doc.CreateElement(tag);
            campo.InnerText = texto;
            nodeCurrent.AppendChild(campo);
        }

        private string FormateCampo(object valor, TpcnTipoCampo tipo, int minimo, out bool vazio)
        {
            vazio = true;
            if (valor == null)
                return "";

            switch (tipo)
            {
                case TpcnTipoCampo.tcInt:
                case TpcnTipoCampo.tcStrInt:
                    long inteiro = Convert.ToInt64(valor, CultureInfo.InvariantCulture);
                    vazio = inteiro == 0;
                    return inteiro.ToString(CultureInfo.InvariantCulture).PadLeft(minimo, '0');
                case TpcnTipoCampo.tcDec2:
                case TpcnTipoCampo.tcDec3:
                case TpcnTipoCampo.tcDec4:
                case TpcnTipoCampo.tcDec10:
                    double numero = Convert.ToDouble(valor, CultureInfo.InvariantCulture);
                    vazio = numero == 0;
                    return numero.ToString("F" + CasasDecimais(tipo), CultureInfo.InvariantCulture);
                case TpcnTipoCampo.tcDat:
                case TpcnTipoCampo.tcData:
                    return FormateData(valor, "yyyy-MM-dd", out vazio);
                case TpcnTipoCampo.tcDatHor:
                case TpcnTipoCampo.tcDatahora:
                    return FormateData(valor, "yyyy-MM-ddTHH:mm:ss", out vazio);
                case TpcnTipoCampo.tcStrDate:
                    return FormateData(valor, "dd/MM/yyyy", out vazio);
                default:
                    string texto = valor.ToString().Trim();
                    vazio = texto == "";
                    return convertToOem ? RemovaAcentos(texto) : texto;
            }
        }

        private static int CasasDecimais(TpcnTipoCampo tipo)
        {
            switch (tipo)
            {
                case TpcnTipoCampo.tcDec2: return 2;
                case TpcnTipoCampo.tcDec3: return 3;
                case TpcnTipoCampo.tcDec4: return 4;
                default: return 10;
            }
        }

        private static string FormateData(object valor, string formato, out bool vazio)
        {
            if (!(valor is DateTime))
            {
                string texto = valor.ToString().Trim();
                vazio = texto == "";
                return texto;
            }
            DateTime data = (DateTime)valor;
            vazio = data.Year <= 1;
            return vazio ? "" : data.ToString(formato, CultureInfo.InvariantCulture);
        }

        private static string RemovaAcentos(string texto)
        {
            StringBuilder semAcentos = new StringBuilder();
            foreach (char letra in texto.Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(letra) != UnicodeCategory.NonSpacingMark)
                    semAcentos.Append(letra);
            }
            return semAcentos.ToString().Normalize(NormalizationForm.FormC);
        }
    }
}
