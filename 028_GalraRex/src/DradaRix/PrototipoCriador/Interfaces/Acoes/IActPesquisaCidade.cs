namespace DradaRix.PrototipoCriador.Interfaces.Acoes
{
    /// <summary>
    /// Search action for cities, created by CriadorAcoesPesquisa.
    /// </summary>
    public interface IActPesquisaCidade
    {
    }
}
