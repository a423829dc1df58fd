using JalteTia.Persistencia.Mapeamento.Interfaces;

namespace GalraRex.PrototipoCriador.Interfaces.Metadados
{
    /// <summary>
    /// Mapping metadata of uses of fixed assets; the persistence layer implements it.
    /// </summary>
    public interface IMetadadosUtilizacaoBem : IMetadado
    {
    }
}
