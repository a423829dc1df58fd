/*
 * Company record with a numeric code, a name and its incidence regime enumeration.
 */
using SPED.PrototipoCriador.Uteis.Enumeradores;

namespace SPED.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IEmpresaExtendida
    {
        long Codigo { get; set; }

        ERegimeIncidencia TipoIncidencia { get; set; }

        string Nome { get; set; }
    }
}
