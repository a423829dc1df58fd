/*
 * Holds the tax rates for one company, state and tax registration: ICMS, PIS and COFINS. This is
 * the kind of entry that IFormaFaturamento returns from its lookup by state and registration.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao
{
    public interface IPropriedadeTributacao
    {
        long Codigo { get; set; }
        IEmpresa Empresa { get; set; }
        IEstado Estado { get; set; }
        ICadastroTributacao CadastroTributacao { get; set; }
        decimal AliquotaIcms { get; set; }
        decimal AliquotaPis { get; set; }
        decimal AliquotaCofins { get; set; }
    }
}
