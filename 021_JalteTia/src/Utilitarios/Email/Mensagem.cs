/*
 * A message body plus its format. Reading Texto applies the current format to the stored raw text
 * each time, so changing Formato later changes what Texto returns.
 */
using System;

namespace JalteTia.Utilitarios.Email
{
    [Serializable]
    public class Mensagem
    {
        private Formato _formato = Formato.TEXTO;
        private string _texto = string.Empty;

        public string Texto
        {
            get { return Formato.formataTexto(_texto); }
            set { _texto = value; }
        }

        public Formato Formato
        {
            get { return _formato; }
            set { _formato = value; }
        }
    }
}
