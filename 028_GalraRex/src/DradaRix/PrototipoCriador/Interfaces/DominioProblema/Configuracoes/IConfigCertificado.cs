/*
 * Certificate settings, made of a serial-number string and an integer day count.
 */
namespace DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes
{
    public interface IConfigCertificado
    {
        string NumeroSerie { get; set; }
        int DiasAvisarCertificadoExpirando { get; set; }
    }
}
