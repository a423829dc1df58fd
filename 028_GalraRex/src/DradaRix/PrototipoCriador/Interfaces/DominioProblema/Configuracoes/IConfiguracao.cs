/*
 * Root settings object. One instance gathers the company, certificate, e-mail and NF-e settings
 * and ties them to a numeric company code.
 */
namespace DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes
{
    public interface IConfiguracao
    {
        IConfigEmpresa ConfigEmpresa { get; set; }
        IConfigCertificado ConfigCertificado { get; set; }
        IConfigEmail ConfigEmail { get; set; }
        IConfigNfe ConfigNfe { get; set; }
       
        long CodigoEmpresa { get; set; }
    }
}
