namespace GalraRex.PrototipoCriador.Interfaces.Acoes
{
    /// <summary>
    /// Search action for receivables; the domain layer implements it on AcaoPesquisaAbstrata.
    /// </summary>
    public interface IActPesquisaContaReceber
    {
    }
}
