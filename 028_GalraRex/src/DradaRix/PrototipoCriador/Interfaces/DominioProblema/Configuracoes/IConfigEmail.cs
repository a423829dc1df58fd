/*
 * Holds the SMTP sending settings together with a nested proxy configuration. The port is kept as
 * a string, so callers must parse it before use.
 */
namespace DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes
{
    public interface IConfigEmail
    {
        IConfigProxyEmail ConfigProxyEmail { get; set; }
        string EnderecoDeEmail { get; set; }
        string NomeExibicao { get; set; }
        string Porta { get; set; }
        string Senha { get; set; }
        string ServidorSmtp { get; set; }
        bool UtilizaSsl { get; set; }
    }
}
