using JalteTia.Persistencia.Mapeamento.Interfaces;

namespace GalraRex.PrototipoCriador.Interfaces.Metadados
{
    /// <summary>
    /// Mapping metadata of regions; the persistence layer implements it.
    /// </summary>
    public interface IMetadadosRegiao : IMetadado
    {
    }
}
