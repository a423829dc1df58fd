namespace JalteTia.Apresentacao.Interfaces
{
    /// <summary>
    /// Screen control that opens a search; its key ties the open search to the screen.
    /// </summary>
    public interface ISbPesquisador : ISBControle
    {
        string ObtenhaChave();
    }
}
