/*
 * E-mail address entry for a related record, with a description, a type and a flag that marks
 * whether it receives documents. The type and the flag are what ObtenhaTodosEmails filters on.
 */
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel
{
    public interface IEmail
    {
        long Codigo { get; set; }
        string EnderecoDeEmail { get; set; }
        string DescricaoEmail { get; set; }
        bool RecebeDocumentos { get; set; }
        ETipoEmail TipoEmail { get; set; }
    }
}
