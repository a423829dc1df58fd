using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.DominioProblema.Email
{
    /// <summary>
    /// E-mail to send; the recipient, hidden copy and attachment lists start empty rather than
    /// null.
    /// </summary>
    public class EnvioEmail 
    {
        /// <summary>
        /// Assunto.
        /// </summary>
        public string Assunto { get; set; }

        /// <summary>
        /// Mensagem.
        /// </summary>
        public string Mensagem { get; set; }

        /// <summary>
        /// Coloque a lista com o e-mail dos destinatários.
        /// </summary>
        public List<string> Destinatarios { get; set; }

        /// <summary>
        /// Coloque a lista com o e-mail das cópias ocultas.
        /// </summary>
        public List<string> DestinatariosOcultos { get; set; }

        /// <summary>
        /// Coloque a lista com o caminho absoluto dos anexos do envio.
        /// </summary>
        public List<string> Anexos { get; set; }

        /// <summary>
        /// Cria o envio com as listas vazias.
        /// </summary>
        public EnvioEmail()
        {
            Destinatarios = new List<string>();
            DestinatariosOcultos = new List<string>();
            Anexos = new List<string>();
        }
    }
    
}
