namespace GalraRex.PrototipoCriador.Interfaces.Acoes
{
    /// <summary>
    /// Search action for products; the domain layer implements it on AcaoPesquisaAbstrata.
    /// </summary>
    public interface IActPesquisaProduto
    {
    }
}
