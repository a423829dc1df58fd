/*
 * Phone number split into DDD, prefix and suffix strings, plus a type.
 */
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace DradaRix.PrototipoCriador.Interfaces.DominioProblema
{
    public interface ITelefone
    {
        long Codigo { get; set; }
        string DDD { get; set; }
        string Prefixo { get; set; }
        string Sufixo { get; set; }
        ETipoTelefone Tipo { get; set; }

        /// <summary>
        /// This property is write-only: a full number can be assigned, but no getter returns the
        /// combined value.
        /// </summary>
        string TelefoneCompleto {set;}
    }
}
