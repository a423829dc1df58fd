namespace GalraRex.PrototipoCriador.Interfaces.Acoes
{
    /// <summary>
    /// Search action for suppliers; the domain layer implements it on AcaoPesquisaAbstrata.
    /// </summary>
    public interface IActPesquisaFornecedor
    {
    }
}
