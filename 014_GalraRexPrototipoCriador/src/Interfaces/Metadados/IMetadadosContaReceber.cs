using JalteTia.Persistencia.Mapeamento.Interfaces;

namespace GalraRex.PrototipoCriador.Interfaces.Metadados
{
    /// <summary>
    /// Mapping metadata of receivables; the persistence layer implements it.
    /// </summary>
    public interface IMetadadosContaReceber : IMetadado
    {
    }
}
