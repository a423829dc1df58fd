namespace GalraRex.PrototipoCriador.Interfaces.Acoes
{
    /// <summary>
    /// Search action for customers; the domain layer implements it on AcaoPesquisaAbstrata.
    /// </summary>
    public interface IActPesquisaCliente
    {
    }
}
