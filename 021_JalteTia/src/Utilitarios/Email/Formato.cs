/*
 * A closed set of body formats, each a single instance held in a public static field, that wrap
 * message text and compare by their name string.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace JalteTia.Utilitarios.Email
{
    [Serializable]
    public abstract class Formato
    {
        public abstract string formataTexto(string texto);

        public static Formato HTML = new FormatoHTML();
        public static Formato TEXTO = new FormatoTEXTO();

        private string _formato;

        protected Formato(string formato)
        {
            _formato = formato;
        }

        public static IList<Formato> obtenhaTodos()
        {
            // Reads each public static field of Formato and casts it to Formato, so the result
            // holds the HTML and TEXTO instances.
            FieldInfo[] camposEncontrados = typeof (Formato).GetFields(BindingFlags.Static | BindingFlags.Public);
            List<Formato> formatosDoEmail = new List<Formato>(camposEncontrados.Length);
            foreach(FieldInfo campoParaObterFormato in camposEncontrados)
            {
                formatosDoEmail.Add((Formato)campoParaObterFormato.GetValue(null));
            }
            return formatosDoEmail;
        }

        public override string ToString()
        {
            return _formato;
        }

        public override bool Equals(object obj)
        {
            // Equality is by name only, so two separate FormatoHTML instances compare equal.
            if (obj == null || !(obj is Formato))
                return false;
            return ((Formato)obj)._formato.Equals(this._formato); 
        }
    }
}
