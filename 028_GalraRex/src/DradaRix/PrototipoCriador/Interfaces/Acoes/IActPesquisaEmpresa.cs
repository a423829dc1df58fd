namespace DradaRix.PrototipoCriador.Interfaces.Acoes
{
    /// <summary>
    /// Search action for companies, created by CriadorAcoesPesquisa.
    /// </summary>
    public interface IActPesquisaEmpresa
    {
    }
}
