namespace JalteTia.Apresentacao.Interfaces
{
    /// <summary>
    /// Presentation manager of a Windows Forms screen.
    /// </summary>
    public interface IGerenciadorApresentacaoWin : IGerenciadorApresentacao
    {
    }

    /// <summary>
    /// Presentation manager of a web page.
    /// </summary>
    public interface IGerenciadorApresentacaoWeb : IGerenciadorApresentacao
    {
    }
}
