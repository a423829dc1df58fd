using JalteTia.Persistencia.Mapeamento.Interfaces;

namespace GalraRex.PrototipoCriador.Interfaces.Metadados
{
    /// <summary>
    /// Mapping metadata of customers; the persistence layer implements it.
    /// </summary>
    public interface IMetadadosCliente : IMetadado
    {
    }
}
