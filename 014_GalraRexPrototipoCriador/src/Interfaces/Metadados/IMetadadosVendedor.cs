using JalteTia.Persistencia.Mapeamento.Interfaces;

namespace GalraRex.PrototipoCriador.Interfaces.Metadados
{
    /// <summary>
    /// Mapping metadata of sellers; the persistence layer implements it.
    /// </summary>
    public interface IMetadadosVendedor : IMetadado
    {
    }
}
