namespace GalraRex.PrototipoCriador.Interfaces.Acoes
{
    /// <summary>
    /// Search action for fixed assets; the domain layer implements it on AcaoPesquisaAbstrata.
    /// </summary>
    public interface IActPesquisaBemImobilizado
    {
    }
}
