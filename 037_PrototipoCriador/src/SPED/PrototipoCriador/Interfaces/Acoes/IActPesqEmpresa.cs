namespace SPED.PrototipoCriador.Interfaces.Acoes
{
    /// <summary>
    /// Ação de pesquisa de empresa do SPED.
    /// </summary>
    public interface IActPesqEmpresa
    {
    }
}
