using JalteTia.Persistencia.Mapeamento.Interfaces;

namespace JalreDex.PrototipoCriador.Interfaces.Metadados
{
    /// <summary>
    /// Metadata of the dispensing registration periods (table tb_periodo_aviamento).
    /// </summary>
    public interface IMetadadoPeriodo : IMetadado
    {
    }
}
