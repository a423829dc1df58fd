namespace JalteTia.Fachadas.Interfaces
{
    /// <summary>
    /// Search service that the search actions name as their facade; CriadorServicoPesquisa
    /// resolves it to FachadaPesquisa.
    /// </summary>
    public interface IFachadaPesquisa
    {
    }
}
