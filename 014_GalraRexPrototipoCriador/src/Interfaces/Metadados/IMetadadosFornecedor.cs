using JalteTia.Persistencia.Mapeamento.Interfaces;

namespace GalraRex.PrototipoCriador.Interfaces.Metadados
{
    /// <summary>
    /// Mapping metadata of suppliers; the persistence layer implements it.
    /// </summary>
    public interface IMetadadosFornecedor : IMetadado
    {
    }
}
