using JalteTia.Persistencia.Mapeamento.Interfaces;

namespace DradaRix.PrototipoCriador.Interfaces.Metadados
{
    /// <summary>
    /// Mapping metadata of companies; the persistence layer implements it.
    /// </summary>
    public interface IMetadadoEmpresa : IMetadado
    {
    }
}
