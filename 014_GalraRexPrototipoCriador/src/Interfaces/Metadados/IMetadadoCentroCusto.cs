using JalteTia.Persistencia.Mapeamento.Interfaces;

namespace GalraRex.PrototipoCriador.Interfaces.Metadados
{
    /// <summary>
    /// Mapping metadata of cost centres; the persistence layer implements it.
    /// </summary>
    public interface IMetadadoCentroCusto : IMetadado
    {
    }
}
