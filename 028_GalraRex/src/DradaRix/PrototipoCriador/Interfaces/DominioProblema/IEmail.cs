/*
 * Describes an outgoing message with a subject, a body, visible and hidden recipient lists and
 * attachment paths. Each Adicionar method appends a single value to one of the three lists, while
 * the list setters replace a list as a whole.
 */
using System.Collections.Generic;

namespace DradaRix.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IEmail
    {
        string Assunto { get; set; }
        string Mensagem { get; set; }

        List<string> Destinatarios { get; set; }
        List<string> DestinatariosOcultos { get; set; }
        List<string> EnderecoAnexos { get; set; }

        void AdicionarDestinatario(string destinatario);
        void AdicionarDestinatarioOculto(string destinatario);
        void AdicionarEnderecoAnexo(string enderecoAnexo);
    }
}
