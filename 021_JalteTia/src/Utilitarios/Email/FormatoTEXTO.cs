/*
 * Plain-text format named TEXTO that returns the message text unchanged.
 */
using System;

namespace JalteTia.Utilitarios.Email
{
    [Serializable]
    public class FormatoTEXTO : Formato
    {
        public FormatoTEXTO() : base("TEXTO")
        {
            
        }
        public override string formataTexto(string texto)
        {
            return texto;
        }
    }
}
