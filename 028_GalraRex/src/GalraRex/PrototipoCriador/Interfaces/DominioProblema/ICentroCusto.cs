/*
 * Cost-centre contract whose company property, typed from the DradaRix namespace, has the same
 * name as its type.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface ICentroCusto
    {
        long Codigo { get; set; }

        string Nome { get; set; }

        bool EhCustoPrincipal { get; set; }

        IEmpresa IEmpresa { get; set; }
    }
}
