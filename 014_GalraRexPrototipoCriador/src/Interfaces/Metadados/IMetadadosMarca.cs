using JalteTia.Persistencia.Mapeamento.Interfaces;

namespace GalraRex.PrototipoCriador.Interfaces.Metadados
{
    /// <summary>
    /// Mapping metadata of brands; the persistence layer implements it.
    /// </summary>
    public interface IMetadadosMarca : IMetadado
    {
    }
}
