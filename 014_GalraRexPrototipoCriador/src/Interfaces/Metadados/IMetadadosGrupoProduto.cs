using JalteTia.Persistencia.Mapeamento.Interfaces;

namespace GalraRex.PrototipoCriador.Interfaces.Metadados
{
    /// <summary>
    /// Mapping metadata of product groups; the persistence layer implements it.
    /// </summary>
    public interface IMetadadosGrupoProduto : IMetadado
    {
    }
}
