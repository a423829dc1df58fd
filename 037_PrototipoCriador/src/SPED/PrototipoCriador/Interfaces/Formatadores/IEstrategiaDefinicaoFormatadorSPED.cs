using BRIREVAN.Interfaces;

namespace SPED.PrototipoCriador.Interfaces.Formatadores
{
    /// <summary>
    /// Estratégia que define os formatadores e o separador dos campos do SPED.
    /// </summary>
    public interface IEstrategiaDefinicaoFormatadorSPED : IEstrategiaDefinicaoFormatador
    {
    }
}
