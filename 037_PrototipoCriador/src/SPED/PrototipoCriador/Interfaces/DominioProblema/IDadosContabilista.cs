using JalteTia.Apresentacao.Dinamica.Intefaces;

namespace SPED.PrototipoCriador.Interfaces.DominioProblema
{
    /// <summary>
    /// Dados do contabilista responsável (registro 0100), guardados como registro avulso.
    /// </summary>
    public interface IDadosContabilista : IDadosInformacao
    {
    }
}
