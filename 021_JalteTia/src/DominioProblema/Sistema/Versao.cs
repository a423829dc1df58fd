/*
 * Holds a version number checked against a four-part pattern and compares versions part by part as
 * text through operators declared with an IVersao on the left.
 */
using System.Linq;
using JalteTia.DominioProblema.Interfaces;
using System.Text.RegularExpressions;
using JalteTia.Excecoes;


namespace JalteTia.DominioProblema.Sistema
{
    public class Versao : IVersao
    {
        private string _numero;

        public string Numero
        {
            get { return _numero; }
            set 
            { 
                _numero = value;
                // The field is assigned before the check runs, and a mismatch throws
                // VersaoException.
                if (!ValidarNumero())
                    throw new VersaoException(_numero);

            }
        }

        #region Metodos Privados

        private bool ValidarNumero()
        {
            Regex reg = new Regex(@"^\d{4}\.\d{2}\.\d{2}\.\d{2}");
            Match match = reg.Match(_numero);

            return match.Success;
        }      

        #endregion

        public int Compare(IVersao versao)
        {
            // Equality has to be tested first, because > also returns true for equal numbers.
            if (versao == this)
                return 0;
            if (versao > this)
                return -1;
            return 1;
        }
        public static bool operator ==(IVersao versao, Versao numero)
        {
            return versao.Numero.Equals(numero.Numero);
        }

        public static bool operator !=(IVersao versao, Versao numero)
        {
            return !(versao == numero);
        }

        /// <summary>
        /// Compares the parts as text in order; the first part that differs decides. Equal
        /// versions therefore count as "greater", and &lt; is its plain negation.
        /// </summary>
        public static bool operator >(IVersao versao, Versao numero)
        {
            string[] myParts = versao.Numero.Split('.');
            string[] parts2 = numero.Numero.Split('.');

            for (int i = 0; i < myParts.Length && i < parts2.Length; i++)
            {
                // The parts are compared as strings, which agrees with numeric order only while
                // they have the same width. For example, "10" is less than "9".
                int cmp = myParts[i].CompareTo(parts2[i]);
                if (cmp != 0)
                    return cmp > 0;
            }
            // When every compared part is the same, including the case where one number is a
            // prefix of the other, the result is true.
            return true;
        }

        public static bool operator <(IVersao versao, Versao numero)
        {
            return !(versao > numero);
        }
    }
}
