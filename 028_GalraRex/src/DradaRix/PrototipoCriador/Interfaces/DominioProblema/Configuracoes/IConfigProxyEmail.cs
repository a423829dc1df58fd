/*
 * Proxy settings for sending e-mail, with the port and credentials stored as strings.
 */
namespace DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes
{
    public interface IConfigProxyEmail
    {
        string Host { get; set; }
        string Porta { get; set; }
        string Usuario { get; set; }
        string Senha { get; set; }
    }
}
