using JalteTia.Persistencia.Mapeamento.Interfaces;

namespace GalraRex.PrototipoCriador.Interfaces.Metadados
{
    /// <summary>
    /// Mapping metadata of products; the persistence layer implements it.
    /// </summary>
    public interface IMetadadosProduto : IMetadado
    {
    }
}
