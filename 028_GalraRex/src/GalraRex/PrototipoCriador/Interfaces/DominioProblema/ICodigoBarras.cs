/*
 * Barcode contract tying a code string to its product and its company; only the product property
 * is named in lower case.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface ICodigoBarras
    {
        long Identificador { get; set; }
        string Codigobarras { get; set; }

        IProduto produto { get; set; }

        IEmpresa Empresa { get; set; }
    }
}
