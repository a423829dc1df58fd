using JalteTia.Persistencia.Mapeamento.Interfaces;

namespace DradaRix.PrototipoCriador.Interfaces.Metadados
{
    /// <summary>
    /// Mapping metadata of cities; the persistence layer implements it.
    /// </summary>
    public interface IMetadadoCidade : IMetadado
    {
    }
}
